namespace Elravo.UI.Core.Log
{
    /// <summary>
    /// Move to screen rout
    /// </summary>
    public enum SetupRoot
    {
        /// <summary>
        /// Explicit numbers are logged route codes.
        /// </summary>
        Home = 0,
        DeviceSetup = 1,
        Offering = 2,
        Banner = 3,
        FromDeviceSelect = 4,
        FromSettingPanel = 5,
        Unknown = 6,
    }
}
