using System.Threading.Tasks;
using Elravo.UI.Core.Log;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Service for running Bplus setup
    /// </summary>
    public interface IBplusSetupService
    {
        /// <summary>
        /// Run Bplus Setup
        /// </summary>
        /// <param name="context">Device context instance</param>
        /// <param name="rootType">Type of the root of setup</param>
        /// <returns>True if setup success, otherwise false</returns>
        bool Run(DeviceContext context, SetupRoot rootType);

        /// <summary>
        /// Open Bplus enrollment page
        /// </summary>
        /// <param name="context">Device context instance</param>
        void OpenBplusEnrollPage(DeviceContext context);

        /// <summary>
        /// Enroll for Bplus service
        /// </summary>
        /// <param name="context">Device context instance</param>
        void EnrollInBplus(DeviceContext context);

        /// <summary>
        /// Get bplus enroll result
        /// </summary>
        /// <returns>Result of Bplus enroll</returns>
        bool GetBplusEnrollResult();

        /// <summary>
        /// Set offering complete action
        /// </summary>
        /// <param name="onOfferCompletedAction">Offering complete action</param>
        void SetOfferingCompletedAction(System.Action<bool, InduceError> onOfferCompletedAction);
        
        /// <summary>
        /// Open dash board page
        /// </summary>
        /// <param name="context">Device context</param>
        /// <param name="skipGuidance">Skip guidance flag</param>
        /// <returns>Execution result</returns>
        Task OpenDashBoardPageAsync(DeviceContext context, bool skipGuidance = false);
    }
}
