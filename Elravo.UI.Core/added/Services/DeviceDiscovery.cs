// Written from its caller (TopViewModel.DeviceSelectChange): the device search that finds one device by its discover
// condition; it runs the home screen's own search (TopViewModel.SearchDeviceActually) off the calling thread.
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Core.Services
{
    public interface IDeviceDiscovery
    {
        /// <summary>
        /// Searches for the device; Item1 tells whether it was found, Item2 is its information, Item3 its icon path.
        /// </summary>
        Task<(bool, DeviceInfoCapability, string)> DiscoverDeviceAsync(DiscoverCondition condition);
    }

    public class DeviceDiscovery : IDeviceDiscovery
    {
        public Task<(bool, DeviceInfoCapability, string)> DiscoverDeviceAsync(DiscoverCondition condition)
            => Task.Run(() => TopViewModel.SearchDeviceActually(condition));
    }
}
