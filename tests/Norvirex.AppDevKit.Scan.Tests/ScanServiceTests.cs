using System.IO;
using Norvirex.AppDevKit.Common;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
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

        [Fact]
        public void ALandscapeLegalPageKeepsItsLegalLength()
        {
            var png = new MemoryStream();
            new Image<Rgba32>(1400, 850).SaveAsPng(png);
            png.Position = 0;
            var page = Aspose.Imaging.Image.Load(png);

            Assert.True(page.ResizeToLetterOrLegal(100));
            Assert.Equal(1400, page.Width);
            Assert.Equal(850, page.Height);
        }
    }
}
