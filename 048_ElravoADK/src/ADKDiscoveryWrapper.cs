using System.Threading.Tasks;

using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;

namespace Elravo.ADK
{
    /// <summary>
    /// Class <see cref="ADKDiscoveryWrapper"/> allows attaching <see cref="Discovery"/>.
    /// It will be used for DI.
    /// </summary>
    public class ADKDiscoveryWrapper : IADKDiscoveryWrapper
    {
        /// <summary><see cref="Discovery"/> object.</summary>
        private Discovery discovery;

        /// <summary>
        /// Initializes a new instance of the <see cref="ADKDiscoveryWrapper" /> class.
        /// </summary>
        public ADKDiscoveryWrapper()
        {
            // Each wrapper owns one Discovery instance, and Start, Stop and capability updates all
            // go to that same instance.
            this.discovery = new Discovery();
        }

        /// <summary>
        /// Execute device discovery with filter condition and callback for the result.
        /// </summary>
        /// <param name="condition"><see cref="DiscoverCondition"/> to be used as the filter condition of the discovery.</param>
        /// <param name="callback"><see cref="DeviceDiscoverCallback"/> to be executed whenever the new device is found.</param>
        /// <param name="lightMode"><see cref="bool"/> to indicate if the job to provide device capability should be skipped.</param>
        /// <returns>The discovery task.</returns>
        public async Task Start(DiscoverCondition condition, DeviceDiscoverCallback callback, bool lightMode = false)
        {
            // Completes when the kit's discovery completes. When lightMode is true, the step that
            // provides device capability is skipped.
            await this.discovery.Start(condition, callback, lightMode);
        }

        /// <summary>
        /// Stop discovery.
        /// </summary>
        public void Stop()
        {
            // Ends the discovery started through this wrapper's own instance.
            this.discovery.Stop();
        }

        /// <summary>
        /// Update the device capability.
        /// </summary>
        /// <param name="devInfo">device to check if device capability includes the support of ES.</param>
        /// <returns>The <see cref="DeviceInfo"/>.</returns>
        public async Task<DeviceInfo> UpdateDeviceCapabilityAsync(DeviceInfo devInfo)
        {
            // With ConfigureAwait(false) the result may come back on a pool thread instead of the
            // caller's context.
            DeviceInfo capOutcome = await this.discovery.UpdateDeviceCapabilityAsync(devInfo).ConfigureAwait(false);
            return capOutcome;
        }
    }
}
