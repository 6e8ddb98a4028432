namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Bol Redirect html service interface
    /// </summary>
    public interface IBolRedirectHtmlService
    {
        /// <summary>
        /// Get Bol redirect html
        /// </summary>
        /// <returns>Bol redirect html</returns>
        string GetRedirectHtml();
    }
}
