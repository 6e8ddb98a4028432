/*
 * Backs a popup item whose view binds four text properties and one constant icon. The caller fills
 * the text after construction. Closing goes through ItemCloseCommand, inherited from
 * PopUpActionItemViewModel, which relays to the repeater passed to the constructor.
 */
using System.ComponentModel;


namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// Alert for the black-printing mode; the icon is fixed and the text fields raise notifications
    /// only when they change.
    /// </summary>
    public class UnableBlackPrintingModeNotifyViewModel : PopUpActionItemViewModel, INotifyPropertyChanged
    {
        private string infomationTitle;
        private string title;
        private string deviceName;
        private string message;

        /// <summary>
        /// These two literals join into a single pack URI for the application icon.
        /// </summary>
        private static readonly string notificationIcon = "pack://application:," +
            ",,/Resources/Image/03_ApplicationIcon/appicon_notification.ico";

#pragma warning disable CS0108
        /// <summary>
        /// The getter always returns the same URI, so no change notification is ever needed or
        /// raised for it.
        /// </summary>
        public string Icon
#pragma warning restore CS0108
        {
            get
            {
                return notificationIcon;
            }
        }

        public string InfomationTitle
        {
            get
            {
                return this.infomationTitle;
            }
            set
            {
                // String != compares by value, so assigning an equal string raises nothing.
                // Assigning null before any value is set also raises nothing, since both sides are
                // null.
                if (this.InfomationTitle != value)
                {
                    this.infomationTitle = value;
                    this.NotifyPropertyChanged(nameof(this.InfomationTitle));
                }
            }
        }

        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                // Same rule as InfomationTitle: only a different string updates the field and
                // notifies the binding.
                if (this.Title != value)
                {
                    this.title = value;
                    this.NotifyPropertyChanged(nameof(this.Title));
                }
            }
        }

        public string DeviceName
        {
            get
            {
                return this.deviceName;
            }
            set
            {
                // A view bound to DeviceName refreshes only when a different name is assigned.
                if (this.DeviceName != value)
                {
                    this.deviceName = value;
                    this.NotifyPropertyChanged(nameof(this.DeviceName));
                }
            }
        }

        public string Message
        {
            get
            {
                return this.message;
            }
            set
            {
                // Setting the same message twice raises only one notification.
                if (this.Message != value)
                {
                    this.message = value;
                    this.NotifyPropertyChanged(nameof(this.Message));
                }
            }
        }

        /// <summary>
        /// All four text fields stay null until they are assigned, and the base keeps the repeater
        /// for closing.
        /// </summary>
        public UnableBlackPrintingModeNotifyViewModel(IPopupItemActionRepeater actionRepeater) : base(actionRepeater)
        {
        }
    }
}
