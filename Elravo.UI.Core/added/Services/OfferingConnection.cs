// Written from their callers (TopViewModel.HomeButtons.cs's constructor and subscription buttons): the offering server connection
// made before the account is checked, the device status asked for the offering, and the device manager the service
// buttons resolve.
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Functions.Device;

namespace Elravo.UI.Core.Services
{
    public interface IOfferingConnectService
    {
        /// <summary>
        /// Connects to the offering server: the offering information is fetched again.
        /// </summary>
        Task<bool> ConnectOfferingAsync();
    }

    public class OfferingConnectService : IOfferingConnectService
    {
        public Task<bool> ConnectOfferingAsync() => Mvx.Resolve<IOfferingCapability>().IsAvailableMyMessageAsync(true);
    }

    /// <summary>
    /// The device manager of the app.
    /// </summary>
    public interface IDeviceManager
    {
        DeviceContext CurrentDevice { get; }
    }

    public class DeviceManager : IDeviceManager
    {
        public DeviceContext CurrentDevice => ApplicationService.Instance.DeviceManager.CurrentDevice;
    }

    public static class OfferingDeviceStatusExtensions
    {
        extension(DeviceInfoCapability device)
        {
            /// <summary>
            /// The product line the offering server files the device under: its category.
            /// </summary>
            public string ProductLine => device.Category.ToString();
        }

        /// <summary>
        /// The status of the managed device with the id and product line, asked from the device.
        /// </summary>
        public static async Task<GetDeviceStatusResult> GetDeviceStatusAsync(this IOfferingCapability offering, string productLine, string deviceId)
        {
            var dm = ApplicationService.Instance.DeviceManager;
            var device = new[] { dm.CurrentDevice }.Concat(dm.DeviceHistoryList)
                .Select(c => c?.DeviceInfoCapability)
                .FirstOrDefault(d => d != null && d.DeviceId == deviceId && d.ProductLine == productLine);
            return device is null ? null : await SupplyServiceFirmwareVersionCompatibleChecker.IsConnectionAlive(device);
        }
    }
}
