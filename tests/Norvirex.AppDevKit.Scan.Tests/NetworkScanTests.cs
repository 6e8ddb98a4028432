/*
 * Runs BasicScanService over the network against two local servers. A StandInDevice answers SNMP
 * with the scanner's flatbed and ADF size limits. A ScanCommandServer holds the pages to send,
 * whether a document is present, the device-side key settings and a log of the requests it
 * received. The constructor starts both servers and points the static SNMP and scan-command
 * default ports at them; Dispose stops the scan server before the device and removes the temp
 * folder. Each test first loads capabilities through ServiceWithCapabilities, then starts a scan
 * with a Ticket whose area matches the synthetic 40x30 page from Page, and collects callbacks in
 * Results.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Device;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace Norvirex.AppDevKit.Scan.Tests
{
    /// <summary>
    /// The kit's network scan path (BasicScanService) against the stand-in device on 127.0.0.1: SNMP for the scanner's
    /// sizes, the scan-command protocol for the configuration, the document check and the pages.
    /// </summary>
    public class NetworkScanTests : System.IDisposable
    {
        private const string NodeName = "BRN-SCANNER";
        /// <summary>
        /// The page size is shared by Page, which builds the pixels, and Ticket, whose pixel-unit
        /// area covers exactly one page.
        /// </summary>
        private const int PageWidth = 40;
        private const int PageHeight = 30;
        private readonly StandInDevice _device = new StandInDevice();
        private readonly ScanCommandServer _scanner = new ScanCommandServer();
        private readonly DirectoryInfo _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "networkscan-" + Path.GetRandomFileName()));

        public NetworkScanTests()
        {
            _device.Start();
            _scanner.Start();
            BrNetworkSnmpClient.DefaultPort = _device.SnmpPort;
            BrNetworkScanCommandClient.DefaultPort = _scanner.Port;
            _device.SetText(new BrOID.OID_NodeName().Mib.Original, NodeName);
            // Duplex scanning is reported as unsupported.
            _device.SetInteger(new BrOID.OID_ScanDuplex().Mib.Original, 0);
            _device.SetInteger(new BrOID.OID_ScanFlatbedWidthMax().Mib.Original, 2159);
            _device.SetInteger(new BrOID.OID_ScanFlatbedHeightMax().Mib.Original, 2970);
            _device.SetInteger(new BrOID.OID_ScanADFFrontWidthMin().Mib.Original, 1050);
            _device.SetInteger(new BrOID.OID_ScanADFFrontHeightMin().Mib.Original, 1480);
            _device.SetInteger(new BrOID.OID_ScanADFFrontWidthMax().Mib.Original, 2159);
            _device.SetInteger(new BrOID.OID_ScanADFFrontHeightMax().Mib.Original, 3556);
            _device.SetInteger(new BrOID.OID_ScanCopyScanSupport().Mib.Original, 0);
        }

        public void Dispose()
        {
            _scanner.Dispose();
            _device.Dispose();
            _dir.Delete(true);
        }

        private static DeviceInfo Scanner() => new DeviceInfo
        {
            ModelName = "Stand-in Scanner",
            UniqueID = "standin-scanner",
            Category = DeviceCategory.Scanner,
            ConnectionInfo = new DeviceConnectionInfo { Interface = ConnectionType.Network, IPAddress = "127.0.0.1", NodeName = NodeName },
            SupportedFunctions = new List<SupportFunction> { SupportFunction.Scan },
        };

        /// <summary>
        /// A page whose every pixel differs: red by column, green by row.
        /// </summary>
        private static ScanPage Page(byte blue)
        {
            // The buffer is packed RGB at three bytes per pixel with no row padding: 40*30*3 is
            // 3600 bytes, and Stride is 40*3, or 120.
            var data = new byte[PageWidth * PageHeight * 3];
            for (int y = 0; y < PageHeight; y++)
            {
                for (int x = 0; x < PageWidth; x++)
                {
                    // For example, x=1 and y=2 give (2*40+1)*3, which is 243.
                    int i = (y * PageWidth + x) * 3;
                    // The largest values are 39*6=234 and 29*8=232, so no byte wraps around and
                    // each pixel has its own red and green pair.
                    data[i] = (byte)(x * 6);
                    data[i + 1] = (byte)(y * 8);
                    data[i + 2] = blue;
                }
            }
            return new ScanPage { Width = PageWidth, Height = PageHeight, Stride = PageWidth * 3, Data = data };
        }

        private ScanTicket Ticket(int dpi = 300)
        {
            // The area is given in pixels at the origin, so the scan is asked for exactly the
            // page's 40x30 pixels.
            var area = new ScanArea(ScanArea.ScanUnit.Pixel) { X = 0, Y = 0, Width = PageWidth, Height = PageHeight };
            var ticket = new ScanTicket(_dir)
            {
                PaperSource = ScanPaperSource.FB,
                ScanResolution = new Resolution { XDpi = dpi, YDpi = dpi },
                Area = area,
            };
            // PNG is lossless, which lets the first test compare the saved file with the sent
            // bytes pixel for pixel.
            ticket.FileTransferSetting.TransferFileType = FileType.PNG;
            return ticket;
        }

        private class Results : ScanResultCallback
        {
            public ConcurrentQueue<(ScanServiceResult Result, ScannedImage Image)> Received { get; } = new ConcurrentQueue<(ScanServiceResult, ScannedImage)>();

            public void ScanResultCallback(ScanServiceResult result, ScannedImage image) => Received.Enqueue((result, image));
        }

        /// <summary>
        /// Fails the test unless capabilities load, so every scan that follows starts from a
        /// service whose capabilities are known.
        /// </summary>
        private static ScanService ServiceWithCapabilities(out ScanCapabilities capabilities)
        {
            var service = ScanService.CreateBasicScanService(Scanner());
            var result = service.GetScanCapabilities(out capabilities);
            Assert.Equal(ScanState.Success, result.State);
            return service;
        }

        [Fact]
        public async Task ScanReadsCapabilitiesChecksTheDocumentAndSavesThePagePixels()
        {
            // The page must be queued on the server before the scan starts, because the server
            // sends what it holds.
            _scanner.Pages.Add(Page(200));
            var service = ServiceWithCapabilities(out var capabilities);
            Assert.Contains(ScanColor.Color24bit, capabilities.Colors);
            Assert.Contains(capabilities.Resolutions, r => r.XDpi == 300 && r.YDpi == 300);
            Assert.True(capabilities.DocumentSizes.ContainsKey(ScanPaperSource.FB));

            // The document check is asked for the ADF and follows the server's DocumentPresent
            // flag. The flag is set back to true so the scan runs with a document present again.
            Assert.Equal(ScanState.Success, service.CheckDocumentExist(ScanPaperSource.ADF, out bool exists).State);
            Assert.True(exists);
            _scanner.DocumentPresent = false;
            Assert.Equal(ScanState.Success, service.CheckDocumentExist(ScanPaperSource.ADF, out exists).State);
            Assert.False(exists);
            _scanner.DocumentPresent = true;

            var results = new Results();
            await service.Start(Ticket(), results).WaitAsync(System.TimeSpan.FromSeconds(60));

            // A single callback must carry both the Success state and the saved image.
            var (result, image) = Assert.Single(results.Received);
            Assert.Equal(ScanState.Success, result.State);
            // The file is loaded as Rgb24 and compared byte for byte with the page data the server
            // sent.
            using (var saved = Image.Load<Rgb24>(image.ImagePath.FullName))
            {
                Assert.Equal(PageWidth, saved.Width);
                Assert.Equal(PageHeight, saved.Height);
                var sent = _scanner.Pages[0].Data;
                for (int y = 0; y < PageHeight; y++)
                {
                    for (int x = 0; x < PageWidth; x++)
                    {
                        int i = (y * PageWidth + x) * 3;
                        Assert.Equal(new Rgb24(sent[i], sent[i + 1], sent[i + 2]), saved[x, y]);
                    }
                }
            }
        }

        [Fact]
        public async Task PushScanTakesTheSettingsMadeOnTheDevice()
        {
            _scanner.Pages.Add(Page(100));
            // These settings are stored on the device side; the ticket asks for JPEG, but a push
            // scan must take the device's PNG instead.
            foreach (var setting in new Dictionary<string, string> { { "device", "1" }, { "filetype", "PNG" }, { "res", "300,300" }, { "mode", "Color24bit" }, { "size", "A4" } })
            {
                _scanner.KeyInformation[setting.Key] = setting.Value;
            }
            var service = ServiceWithCapabilities(out _);
            var ticket = Ticket();
            ticket.FileTransferSetting.TransferFileType = FileType.JPEG;
            ticket.IsPushScan = true;
            var results = new Results();

            await service.Start(ticket, results).WaitAsync(System.TimeSpan.FromSeconds(60));

            var (result, image) = Assert.Single(results.Received);
            Assert.Equal(ScanState.Success, result.State);
            Assert.True(result.PushScanInformation.ScanWithDeviceParameters);
            Assert.Equal(PushScanInfo.OutputFileType.Png, result.PushScanInformation.FileSettings.FileType);
            // The file extension follows the device's PNG setting, not the ticket's JPEG.
            Assert.Equal(".png", image.ImagePath.Extension);
            // The server's request log must hold a "K" request.
            Assert.Contains(_scanner.Requests, r => r == "K");
        }

        [Fact]
        public async Task AbortDuringTheScanEndsItWithErrorCancel()
        {
            _scanner.Pages.Add(Page(10));
            _scanner.Pages.Add(Page(20));
            // A PageInterval of 5000 holds the pages back, so the abort arrives while the scan is
            // still running.
            _scanner.PageInterval = 5000;
            var service = ServiceWithCapabilities(out _);
            var results = new Results();

            var scan = service.Start(Ticket(), results);
            // Waiting up to 30 seconds for the server's start signal makes Abort land during the
            // scan and not before it begins.
            Assert.True(_scanner.ScanStarted.Wait(System.TimeSpan.FromSeconds(30)));
            service.Abort();
            await scan.WaitAsync(System.TimeSpan.FromSeconds(30));

            // The final callback must be ErrorCancel, no callback may carry an image, and the
            // server must have received a request beginning with "C".
            Assert.Equal(ScanState.ErrorCancel, results.Received.Last().Result.State);
            Assert.DoesNotContain(results.Received, r => r.Image != null);
            Assert.Contains(_scanner.Requests, r => r.StartsWith("C"));
        }

        [Fact]
        public async Task UnsupportedResolutionIsRefusedBeforeTheDeviceScans()
        {
            var service = ServiceWithCapabilities(out _);
            var results = new Results();

            // 1234 dpi is not among the reported resolutions, so the ticket is refused.
            await service.Start(Ticket(dpi: 1234), results).WaitAsync(System.TimeSpan.FromSeconds(30));

            var (result, image) = Assert.Single(results.Received);
            Assert.Equal(ScanState.ErrorInvalidParam, result.State);
            Assert.Null(image);
            // No request beginning with "X" reached the server, which shows the refusal happened
            // before the device was asked to scan.
            Assert.DoesNotContain(_scanner.Requests, r => r.StartsWith("X"));
        }
    }
}
