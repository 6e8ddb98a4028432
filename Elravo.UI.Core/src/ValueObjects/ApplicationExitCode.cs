namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// The exit status code in ImageTransmitter Application.
    /// </summary>
    public enum ApplicationExitCode
    {
        /// <summary>
        /// Exited successfully.
        /// </summary>
        SuccessfulExit = 0,

        /// <summary>
        /// Exited with multiple startup.
        /// </summary>
        MultipleStartUpExit = 1,

        /// <summary>
        /// Exited with not authenticated.
        /// </summary>
        ApplicationUnauthenticatedExit = 2,

        /// <summary>
        /// Application is exited because of illegal access.
        /// </summary>
        IllegalExecute = 3,
    }
}
