/*
 * Tests that run the kit's discovery, status, copy, fax and print providers end to end against a
 * simulated device on 127.0.0.1. _device answers SNMP, LPR and raw-port traffic, and a phoenix
 * object created in the copy and fax tests serves the device's HTTP or HTTPS session service. The
 * static constructor registers implementations with RDI once. Each instance starts _device, points
 * the clients' static default ports at it and seeds the identity OIDs that discovery reads, and
 * Dispose puts the ports back. Because those ports and registrations are process-wide, the
 * assembly turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Device;
using Elravo.ADK;
using Elravo.ADK.Utility;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.Functions.Device;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using Norvirex.DataControl;
using Norvirex.Tests.Shared;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elravo.ADK.Tests
{
    public partial class AdkTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own started device with its
        /// own ports.
        /// </summary>
        private readonly StandInDevice _device = new StandInDevice();
        /// <summary>
        /// A unique temporary folder per test that holds generated page images and the providers'
        /// cache. Dispose deletes it recursively.
        /// </summary>
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "adk-" + Path.GetRandomFileName())).FullName;

        /// <summary>
        /// Runs once before the first test, so every test shares these registrations. The copy
        /// tests register a bridge instance with RDI at run time on top of them.
        /// </summary>
        static AdkTests()
        {
            // The IADK* registrations of the Windows front end's Setup (033 src/Setup.cs). Its IADKPrint is
            // Elravo.ADK.Windows.ADKPrint (net10.0-windows); here 037's ADKPrint with its service wrapper prints.
            RDI.RegisterType<IADKPrint, ADKPrint>();
            RDI.RegisterType<IADKPrintServiceWrapper, ADKPrintServiceWrapper>();
            RDI.RegisterType<IADKCopy, ADKCopy>();
            RDI.RegisterType<IADKScan, ADKScan>();
            RDI.RegisterType<IADKScanServiceWrapper, ADKScanServiceWrapper>();
            RDI.RegisterType<IADKCopyServiceWrapper, ADKCopyServiceWrapper>();
            RDI.RegisterType<IADKDiscovery, ADKDiscovery>();
            RDI.RegisterType<IADKDiscoveryWrapper, ADKDiscoveryWrapper>();
            RDI.RegisterType<IADKQuery2, ADKQuery2>();
            RDI.RegisterType<IADKQueryServiceExWrapper, ADKQueryServiceExWrapper>();
            RDI.RegisterType<IADKBoc, ADKBoc>();
            RDI.RegisterType<IADKBocUtilityWrapper, ADKBocUtilityWrapper>();
            RDI.RegisterType<IADKQueryBOCServiceWrapper, ADKQueryBOCServiceWrapper>();
            RDI.RegisterType<IADKCommunityName, ADKCommunityName>();
            // What the scan path resolves past the IADK* contracts, as the same Setup registers it.
            RDI.RegisterType<Elravo.Libraries.Common.Converter.IImageConverter, Elravo.Libraries.Converter.ImageConverter>();
            RDI.RegisterType<Elravo.Libraries.Common.Util.IMetadataValueEncryptService, Elravo.Libraries.WinDesktop.Util.MetadataValueEncryptService>();
            RDI.RegisterType<Elravo.Libraries.Common.Util.IProcessMetadataService, Elravo.Libraries.WinDesktop.Util.ProcessMetadataService>();
            RDI.RegisterType<IMergeImage, MergeImage>();
            // No front end's Setup registers the fax contract that FaxTxProvider resolves (README); 037's ADKFaxTx and its wrapper are it.
            RDI.RegisterType<IADKFaxTx, ADKFaxTx>();
            RDI.RegisterType<IADKFaxTxServiceWrapper, ADKFaxTxServiceWrapper>();
        }

        public AdkTests()
        {
            // The device must be started before its ports are read into the clients' static
            // defaults just below.
            _device.Start();
            BrNetworkSnmpClient.DefaultPort = _device.SnmpPort;
            BrLprClient.DefaultPort = _device.LprPort;
            // Model name, serial, node name, MAC address and category are what discovery reports.
            // DiscoversTheStandInDevice checks the model name set here.
            _device.SetText(new BrOID.OID_ModelName().Mib.Original, "ST-100 Stand-in");
            _device.SetText(new BrOID.OID_SerialNumber().Mib.Original, "SN0001");
            _device.SetText(new BrOID.OID_NodeName().Mib.Original, "STANDIN01");
            _device.SetBytes(new BrOID.OID_InterfaceMacAddress().Mib.Original, new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 });
            _device.SetInteger(new BrOID.OID_DeviceCategory().Mib.Original, (int)Norvirex.AppDevKit.Common.DeviceCategory.MFP);
        }

        public void Dispose()
        {
            // Puts the process-wide client ports back to the standard SNMP and LPR ports before
            // the device is disposed.
            BrNetworkSnmpClient.DefaultPort = 161;
            BrLprClient.DefaultPort = 515;
            _device.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Discovery is limited to the network interface and a single address, so it finds only the
        /// local device.
        /// </summary>
        private static DiscoverCondition Loopback() => DiscoverCondition.CreateBuilder()
            .AddInterface(ConnectionType.Network)
            .AddSearchAddresses("127.0.0.1")
            .Build();

        /// <summary>Discovery runs until stopped; the first device found (or an error) ends the wait.</summary>
        private static async Task<SearchCallbackResult> DiscoverAsync()
        {
            // A status callback in the Error state fails the wait, and the first result callback
            // completes it. Using TrySet means later callbacks after that first outcome are
            // ignored.
            var found = new TaskCompletionSource<SearchCallbackResult>();
            var searcher = new DeviceSearcher();
            searcher.Start(Loopback(), s => { if (s.State == BaseFuncState.Error) found.TrySetException(new Exception(Describe(s.ErrorInfo))); }, r => found.TrySetResult(r));
            try
            {
                // If nothing arrives in 30 seconds, WaitAsync throws TimeoutException. The finally
                // block stops the searcher whether the wait succeeded, failed or timed out.
                return await found.Task.WaitAsync(TimeSpan.FromSeconds(30));
            }
            finally
            {
                searcher.Stop();
            }
        }

        [Fact]
        public async Task DiscoversTheStandInDevice()
        {
            var result = await DiscoverAsync();

            Assert.Equal(SearchCallbackResult.SearchState.Success, result.State);
            Assert.Equal("ST-100 Stand-in", result.DeviceInfoCapability.ModelName);
            Assert.Equal("127.0.0.1", result.DeviceInfoCapability.ConnectionInfo.IpAddress);
        }

        [Fact]
        public async Task ReadsStatusAndSupplies()
        {
            // Seeds one supply at index .1: "Black Toner", maximum 100, level 40, plus status code
            // 30001. The provider reports these back as the strings "30001" and "40", and as a
            // single supply because only index 1 exists.
            _device.SetInteger(new OID_BrDeviceType().Mib.Original, (int)Norvirex.AppDevKit.Query2.ObroNo.CommonData.DeviceType.Printer);
            _device.SetInteger(new OID_BrSuppliesMethod().Mib.Original, 0);
            _device.SetText(new OID_PrtMarkerSuppliesDescription().Mib.Original + ".1", "Black Toner");
            _device.SetInteger(new OID_PrtMarkerSuppliesMaxCapacity().Mib.Original + ".1", 100);
            _device.SetInteger(new OID_PrtMarkerSuppliesLevel().Mib.Original + ".1", 40);
            _device.SetInteger(new OID_BrStatusCode().Mib.Original, 30001);
            var device = (await DiscoverAsync()).DeviceInfoCapability;

            // Create returns an error and a provider, and the provider is null when creation
            // failed. The error then becomes the assertion message.
            var (error, provider) = await DeviceStatusProvider2.Create(device, CultureInfo.InvariantCulture, TimeSpan.FromSeconds(2));
            Assert.True(provider != null, error?.ToString());
            var status = await provider.GetDeviceStatus(true);
            Assert.True(status != null, provider.GetLastErrorInfo()?.ToString());

            Assert.Equal("30001", status.DeviceStatus.StatusCode);
            var supply = Assert.Single(status.DeviceStatus.Supplies.SupplyStatus);
            Assert.Equal("40", supply.CurrentNum);
        }

        [Fact]
        public async Task StatusOfADeviceThatDoesNotAnswerIsAnError()
        {
            var device = (await DiscoverAsync()).DeviceInfoCapability;
            // The device is discovered first and then disposed, so the status query below gets no
            // answer. The result should be null with a last error other than Success.
            _device.Dispose();

            var (error, provider) = await DeviceStatusProvider2.Create(device, CultureInfo.InvariantCulture, TimeSpan.FromSeconds(2));
            // The 30-second WaitAsync keeps a hanging query from stalling the run.
            var status = await provider.GetDeviceStatus(true).WaitAsync(TimeSpan.FromSeconds(30));

            Assert.Null(status);
            Assert.NotEqual(Elravo.Common.Error.ElravoCoreErrorCode.Success, provider.GetLastErrorInfo().ElravoCoreErrorCode);
        }

        /// <summary>
        /// The Windows HTTP-to-USB bridge service, which the front end registers: it hands the device session service's
        /// address to the copy path of a USB device (over the network that path uses HTTPS).
        /// </summary>
        private sealed class UsbBridge : Elravo.Libraries.Common.Util.IHttpToUsbBridgeService
        {
            /// <summary>
            /// Set per test to the phoenix object's plain HTTP address. GetUrl ignores the vendor
            /// and product ids and always returns it, and CheckConnection always reports success.
            /// </summary>
            public string Url;
            public Elravo.Common.Error.ElravoCoreErrorCode CheckConnection() => Elravo.Common.Error.ElravoCoreErrorCode.LibrarySuccess;
            public (Elravo.Common.Error.ElravoCoreErrorCode ErrorCode, string bridgeUrl) GetUrl(string vid, string pid) => (Elravo.Common.Error.ElravoCoreErrorCode.LibrarySuccess, Url);
        }

        /// <summary>
        /// Keeps everything discovery found but swaps the connection for a USB one with fixed
        /// vendor and product ids. The copy path then asks the bridge for its address instead of
        /// using HTTPS.
        /// </summary>
        private static DeviceInfoCapability UsbDevice(DeviceInfoCapability discovered) => discovered.ToBuilder()
            .SetConnectionInfo(DeviceConnectionInfo.CreateBuilder().SetInterface(ConnectionType.USB).SetVendorId(0x04f9).SetProductId(0x0001)).Build();

        /// <summary>
        /// Two colour A4 copies at 100 percent. The copy tests check that the device received
        /// numCopies of 2.
        /// </summary>
        private static CopyProviderParam TwoCopies() => CopyProviderParam.CreateBuilder().SetCopyParam(CopyParam.CreateBuilder()
            .SetColorMode(CopyColorMode.ColorModeColor).SetCopyQuality(CopyQuality.Normal).SetDensity(CopySelection5.Auto)
            .SetLayout(CopyLayout.Fit).SetLayoutOrientation(CopyLayoutOrientation.Portrait).SetNumCopies(2)
            .SetEnlargeReduce(CopyEnlargeReduce.CreateBuilder().SetEnlargeReduceType(CopyEnlargeReduceType.EnlargeReduceType_Ratio).SetRatio(100))
            .SetPaperSize(CopyPaperSize.A4).SetPaperType(CopyPaperType.Plain)
            .SetRemoveBackgroundMono(CopyRemoveBackgroundMono.Off).SetRemoveBackgroundColor(CopyRemoveBackgroundColor.Off)).Build();

        [Fact]
        public async Task StartsACopyThatTheDeviceRuns()
        {
            using (var phoenix = new PhoenixDeviceStandIn())
            {
                // The bridge must be registered before the provider is built and starts copying.
                RDI.RegisterInstance<Elravo.Libraries.Common.Util.IHttpToUsbBridgeService>(new UsbBridge { Url = "http://" + phoenix.Authority + "/" });
                var provider = new CopyProvider(UsbDevice((await DiscoverAsync()).DeviceInfoCapability));
                var events = new List<SerioEvent>();

                // Events are added under a lock because the provider may raise them on another
                // thread.
                var result = await provider.Copy(TwoCopies(), e => { lock (events) events.Add(e); }, e => { }).WaitAsync(TimeSpan.FromSeconds(30));

                Assert.True(result.BaseFuncState == BaseFuncState.Complete, Describe(result.ElravoErrorInfo));
                // Exactly one copy job must reach the device, and it must ask for two copies.
                Assert.Equal(2, Assert.Single(phoenix.CopyJobs).numCopies);
            }
        }

        [Fact]
        public async Task ACopyThatTheDeviceEndsWithAPaperJamIsAnError()
        {
            // The device reports the copy finished with a paper-jam error info. The provider is
            // expected to map that to CopyOtherError.
            using (var phoenix = new PhoenixDeviceStandIn { CopyDoneErrorInfo = (int)Norvirex.DataControl.BrErrorInfo.ERR_INFO_PAPER_JAM })
            {
                RDI.RegisterInstance<Elravo.Libraries.Common.Util.IHttpToUsbBridgeService>(new UsbBridge { Url = "http://" + phoenix.Authority + "/" });
                var provider = new CopyProvider(UsbDevice((await DiscoverAsync()).DeviceInfoCapability));

                var result = await provider.Copy(TwoCopies(), e => { }, e => { }).WaitAsync(TimeSpan.FromSeconds(30));

                Assert.Equal(BaseFuncState.Error, result.BaseFuncState);
                Assert.Equal(Elravo.Common.Error.ElravoCoreErrorCode.CopyOtherError, result.ElravoErrorInfo.ElravoCoreErrorCode);
            }
        }

        /// <summary>
        /// Over the network the copy goes to the device over HTTPS, and the session layer checks the certificate against the
        /// user's trusted ones: the device's self-made certificate is refused until the user trusts it, as for a real device.
        /// </summary>
        [Fact]
        public async Task CopiesToANetworkDeviceOverHttpsOnceItsCertificateIsTrusted()
        {
            using (var phoenix = new PhoenixDeviceStandIn())
            using (var trusted = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
            {
                // A separate certificate object is loaded from the device certificate's raw bytes,
                // and it is the one added to and later removed from the user's root store.
                var certificate = X509CertificateLoader.LoadCertificate(phoenix.Certificate.RawData);
                BrPhoenixControlImpl.DefaultPort = phoenix.SecurePort;
                try
                {
                    var device = (await DiscoverAsync()).DeviceInfoCapability;
                    // The first attempt runs before the certificate is trusted, so it must fail
                    // without any job reaching the device.
                    var refused = await new CopyProvider(device).Copy(TwoCopies(), e => { }, e => { }).WaitAsync(TimeSpan.FromSeconds(30));
                    Assert.Equal(BaseFuncState.Error, refused.BaseFuncState);
                    Assert.Empty(phoenix.CopyJobs);

                    trusted.Open(OpenFlags.ReadWrite);
                    trusted.Add(certificate);
                    var result = await new CopyProvider(device).Copy(TwoCopies(), e => { }, e => { }).WaitAsync(TimeSpan.FromSeconds(30));

                    Assert.True(result.BaseFuncState == BaseFuncState.Complete, Describe(result.ElravoErrorInfo));
                    Assert.Equal(2, Assert.Single(phoenix.CopyJobs).numCopies);
                }
                finally
                {
                    // The port is reset to 0, the value SendsAFaxOfTwoPages also leaves behind.
                    // The store is only open after Open, which comes just before Add, so a test
                    // that failed earlier never touches the store.
                    BrPhoenixControlImpl.DefaultPort = 0;
                    if (trusted.IsOpen) trusted.Remove(certificate);
                }
            }
        }

        [Fact]
        public async Task SendsAFaxOfTwoPages()
        {
            using (var phoenix = new PhoenixDeviceStandIn())
            {
                // The fax is sent to the device's raw port, while capabilities come from the
                // phoenix object's plain port. The two OIDs are seeded before discovery reads the
                // device.
                BrPort9100Client.DefaultPort = _device.RawPort;
                BrPhoenixControlImpl.DefaultPort = phoenix.Port;
                _device.SetInteger(new BrOID.OID_PhoenixSupport().Mib.Original, 1);
                _device.SetInteger(new BrOID.OID_PhoenixEnabled().Mib.Original, 1);
                phoenix.Capabilities = new BrCapabilities { fax = new BrFaxCaps() };
                try
                {
                    var provider = new FaxTxProvider((await DiscoverAsync()).DeviceInfoCapability);
                    // Reads the device's fax capabilities, which the kit's fax service needs before it sends: the page sizes it offers.
                    var capability = await provider.GetFaxTxCapability();
                    Assert.True(capability != null, Describe(provider.GetLastErrorInfo()));
                    Assert.Equal(new[] { DocumentSize.Letter, DocumentSize.JISA4, DocumentSize.A4 }, capability.DocumentSizesList);
                    var param = FaxTxProviderParam.CreateBuilder().SetFaxParam(FaxTxParam.CreateBuilder()
                        .AddAddresses("0311112222").SetDialPrefixMode(FaxTxDialPrefixMode.User)
                        .AddRangeSourceImages(Pages(2))
                        .SetImageParam(FaxTxParam.Types.FaxTxImageParam.CreateBuilder().SetCacheDir(_dir).SetDocumentSize(DocumentSize.ISO_A4)
                            .SetPageScaling(FaxTxPageScaling.AlwaysScaled).SetResolution(FaxTxResolution.Standard).SetBinarizedPattern(FaxTxBinarizedPattern.Text))).Build();

                    // Fax rendering of two pages gets a 60-second limit.
                    var result = await provider.SendFax(param, s => { }, p => { }).WaitAsync(TimeSpan.FromSeconds(60));

                    Assert.True(result.BaseFuncState == BaseFuncState.Complete, Describe(result.ElravoErrorInfo) + Describe(provider.GetLastErrorInfo()));
                    // Polls for up to 5 seconds (100 × 50 ms), because the raw job can be filed
                    // just after the send reports done.
                    for (int i = 0; i < 100 && _device.RawJobs.Count == 0; i++) await Task.Delay(50);
                    var sent = System.Text.Encoding.ASCII.GetString(Assert.Single(_device.RawJobs));
                    Assert.Contains("0311112222", sent);
                    // Counts fax page sections: two occurrences split the text into three parts,
                    // so 3 − 1 gives 2 pages.
                    Assert.Equal(2, sent.Split("@PJL ENTER LANGUAGE=FAXG3").Length - 1);
                }
                finally
                {
                    // Restores the standard raw port and the session port for the tests that
                    // follow.
                    BrPort9100Client.DefaultPort = 9100;
                    BrPhoenixControlImpl.DefaultPort = 0;
                }
            }
        }

        /// <summary>
        /// Writes count solid 200×280 JPEGs as page0.jpg, page1.jpg and so on into _dir. The red
        /// channel is 40·i, so page 0 is black and page 1 is dark red. A second call in the same
        /// test overwrites the same files.
        /// </summary>
        private List<string> Pages(int count)
        {
            var files = new List<string>();
            for (int i = 0; i < count; i++)
            {
                var path = Path.Combine(_dir, $"page{i}.jpg");
                using (var img = new Image<Rgba32>(200, 280, new Rgba32((byte)(40 * i), 0, 0, 255)))
                {
                    img.SaveAsJpeg(path);
                }
                files.Add(path);
            }
            return files;
        }

        [Fact]
        public async Task PrintsATwoPageDocumentThatTheDeviceFiles()
        {
            // The device offers only A4 paper and supports the common PDL with auto-rotate, which
            // matches the A4 ticket below.
            _device.SetText(new BrOID.OID_PrintPapersSupport().Mib.Original, "iso_a4_210x297mm");
            _device.SetInteger(new BrOID.OID_PrintBrCommonPDLSupport().Mib.Original, 1);
            _device.SetInteger(new BrOID.OID_PrintBrCommonPDLAutoRotate().Mib.Original, 1);
            // Its automatic feed (a device that lists no tray has the main one only, which refuses the automatic tray).
            _device.SetText(new BrOID.OID_PrintPaperFeedingTraysSupport().Mib.Original, "0");
            var device = (await DiscoverAsync()).DeviceInfoCapability;
            var ticket = PrintTicket.CreateBuilder()
                .SetMediaSize(MediaSize.AFourSize)
                .SetInputResolution(Resolution.CreateBuilder().SetXdpi(150).SetYdpi(150))
                .SetScaling(PrintScaling.CreateBuilder().SetScaling(PrintScaling.Types.ScalingType.Fit))
                .SetMediaType(PrintMediaType.AutoPlain)
                .SetOrientation(PrintPageOrientation.Portrait)
                .SetInputTray(PrintInputTray.Auto)
                .SetColor(PrintColor.ColorOff)
                .SetQuality(PrintQualityType.Normal)
                .SetLayoutType(LayoutType.Type1)
                .SetLayoutDirection(LayoutDirection.RightDown);
            // Both images form one document, encoded a page at a time, printed once, one-sided,
            // with previews at most 100×100.
            var param = PrintProviderParam.CreateBuilder().SetPrintParam(PrintParam.CreateBuilder()
                .SetCacheDir(_dir).SetJobName("two pages").SetUserName("test")
                .SetDefaultTicket(ticket)
                .AddPrintDocuments(PrintDocument.CreateBuilder().AddRangeDocument(Pages(2)))
                .SetDuplex(Duplex.Off).SetOutputBin(PrintOutputBin.AutoSelect).SetCopyCount(1)
                .SetPrintEncode(PrintEncodingType.SinglePage))
                .SetPrintPreviewParam(PrintPreviewParam.CreateBuilder().SetPreviewWidthMax(100).SetPreviewHeightMax(100)).Build();
            var statuses = new List<BaseFuncStatus>();

            var provider = new PrintProvider(device);
            // Reads the device's print spec, which the kit's print service needs before it prints.
            await provider.GetPrintCapability();
            // The capability result above is discarded: that call is made only so the print
            // service has the spec. The print itself gets 60 seconds.
            var result = await provider.Print(param, s => statuses.Add(s), p => { }).WaitAsync(TimeSpan.FromSeconds(60));

            Assert.True(result.BaseFuncState == BaseFuncState.Complete, Describe(result.ElravoErrorInfo));
            // Exactly one LPR job with one data file must arrive. Two JPEG language switches in it
            // mean two printed pages.
            var job = Assert.Single(await LprJobsAsync());
            var data = System.Text.Encoding.ASCII.GetString(Assert.Single(job.DataFiles));
            Assert.Equal(2, data.Split("@PJL ENTER LANGUAGE=JPEG").Length - 1);
        }

        /// <summary>The device's print capability as its context reads it (015 PrintFunction.GetPrintCapability: a provider with no cache folder).</summary>
        [Fact]
        public async Task ReadsThePaperSizesDuplexAndColourTheDevicePrints()
        {
            // The three paper names are expected back as media sizes in the same order. Duplex 1
            // and colour 1 are expected to give DuplexSupport and both colour modes.
            _device.SetText(new BrOID.OID_PrintPapersSupport().Mib.Original, "iso_a4_210x297mm,na_letter_8.5x11in,na_legal_8.5x14in");
            _device.SetInteger(new BrOID.OID_PrintDuplex().Mib.Original, 1);
            _device.SetInteger(new BrOID.OID_PrintColor().Mib.Original, 1);
            _device.SetInteger(new BrOID.OID_PrintBrCommonPDLSupport().Mib.Original, 1);
            var provider = new PrintProvider((await DiscoverAsync()).DeviceInfoCapability, null);

            var capability = await provider.GetPrintCapability();

            Assert.True(capability != null, Describe(provider.GetLastErrorInfo()));
            Assert.Equal(new[] { MediaSize.MEDIASIZE_ISO_A4, MediaSize.MEDIASIZE_NA_LETTER, MediaSize.MEDIASIZE_NA_LEGAL }, capability.MediaSizesList);
            Assert.True(capability.DuplexSupport);
            Assert.Equal(new[] { PrintColor.ColorOn, PrintColor.ColorOff }, capability.ColorsList);
        }

        /// <summary>
        /// Builds an assertion message. The null-conditional operators let a null error info yield
        /// a blank message instead of throwing.
        /// </summary>
        private static string Describe(Elravo.Common.Error.ElravoErrorInfo info) => $"{info?.ElravoCoreErrorCode} {info?.Description} {info?.Exception}";

        // The stand-in files an LPR job when the client closes its connection, which may come just after the job is reported done.
        private async Task<IReadOnlyList<LprJob>> LprJobsAsync()
        {
            // Waits at most 5 seconds (50 × 100 ms). An empty list is still returned, and the
            // caller's Assert.Single then fails.
            for (int i = 0; i < 50 && _device.LprJobs.Count == 0; i++)
            {
                await Task.Delay(100);
            }
            return _device.LprJobs;
        }
    }
}
