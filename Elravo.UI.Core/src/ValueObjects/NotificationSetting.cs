namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Class to hold settings for inducement notification pop-up
    /// </summary>
    public class NotificationSetting
    {
        #region プロパティ

        /// <summary>
        /// Whether to be notified even when not scanning and printing from the terminal
        /// </summary>
        public bool IsStationed { get; set; } = true;

        /// <summary>
        /// Whether to subscribe to supply information
        /// </summary>
        public bool IsReceiveSupplyInformation { get; set; } = true;

        /// <summary>
        /// Whether to subscribe to service information
        /// </summary>
        public bool IsReceiveServiceInformation { get; set; } = true;

        /// <summary>
        /// Whether to display scan output progress
        /// </summary>
        public bool IsNotifyScanProgress { get; set; } = true;

        /// <summary>
        /// Whether to display print results
        /// </summary>
        public bool IsNotifyPrintResult { get; set; } = true;

        /// <summary>
        /// Whether to display device error circumstances
        /// </summary>
        public bool IsNotifyDeviceError { get; set; } = true;

        /// <summary>
        /// Device warning notification timing settings
        /// </summary>
        public DisplayConditions DeviceErrorDisplayCondition { get; set; } = DisplayConditions.Only_when_printing_from_this_PC;

        /// <summary>
        /// In case of device error Notification timing setting
        /// </summary>
        public WarningReminders WarningReminder { get; set; } = WarningReminders.After_5_days;

        /// <summary>
        /// Whether to allow automatic connection restoration when device print fails
        /// </summary>
        public bool IsAutoRepairConnection { get; set; } = true;
        
        /// <summary>
        /// Whether to automatically open FAQ browser when importing HDE
        /// </summary>
        public bool IsAutomaticallyOpenFAQ { get; set; }
        
        /// <summary>
        /// Time to continue notification display
        /// </summary>
        public DisplayDurations PrintResultDisplayDuration { get; set; }

        /// <summary>
        /// Whether to agree to the receipt of the offers
        /// </summary>
        public bool IsAgreeReceiveOfferings { get; set; }

        /// <summary>
        /// Which sound to use when displaying the device information page
        /// </summary>
        public Sounds Sound { get; set; }
        #endregion

        #region Enum

        /// <summary>
        /// Notification timing settings of printer warning information
        /// </summary>
        public enum DisplayConditions
        {
            /// <summary>
            /// An enum property with no initializer defaults to its first member. So
            /// PrintResultDisplayDuration starts as For_5_seconds and Sound starts as Off, and
            /// reordering members changes those defaults.
            /// </summary>
            Always,
            Only_when_printing_from_this_PC
        }

        /// <summary>
        /// Device warning notice interval settings
        /// </summary>
        public enum WarningReminders
        {
            /// <summary>
            /// WarningReminder starts at After_5_days through its initializer, not through member
            /// order.
            /// </summary>
            After_1_day,
            After_3_days,
            After_5_days,
            After_10_days
        }

        /// <summary>
        /// Notification duration
        /// </summary>
        public enum DisplayDurations
        {
            /// <summary>
            /// For_5_seconds is the implicit default for PrintResultDisplayDuration, because that
            /// property has no initializer.
            /// </summary>
            For_5_seconds,
            For_10_seconds,
            Anytime
        }

        /// <summary>
        /// What alert to use when displaying the printer information page
        /// </summary>
        public enum Sounds
        {
            /// <summary>
            /// Off is the implicit default for Sound, because that property has no initializer.
            /// </summary>
            Off,
            Alarm,
            Voice
        }
        #endregion
    }
}
