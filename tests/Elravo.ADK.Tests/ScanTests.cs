using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Functions.BaseFunc;
using Norvirex.Tests.Shared;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace Elravo.ADK.Tests
{
    /// <summary>
    /// Scanning as the app does it: 032's ScanProvider over 037's ADKScan (the Setup's registrations) and the kit's scanner
    /// core, here the stand-in stubs/ScanCore beside the kit.
    /// </summary>
    public partial class AdkTests
    {
        /// <summary>A scan provider for the discovered stand-in device, whose feeder holds the pages given.</summary>
        private async Task<ScanProvider> ScanProviderAsync(int pagesInFeeder)
        {
            var device = (await DiscoverAsync()).DeviceInfoCapability;
            ScanCoreStandIn.Prepare(device, pagesInFeeder);
            return new ScanProvider(device);
        }

        /// <summary>The scan setting the app starts with (015 DefaultSettingService, ScanFunction.CreateScanProviderParam) at 100 dpi.</summary>
        private ScanProviderParam AppScanParam(ScanColorType color) => ScanProviderParam.CreateBuilder()
            .SetScanParam(ScanCoreStandIn.AppScanSetting(color))
            .SetCacheDir(_dir)
            .SetFileTransferSetting(ScanFileTransferSetting.CreateBuilder().SetBaseFileName("tmp").SetSaveFolder(_dir))
            .SetScannedCount(0)
            .Build();

        private static async Task<(ScanResult, List<ScanCallbackResult>)> ScanAsync(ScanProvider provider, ScanProviderParam param)
        {
            var capability = await provider.GetScanCapability();
            Assert.True(capability != null, Describe(provider.GetLastErrorInfo()));
            var pages = new List<ScanCallbackResult>();
            var result = await provider.Scan(param, capability, s => { }, r => pages.Add(r)).WaitAsync(TimeSpan.FromSeconds(60));
            return (result, pages);
        }

        [Fact]
        public async Task ScansTwoColourPagesToJpeg()
        {
            var (result, pages) = await ScanAsync(await ScanProviderAsync(2), AppScanParam(ScanColorType.COLORTYPE_COLOR));

            Assert.True(result.State == BaseFuncState.Complete, Describe(result.ErrorInfo));
            Assert.Equal(new[] { 1, 2 }, pages.Select(p => p.PageIndex));
            Assert.Equal(pages.Select(p => p.ImagePath), result.ImagePathList);
            Assert.All(result.ImagePathList, path => Assert.Equal(".jpg", Path.GetExtension(path)));
            // each page is an A4 sheet at 100 dpi with its own band: page 1 red in the first eighth, page 2 blue in the second
            var bands = result.ImagePathList.Select(path =>
            {
                using (var image = Image.Load<Rgb24>(path))
                {
                    Assert.Equal((826, 1169), (image.Width, image.Height));
                    return (image[400, 70], image[400, 220]);
                }
            }).ToList();
            Assert.True(bands[0].Item1.R > 150 && bands[0].Item1.B < 100 && bands[0].Item2.B > 200, bands[0].ToString());
            Assert.True(bands[1].Item2.B > 150 && bands[1].Item2.R < 100 && bands[1].Item1.R > 200, bands[1].ToString());
        }

        [Fact]
        public async Task ScansTwoBlackAndWhitePages()
        {
            var (result, pages) = await ScanAsync(await ScanProviderAsync(2), AppScanParam(ScanColorType.COLORTYPE_BLACK_AND_WHITE));

            Assert.True(result.State == BaseFuncState.Complete, Describe(result.ErrorInfo));
            Assert.Equal(2, result.ImagePathList.Count);
            var bands = result.ImagePathList.Select(path =>
            {
                using (var image = Image.Load<L8>(path))
                {
                    return (image[400, 70].PackedValue, image[400, 220].PackedValue);
                }
            }).ToList();
            Assert.True(bands[0].Item1 < 60 && bands[0].Item2 > 200, bands[0].ToString());
            Assert.True(bands[1].Item1 > 200 && bands[1].Item2 < 60, bands[1].ToString());
        }

        [Theory]
        [InlineData(ScanAdvancedOption.Types.FillColor.WHITE, 255)]
        [InlineData(ScanAdvancedOption.Types.FillColor.BLACK, 0)]
        public async Task TheEdgeFillColourTheAppSetsReachesTheScannerCore(ScanAdvancedOption.Types.FillColor colour, byte painted)
        {
            // The app's edge fill (015 DefaultSettingService writes WHITE, the settings screen WHITE or BLACK): a 10 mm left
            // margin, which the stand-in core paints in the colour it is asked for.
            var param = AppScanParam(ScanColorType.COLORTYPE_COLOR);
            param = param.ToBuilder().SetScanParam(param.ScanParam.ToBuilder().SetScanAdvancedSettings(param.ScanParam.ScanAdvancedSettings.ToBuilder()
                .SetEdgeFillFlag(true).SetEdgeFillColor(colour)
                .SetEdgeFillRect(EdgeRectSize.CreateBuilder().SetLeft(10).SetTop(0).SetRight(0).SetBottom(0).SetUnit(EdgeRectSize.Types.Unit.Mm)))).Build();

            var (result, _) = await ScanAsync(await ScanProviderAsync(2), param);

            Assert.True(result.State == BaseFuncState.Complete, Describe(result.ErrorInfo));
            // each page's band runs across the page; inside the margin it is the fill's colour, beyond it the band's own
            var pixels = result.ImagePathList.Select((path, i) =>
            {
                using (var image = Image.Load<Rgb24>(path))
                {
                    return (image[10, 70 + 150 * i], image[400, 70 + 150 * i]);
                }
            }).ToList();
            Assert.Equal(2, pixels.Count);
            Assert.All(pixels, p => Assert.True(Math.Abs(p.Item1.G - painted) < 40 && Math.Abs(p.Item1.R - painted) < 40 && p.Item2.G < 100, p.ToString()));
        }

        [Fact]
        public async Task TheDevicesScanKeysArriveAsTheAppsPushScans()
        {
            // The stand-in's four scan keys, which the Windows app's scan-key dialog (033 ScanKeySettingDialogService) offers
            // as Image, Ocr, EMail and Pc.
            var capability = await (await ScanProviderAsync(2)).GetScanCapability();

            Assert.Equal(new[] { ScanSupportPushScan.Image, ScanSupportPushScan.Ocr, ScanSupportPushScan.EMail, ScanSupportPushScan.Pc },
                capability.SupportPushScansList);
        }

        [Fact]
        public void TheDevicesToneDefaultsArriveUnderTheAppsToneModes()
        {
            // The kit's document and photo tone defaults (a scanner core that reports them; the stand-in's reports none), as
            // ADKScan converts the kit's capabilities for the app, which takes its presets' gamma, highlight and shadow from them.
            Func<int, Norvirex.AppDevKit.Scan.ColorToneParameter> tone = gamma => new Norvirex.AppDevKit.Scan.ColorToneParameter(
                new Norvirex.AppDevKit.Scan.ParameterRange(-50, 50, 0), new Norvirex.AppDevKit.Scan.ParameterRange(-50, 50, 0),
                new Norvirex.AppDevKit.Scan.ParameterRange(0, 254, 10), new Norvirex.AppDevKit.Scan.ParameterRange(1, 255, 240),
                new Norvirex.AppDevKit.Scan.ParameterRange(100, 300, gamma));
            var kit = new Norvirex.AppDevKit.Scan.ScanCapabilities { DocumentSizes = new(), PaperSettingPosition = new Norvirex.AppDevKit.Scan.ScanPaperSettingPosition() };
            kit.ColorToneContainer.Add(Norvirex.AppDevKit.Scan.ScanColorToneMode.DocumentTone, tone(180));
            kit.ColorToneContainer.Add(Norvirex.AppDevKit.Scan.ScanColorToneMode.PhotoTone, tone(220));

            var capability = new Connector.ADKScanCapabilitiesToElravoScanCapability(kit).GetElravoScanCapability();

            Assert.Equal(new[] { (ScanColorToneMode.COLORTONEMODE_DOCUMENT, 180), (ScanColorToneMode.COLORTONEMODE_PHOTO, 220) },
                capability.ColorToneDefaultList.Select(t => (t.ColorToneMode, t.Gamma.Default)));
        }

        [Fact]
        public void AGreyScanSendsTheErrorDiffusionTone()
        {
            // The app's error-diffusion colour type is grey (015 AdvancedScanSettingValidator: the one that allows the
            // error-diffusion tone); ADKScan builds the kit's ticket with ScanFuncToScanADK.
            var param = AppScanParam(ScanColorType.COLORTYPE_GRAY);
            param = param.ToBuilder().SetScanParam(param.ScanParam.ToBuilder().SetScanImageQualityOption(ScanImageQualityOption.CreateBuilder()
                .SetBrightness(10).SetContrast(20).SetErrorDiffusionBrightness(-30).SetErrorDiffusionContrast(40))).Build();

            var ticket = new Connector.ScanFuncToScanADK(param).GetScanTicketEx();

            Assert.Equal((-30, 40), (ticket.ImageQualitySetting.Brightness, ticket.ImageQualitySetting.Contrast));
        }

        [Fact]
        public async Task AScanWhoseStatusHandlerThrowsEndsInAnErrorInsteadOfHanging()
        {
            var provider = await ScanProviderAsync(2);
            var capability = await provider.GetScanCapability();

            // off the test's thread: a hung scan blocks the thread that calls it
            var result = await Task.Run(() => provider.Scan(AppScanParam(ScanColorType.COLORTYPE_COLOR), capability,
                s => throw new InvalidOperationException("the app's status handler failed"), r => { })).WaitAsync(TimeSpan.FromSeconds(30));

            Assert.Equal(BaseFuncState.Error, result.State);
        }

        [Fact]
        public async Task AnEmptyFeederIsReportedAsTheDeviceMapsIt()
        {
            var provider = await ScanProviderAsync(0);

            Assert.Equal(ScanProvider.ScanAdfState.NotExists, await provider.CheckDocumentExistence(ScanPaperSource.PAPERSOURCE_ADF));
            var (result, pages) = await ScanAsync(provider, AppScanParam(ScanColorType.COLORTYPE_COLOR));

            Assert.Equal(BaseFuncState.Error, result.State);
            Assert.Empty(pages);
            // the core's "no paper" (device error 0x90) is the kit's ErrorNoPapers, which 037 reports as ERROR_SCANTOFAX_PAPER
            Assert.Equal(ElravoCoreErrorCode.ERROR_SCANTOFAX_PAPER, result.ErrorInfo.ElravoCoreErrorCode);
        }
    }
}
