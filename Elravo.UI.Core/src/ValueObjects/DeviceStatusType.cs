namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Device status type.
    /// </summary>
    public enum DeviceStatusType
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Ready.
        /// </summary>
        Ready,

        /// <summary>
        /// Warning.
        /// </summary>
        Warning,

        /// <summary>
        /// Error.
        /// </summary>
        Error,

        /// <summary>
        /// Offline.
        /// </summary>
        Offline,
        Online = 5,
        Impossible = 6,
        noDeviceDriver = 7,
    }
}
