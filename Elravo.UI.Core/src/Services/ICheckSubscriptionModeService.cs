using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Check subscription mode service
    /// </summary>
    public interface ICheckSubscriptionModeService
    {
        /// <summary>
        /// Check is subscription mode
        /// </summary>
        /// <param name="context">Device context object</param>
        /// <returns>True if subscription mode on, otherwise false</returns>
        Task<bool> CheckSubscriptionMode(DeviceContext context);
    }
}
