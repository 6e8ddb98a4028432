/*
 * Holds the text and icon shown in an error notification popup and raises change notifications so
 * bound views update. The three text properties store the new value and call NotifyPropertyChanged
 * with the property's own name only when that value differs from the stored one, so assigning the
 * same string twice raises nothing. The icon is one fixed pack URI shared by every instance. The
 * repeater passed to the constructor goes straight to the base class; NotifyBalloonViewModel
 * passes the PopUpItemViewModel that will hold this content.
 */
namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// Error通知の ViewModel
    /// </summary>
    public class ErrorNotifyViewModel : PopUpActionItemViewModel
    {
        /// <summary>
        /// Error通知の Icon 画像
        /// </summary>
        static readonly string completeIcon = @"pack://application:,,,/Resources/Image/17_Notification/png/notification_error.png";

        /// <summary>
        /// メインメッセージ
        /// </summary>
        string message;

        /// <summary>
        /// モデル名
        /// </summary>
        string modelName;

        /// <summary>
        /// サブメッセージ
        /// </summary>
        string subMessage;

        /// <summary>
        /// Error通知のIconを取得する
        /// </summary>
        public string Icon
        {
            get
            {
                return ErrorNotifyViewModel.completeIcon;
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
                // Compares through the getter, which returns the field, so this is the same test
                // the other setters make on the field directly; string inequality is by value, and
                // null differs from an empty string.
                if (Message != value)
                {
                    this.message = value;
                    NotifyPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// モデル名を取得、設定する。
        /// </summary>
        public string ModelName
        {
            get
            {
                return this.modelName;
            }

            set
            {
                if (modelName != value)
                {
                    this.modelName = value;
                    // The literal must match the property name exactly, or bound views keep
                    // showing the old model name.
                    NotifyPropertyChanged("ModelName");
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
        public ErrorNotifyViewModel(IPopupItemActionRepeater actionRepeater)
            : base(actionRepeater)
        {
        }
    }
}
