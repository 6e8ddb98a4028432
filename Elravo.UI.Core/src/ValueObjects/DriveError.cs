namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Error because the directory is not found in local PC.
    /// </summary>
    public enum DriveError
    {
        /// <summary>
        /// Drive Unit is not ready.
        /// </summary>
        IsNotReady,
        NotSetting = 1,
        // named by the Mac front end's services (006)
        DriveNotFound = 2,
    }
}
