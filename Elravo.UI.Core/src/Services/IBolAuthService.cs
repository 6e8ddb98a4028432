using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Interface to handle BOL authentication via webview.
    /// </summary>
    public interface IBolAuthService
    {
        /// <summary>
        /// Function to open BOL login page
        /// </summary>
        /// <param name="requestFrom">Login requested from specified source</param>
        /// <param name="context">Device context instance.</param>
        /// <param name="isActionRequired">Action required or not</param>
        /// <returns>Login result</returns>
        Task<bool> OpenBolLoginPageAsync(RequestFrom requestFrom,
            DeviceContext context = null, bool isActionRequired = false);

        /// <summary>
        /// Function to open BOL logout page
        /// </summary>
        /// <param name="requestFrom">Logout requested from specified source</param>
        Task OpenBolLogoutPageAsync(RequestFrom requestFrom);
    }
}
