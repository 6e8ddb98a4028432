namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Print error.
    /// </summary>
    public enum PrintError
    {
        /// <summary>
        /// Paper jam during print.
        /// </summary>
        PaperJam,

        /// <summary>
        /// Device memory is low during print.
        /// </summary>
        PrintLowMemory,

        /// <summary>
        /// Printing is canceled by cancel button.
        /// </summary>
        Canceled,

        /// <summary>
        /// Printing is canceled by other.
        /// </summary>
        CanceledByOther,

        /// <summary>
        /// Connection failure with device.
        /// </summary>
        ConnectionFailure,

        /// <summary>
        /// Network is unavailable.
        /// </summary>
        NetworkUnavailable,

        /// <summary>
        /// USB device is disconnected.
        /// </summary>
        USBDeviceUnreachable,

        /// <summary>
        /// Network device is disconnected.
        /// </summary>
        NetworkDeviceUnreachable,

        /// <summary>
        /// Error by others.
        /// </summary>
        Others,

        /// <summary>
        /// Print disable because the capability is some error.
        /// </summary>
        CapabilityOthers,
        AppCapabilityGenericError = 10,
        ConnectionFailureError = 11,
        Generic = 12,
        JobCanceledError = 13,
        MemoryFullError = 14,
        NetworkDeviceUnreachableError = 15,
        NetworkUnavailableError = 16,
        PaperJamError = 17,
        USBDeviceUnreachableError = 18,
    }
}
