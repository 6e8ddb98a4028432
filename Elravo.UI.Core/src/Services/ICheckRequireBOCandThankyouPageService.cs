using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Check BOCn, Thankyou page service
    /// </summary>
    public interface ICheckRequireBOCandThankyouPageService
    {
        /// <summary>
        /// Check BOCn, Thankyou page
        /// </summary>
        /// <param name="deviceContext">Device context instance.</param>
        /// <returns>User accepted BOC Flag and IsShowedThankyouPage Flag</returns>
        Task<(bool, bool)> CheckAsync(DeviceContext deviceContext);
    }
}
