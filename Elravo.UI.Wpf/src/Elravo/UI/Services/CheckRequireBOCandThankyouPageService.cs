/*
 * Tells callers, for any device context, that neither the BOC page nor the thank-you page is
 * required: the tuple is always (false, false) and nothing is awaited.
 */
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Services
{
    /// <summary>
    /// CheckRequireBOCandThankyouPageService
    /// </summary>
    public class CheckRequireBOCandThankyouPageService : ICheckRequireBOCandThankyouPageService
    {
        /// <summary>
        /// CheckAsync
        /// </summary>
        /// <param name="deviceContext">deviceContext</param>
        /// <returns>isRequireBoc and isRequireThankyou</returns>
        public async Task<(bool, bool)> CheckAsync(DeviceContext deviceContext)
        {
            return (false, false);
        }
    }
}
