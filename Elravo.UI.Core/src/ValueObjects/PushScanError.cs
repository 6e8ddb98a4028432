namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Result of running PushScan.exe. None means it ran and finished normally; every other member
    /// is a failure reason.
    /// </summary>
    public enum PushScanError
    {
        /// <summary>
        /// PushScan.exe was executed normally and operation terminated normally
        /// </summary>
        None,

        /// <summary>
        /// PushScan.exe not found
        /// </summary>
        NotInstalled,

        /// <summary>
        /// Process not found
        /// </summary>
        NotRunning,

        /// <summary>
        /// It is not OCR or is not supported operation
        /// </summary>
        NotSupported,

        /// <summary>
        /// Unsupported parameter passed
        /// </summary>
        UnsupportedParameterPassed,
        UnsupportedPassed = 5,
        Unknown = 6,
        // named by the Mac front end's services (006)
        AdditionalSoftwareNotInstalled = 7,
    }
}
