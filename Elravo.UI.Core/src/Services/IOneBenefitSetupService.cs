using Elravo.UI.Core.Log;
using Elravo.UI.Core.Services;
using System;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Utility class for starting one-benefit.
    /// </summary>
    public interface IOneBenefitSetupService
    {
        /// <summary>
        /// Starts setup for the device and root type. id defaults to an empty string.
        /// </summary>
        bool Run(DeviceContext context, SetupRoot rootType, string id = "");
        /// <summary>
        /// Sets the action for offering process completed.
        /// </summary>
        /// <param name="onOfferCompletedAction">The action for offering process completed.</param>
        void SetOfferingCompletedAction(Action<bool, InduceError> onOfferCompletedAction);
    }
}
