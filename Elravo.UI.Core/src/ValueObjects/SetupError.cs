namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Error of setup execution.
    /// </summary>
    public enum SetupError
    {
        /// <summary>
        /// Device is not reachable by network.
        /// </summary>
        DeviceUnreachable,

        /// <summary>
        /// Launch of setup tool is canceled.
        /// </summary>
        CanceledAtUac,

        /// <summary>
        /// Function setup is not executable.
        /// </summary>
        FunctionNotReady,

        /// <summary>
        /// Process error of ImageTransmitter.
        /// </summary>
        Others,
        CancelUAC = 4,
        DiscoveryDeviceException = 5,
        DriverInstallConfirmation = 6,
        GenericException = 7,
    }
}
