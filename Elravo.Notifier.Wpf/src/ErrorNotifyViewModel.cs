/*
 * Holds the text of an error notification popup (application name, model name, message and
 * sub-message) plus a fixed error icon. Each text setter stores the value and calls the inherited
 * NotifyPropertyChanged with the property's name only when the value differs, so bound views
 * refresh only on real changes. The constructor hands the action repeater to the base class.
 */
using System.ComponentModel;

namespace Elravo.Notifier.Wpf
{
    public class ErrorNotifyViewModel : PopUpActionItemViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Pack URI to an image built into the application's resources; because it is static and
        /// read-only, every error popup shows the same icon.
        /// </summary>
        private static readonly string completeIcon = "pack://application:,,,/Resources/Image/17_Notification/png/notification_error.png";

        private string appName;

        private string message;

        private string modelName;

        private string subMessage;

        public string AppName
        {
            get => appName;
            set
            {
                // String != compares by value, so assigning an equal string, or null over null,
                // raises no notification.
                if (appName != value)
                {
                    appName = value;
                    NotifyPropertyChanged(nameof(AppName));
                }
            }
        }
        /// <summary>
        /// Has no setter and never changes, so it never raises a change notification.
        /// </summary>
        public string Icon => completeIcon;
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

        public string ModelName
        {
            get => modelName;
            set
            {
                if (modelName != value)
                {
                    modelName = value;
                    NotifyPropertyChanged(nameof(ModelName));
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
        public ErrorNotifyViewModel(IPopupItemActionRepeater actionRepeater) : base(actionRepeater)
        {
        }
    }
}
