/*
 * Declares the discovery wrapper contract: start a search under a condition with a result
 * callback, stop it, and refresh one device's capabilities asynchronously.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;
using Elravo.ADK.Connector;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.ErrorException;
using System.Threading.Tasks;
using Elravo.Functions.ADK;
using Elravo.Common.Descriptor.Element;
using ADKCommon = Norvirex.AppDevKit.Common;
using ADKDiscovery = Norvirex.AppDevKit.Discovery;
using Elravo.Libraries.Common.Logging;

namespace Elravo.ADK
{
    public interface IADKDiscoveryWrapper
    {
        /// <summary>
        /// Callers that omit lightMode pass false.
        /// </summary>
        Task Start(DiscoverCondition condition, DeviceDiscoverCallback callback, bool lightMode = false);
        void Stop();
        Task<DeviceInfo> UpdateDeviceCapabilityAsync(DeviceInfo devInfo);
    }
}
