/*
 * View model for an error popup: a fixed error icon plus a title, model name and detail text, each
 * raising PropertyChanged only when its value actually changes, with closing handled by the
 * inherited command.
 */
using System.ComponentModel;

namespace Elravo.Notifier.Wpf
{
    public class ErrorNotifyViewModel : PopUpActionItemViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Pack URI into the application's own resources, so every error popup shows this same
        /// image.
        /// </summary>
        private static readonly string completeIcon = "pack://application:,,,/Resources/Image/17_Notification/png/notification_error.png";

        private string message;
        public string Icon
        {
            get
            {
                return completeIcon;
            }
        }
        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                // Comparing against the current value suppresses change notifications when the
                // same text is assigned again.
                if(Message != value)
                {
                    message = value;
                    NotifyPropertyChanged("Message");
                }
            }
        }

        private string modelName;
        public string ModelName
        {
            get
            {
                return modelName;
            }
            set
            {
                if (modelName != value)
                {
                    modelName = value;
                    NotifyPropertyChanged("ModelName");
                }
            }
        }

        private string subMessage;
        public string SubMessage
        {
            get
            {
                return subMessage;
            }
            set
            {
                if (subMessage != value)
                {
                    subMessage = value;
                    NotifyPropertyChanged("SubMessage");
                }
            }
        }

        /// <summary>
        /// In NotifyBalloonViewModel the repeater passed here is the owning PopUpItemViewModel,
        /// which carries the close command back to its listener.
        /// </summary>
        public ErrorNotifyViewModel(IPopupItemActionRepeater actionRepeater) : base(actionRepeater)
        {
        }        
    }
}
