using Elravo.UI.Core.ViewModels;
using System;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Interface of the license management system access service.
    /// </summary>
    public interface ILicenseManagementSystemAccessService
    {
        /// <summary>
        /// Sends the result to the license management system asynchronously.
        /// </summary>
        /// <param name="clientID">Client ID to be sent to the license management system.</param>
        /// <param name="clientBranchID">Client Branch ID to be sent to the license management system.</param>
        /// <param name="DocumentIDFormat">Document ID format to be sent to the license management system.</param>
        /// <param name="result">Result instance to be sent to the license management system.</param>
        /// <param name="ConcentDate">Concent date to be sent to the license management system.</param>
        /// <param name="applcationID">Applcation ID to be sent to the license management system.</param>
        /// <returns>A task including the result of the send operation.</returns>
        Task<bool> SendAsync(string clientID, string clientBranchID, string DocumentIDFormat, LMSResult result, DateTime ConcentDate, string modelName, string applcationID = "YOUR_EULA_APP_ID", bool useTestServer = true);
    }
}
