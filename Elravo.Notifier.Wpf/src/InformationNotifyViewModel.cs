/*
 * Holds the title, message and sub-message of an informational notification popup, plus a fixed
 * application icon. Each setter stores the value and calls the inherited NotifyPropertyChanged
 * with the property's name only when the string differs, so bindings update only on real changes.
 * The constructor passes the action repeater to the base class.
 */
using System.ComponentModel;

namespace Elravo.Notifier.Wpf
{
    public class InformationNotifyViewModel : PopUpActionItemViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Points at an .ico among the application's resources, unlike the error popup's PNG, and
        /// is shared by every instance.
        /// </summary>
        private static readonly string completeIcon = "pack://application:,,,/Resources/Image/03_ApplicationIcon/appicon_notification.ico";

        private string title;
        private string message;
        private string subMessage;

        public string Icon => completeIcon;
        public string Title
        {
            get => title;
            set
            {
                // Reads through the Title getter, which returns the field, so the check works the
                // same way as in the other setters.
                if (Title != value)
                {
                    title = value;
                    NotifyPropertyChanged(nameof(Title));
                }
            }
        }
        public string Message
        {
            get => message;
            set
            {
                if (Message != value)
                {
                    message = value;
                    NotifyPropertyChanged(nameof(Message));
                }
            }
        }
        public string SubMessage
        {
            get => subMessage;
            set
            {
                if (subMessage != value)
                {
                    subMessage = value;
                    NotifyPropertyChanged(nameof(SubMessage));
                }
            }
        }
        public InformationNotifyViewModel(IPopupItemActionRepeater actionRepeater) : base(actionRepeater)
        {
        }
    }
}
