/*
 * Contract for fetching offering capability by model list, country and language, and for switching
 * the server configuration.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using OfferingService.Data;

namespace OfferingService.Service
{
    public interface IOfferingService
    {
        Task<OfferingResult<OfferingCapability>> GetInAppOfferingCapability(List<string> modelNameList, string countryName, string lang);

        void SetServerConfiguration(Config config);
    }
}
