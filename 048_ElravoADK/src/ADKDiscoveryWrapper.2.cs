/*
 * Wraps one Discovery object behind IADKDiscoveryWrapper and passes Start and Stop calls straight
 * through to it.
 */
using System;
using System.Threading.Tasks;
using Norvirex.AppDevKit;
using Norvirex.AppDevKit.Discovery;

namespace Elravo.ADK
{
    public class ADKDiscoveryWrapper : IADKDiscoveryWrapper
    {
        /// <summary>
        /// Created once per wrapper, so Start and Stop always act on the same instance.
        /// </summary>
        private Discovery discovery;

        public ADKDiscoveryWrapper()
        {
            discovery = new Discovery();
        }

        /// <summary>
        /// Awaits the inner Start, so its errors reach the caller.
        /// </summary>
        public async Task Start(DiscoverCondition condition, DeviceDiscoverCallback callback)
        {
            await discovery.Start(condition, callback);
        }

        public void Stop()
        {
            discovery.Stop();
        }
    }
}
