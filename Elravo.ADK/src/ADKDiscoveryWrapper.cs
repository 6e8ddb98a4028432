/*
 * Exposes the AppDevKit discovery through IADKDiscoveryWrapper by passing start, stop and
 * capability-update calls straight to one Discovery instance created with the wrapper.
 */
using System;
using Norvirex.AppDevKit;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;

namespace Elravo.ADK
{
    /// <summary>
    /// ADKDiscoveryWrapper
    /// </summary>
    public class ADKDiscoveryWrapper : IADKDiscoveryWrapper
    {
        /// <summary>
        /// One Discovery instance serves all calls, so Stop acts on whatever discovery StartAsync
        /// began on this same wrapper.
        /// </summary>
        Discovery discovery;

        /// <summary>
        /// Constructor
        /// </summary>
        public ADKDiscoveryWrapper()
        {
            discovery = new Discovery();
        }

        /// <summary>
        /// Start
        /// </summary>
        /// <param name="condition">condition</param>
        /// <param name="callback">callback</param>
        /// <param name="lightMode">lightMode</param>
        public async Task StartAsync(DiscoverCondition condition, DeviceDiscoverCallback callback, bool lightMode = false)
        {
            // Unlike UpdateDeviceCapabilityAsync, this await has no ConfigureAwait(false), so the
            // continuation resumes on the caller's context when one exists.
            await discovery.Start(condition, callback, lightMode);
        }

        /// <summary>
        /// Stop
        /// </summary>
        public void Stop()
        {
            discovery.Stop();
        }

        /// <summary>
        /// UpdateDeviceCapabilityAsync
        /// </summary>
        /// <param name="devInfo">devInfo</param>
        public async Task<DeviceInfo> UpdateDeviceCapabilityAsync(DeviceInfo devInfo)
        {
            return await discovery.UpdateDeviceCapabilityAsync(devInfo).ConfigureAwait(false);
        }
    }
}
