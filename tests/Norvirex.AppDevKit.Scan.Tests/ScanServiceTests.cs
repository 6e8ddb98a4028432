using Norvirex.AppDevKit.Common;
using Xunit;

namespace Norvirex.AppDevKit.Scan.Tests
{
    /// <summary>
    /// The kit's paths that need no device.
    /// </summary>
    public class ScanServiceTests
    {
        [Fact]
        public void AVirtualDevicesServiceReportsTheCapabilitiesItWasCreatedWith()
        {
            var given = new ScanCapabilities();
            var service = ScanService.CreateBasicScanService(new DeviceInfo { UniqueID = "virtual", Category = DeviceCategory.VirtualDevice }, given);

            Assert.Equal(ScanState.Success, service.GetScanCapabilities(out var capabilities).State);
            Assert.Same(given, capabilities);
        }
    }
}
