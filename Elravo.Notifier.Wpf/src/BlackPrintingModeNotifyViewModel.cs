/*
 * Holds the text for a popup notification about black printing mode, with six string properties
 * and a fixed icon for the view to bind. Every setter stores its value and raises PropertyChanged
 * only when the value actually changes, so bindings refresh once per real edit. It adds no
 * commands of its own; the constructor only hands the action repeater to the base class.
 */
namespace Elravo.Notifier.Wpf
{
    public class BlackPrintingModeNotifyViewModel : PopUpActionItemViewModel, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Pack URI with no assembly component, unlike the update notification's icon, which names
        /// a separate resource assembly; one string is shared by all instances.
        /// </summary>
        private static readonly string notificationIcon = "pack://application:,,,/Resources/Image/03_ApplicationIcon/appicon_notification.ico";
        public string Icon { get { return notificationIcon; } }

        private string infomationTitle;
        public string InfomationTitle
        {
            get
            {
                return infomationTitle;
            }
            set
            {
                // Compares through the getter, which returns the same field, so equal strings skip
                // both the assignment and the event.
                if(InfomationTitle != value)
                {
                    infomationTitle = value;
                    NotifyPropertyChanged(nameof(InfomationTitle));
                }
            }
        }

        private string title;
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                if (Title != value)
                {
                    title = value;
                    NotifyPropertyChanged(nameof(Title));
                }
            }
        }

        private string deviceName;
        public string DeviceName
        {
            get
            {
                return deviceName;
            }
            set
            {
                if (DeviceName != value)
                {
                    deviceName = value;
                    NotifyPropertyChanged(nameof(DeviceName));
                }
            }
        }

        private string message;
        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                if (Message != value)
                {
                    message = value;
                    NotifyPropertyChanged(nameof(Message));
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
                // This setter compares the field directly, which has the same effect as the
                // getter-based checks in the other setters.
                if(subMessage != value)
                {
                    subMessage = value;
                    NotifyPropertyChanged(nameof(SubMessage));
                }
            }
        }

        private string note;
        public string Note
        {
            get
            {
                return note;
            }
            set
            {
                if(Note != value)
                {
                    note = value;
                    NotifyPropertyChanged(nameof(Note));
                }
            }
        }

        /// <summary>
        /// Nothing beyond the base call; every text property stays null until the caller assigns
        /// it.
        /// </summary>
        public BlackPrintingModeNotifyViewModel(IPopupItemActionRepeater actionRepeater) : base(actionRepeater)
        {
        }
    }
}
