namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Service for checking internet accessibility.
    /// </summary>
    public interface IInternetService
    {
        /// <summary>
        /// Gets the value indicating success and failure whether internet accessible or not.
        /// </summary>
        /// <returns>
        /// Returns the value indicating that internet is accessible or not.
        /// true for the accessible and false for the inaccessible.
        /// </returns>
        bool IsInternetAvailable();
    }
}
