/*
 * Holds the title, message, sub-message and icon of an information popup for data binding. Each
 * text setter stores the value and raises NotifyPropertyChanged with that property's name only
 * when the value changes, so repeated assignments of the same string raise no event. The icon is
 * one fixed pack URI for all instances. NotifyBalloonViewModel.CreateInformationPopup fills Title
 * from a localized resource and the other two from its arguments, passing the popup item that will
 * hold this content as the repeater.
 */
namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// Information通知の ViewModel
    /// </summary>
    public class InformationNotifyViewModel : PopUpActionItemViewModel
    {
        /// <summary>
        /// Information通知の Icon 画像
        /// </summary>
        static readonly string completeIcon = @"pack://application:,,,/Resources/Image/03_ApplicationIcon/appicon_notification.ico";

        /// <summary>
        /// Titleメッセージ
        /// </summary>
        string title;

        /// <summary>
        /// メインメッセージ
        /// </summary>
        string message;

        /// <summary>
        /// サブメッセージ
        /// </summary>
        string subMessage;

        /// <summary>
        /// Information通知のIconを取得する
        /// </summary>
        public string Icon
        {
            get
            {
                return InformationNotifyViewModel.completeIcon;
            }
        }

        /// <summary>
        /// Titleメッセージを取得、設定する。
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }

            set
            {
                if (Title != value)
                {
                    this.title = value;
                    // The string passed must equal the property name exactly; a mismatch would
                    // leave bound views showing the old title.
                    NotifyPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// メインメッセージを取得、設定する。
        /// </summary>
        public string Message
        {
            get
            {
                return this.message;
            }

            set
            {
                if (Message != value)
                {
                    this.message = value;
                    NotifyPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// サブメッセージを取得、設定する。
        /// </summary>
        public string SubMessage
        {
            get
            {
                return this.subMessage;
            }

            set
            {
                if (subMessage != value)
                {
                    this.subMessage = value;
                    NotifyPropertyChanged("SubMessage");
                }
            }
        }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="actionRepeater">アクション繰り返し設定モジュール</param>
        public InformationNotifyViewModel(IPopupItemActionRepeater actionRepeater)
            : base(actionRepeater)
        {
        }
    }
}
