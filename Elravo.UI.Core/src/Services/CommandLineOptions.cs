namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// The command line options.
    /// </summary>
    public class CommandLineOptions
    {
        /// <summary>
        /// Contains supported interfaces.
        /// </summary>
        public enum Interfaces
        {
            /// <summary>
            /// Member names are lowercase, presumably so they match the words typed on the command
            /// line.
            /// </summary>
            None,
            usb,
            net
        }

        /// <summary>
        /// Contains the values of iPS Screen IDs supported by the command line.
        /// </summary>
        public enum ScreenIDs
        {
            /// <summary>
            /// None is the default value (0), meaning no screen was given.
            /// </summary>
            None,
            home,
            setting_guidance,
            setting_general,
            setting_notification,
            setting_account,
            setting_offerings,
            setting_workflow,
            setting_mail_server,
            setting_cloud,
            setting_administrator,
            setting_scan,
            setting_devices,
            // Named by the notifier (019), which asks the app to show these screens
            Baloon,
            MainLcd,
            OperationGuidance,
            MainWindow,
            UseRebootStatus,
            BrowserOrInduceApp,
            OfferingInformation
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandLineOptions"/> class. 
        /// </summary>
        public CommandLineOptions()
        {
        }
    }
}
