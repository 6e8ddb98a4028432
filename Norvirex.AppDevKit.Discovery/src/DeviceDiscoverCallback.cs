/*
 * Implementers receive a discovery outcome together with the affected device's information.
 */
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Discovery
{
    public interface DeviceDiscoverCallback
    {
        void DeviceDiscoverCallback(DiscoveryResult result, DeviceInfo device);
    }
}
