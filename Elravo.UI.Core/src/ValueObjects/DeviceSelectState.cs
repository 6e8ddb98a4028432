namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Device select state.
    /// </summary>
    public enum DeviceSelectState
    {
        /// <summary>
        /// None.
        /// </summary>
        None,

        /// <summary>
        /// USB.
        /// </summary>
        Usb,

        /// <summary>
        /// Network.
        /// </summary>
        Network,

        /// <summary>
        /// Bluetooth.
        /// </summary>
        Bluetooth,
        ManualIp = 4,
        // named by the Mac front end's services (006)
        IpAddresssSetting = 5,
    }
}
