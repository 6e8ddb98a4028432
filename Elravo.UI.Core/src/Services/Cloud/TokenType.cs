namespace Elravo.UI.Core.Services.Cloud
{
    /// <summary>
    /// Type of cloud service authentication token.
    /// </summary>
    public enum TokenType
    {
        /// <summary>
        /// Refresh token.
        /// </summary>
        Refresh = 0,

        /// <summary>
        /// Access token.
        /// </summary>
        Access = 1
    }
}
