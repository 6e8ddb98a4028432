using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Device;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.BaseFunc;
using Elravo.Libraries.Common.Converter;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.CommonLogic;
using MvvmCross.Platform;
using Norvirex.Tests.Shared;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;
using FileType = Elravo.Common.Descriptor.Element.FileType;
using StartupDouble = Elravo.UI.Core.Tests.AppStartTests.StartupDouble;

namespace Elravo.UI.Core.Tests
{
    /// <summary>
    /// A scan from the app: the scan function of the device the user selected (015 ScanFunction with the app's default scan
    /// setting) down to the kit's scanner core (the stand-in stubs/ScanCore), its error shown as the scan screen shows it,
    /// and the save screen's save (015 ScannedDataSaveManager with the converter Setup registers).
    /// </summary>
    [Collection("MvvmCross IoC")]
    public class ScanTests : IDisposable
    {
        private readonly StandInDevice device = PrintTests.StartDevice();
        private readonly string dir = Directory.CreateTempSubdirectory("elravo-scan").FullName;

        public void Dispose()
        {
            PrintTests.StopDevice(device);
        }

        /// <summary>Starts the app, selects the device the search lists with <paramref name="pagesInFeeder"/> pages in its feeder and readies its scan function.</summary>
        private async Task<(ScanFunction Scan, ScanParam Setting, DeviceInfoCapability Device, IMessageDialogService MessageDialog)> ReadyScanAsync(int pagesInFeeder, Action replace = null)
        {
            var messageDialog = PrintTests.StartApp(replace).MessageDialog;
            var deviceInfo = Assert.Single(PrintTests.SearchDevices()).DeviceInfo;
            ApplicationService.Instance.CurrentDevice = deviceInfo;
            ScanCoreStandIn.Prepare(deviceInfo, pagesInFeeder);
            var scan = new ScanFunction(deviceInfo, dir);
            Assert.Equal(Common.Error.ElravoCoreErrorCode.ERROR_SCAN_SUCCESS, (await scan.WaitForReadyAsync()).ErrorInfo.ElravoCoreErrorCode);
            return (scan, ScanCoreStandIn.AppScanSetting(ScanColorType.COLORTYPE_COLOR), deviceInfo, messageDialog);
        }

        private static async Task<(ScanResult Result, List<ScanCallbackResult> Pages)> ExecuteAsync(ScanFunction scan, ScanParam setting)
        {
            var pages = new List<ScanCallbackResult>();
            // The 2-in-1 callback ends the scan after the pages in the feeder, as the user's "finish" does.
            var result = await scan.Execute(setting, s => { }, r => pages.Add(r), w => { }, 0, null, (count, mergeError, blank) => false)
                .WaitAsync(TimeSpan.FromSeconds(60));
            return (result, pages);
        }

        [Fact]
        public async Task TwoPagesSavedWithTheAppsDefaultSettingGetTheNameTheSaveScreenShows()
        {
            var (scan, setting, deviceInfo, _) = await ReadyScanAsync(2);
            Assert.Equal(ScanProvider.ScanAdfState.Exists, await scan.CheckDocument(setting.ScanPaperSource));
            var (result, pages) = await ExecuteAsync(scan, setting);
            Assert.Equal(BaseFuncState.Complete, result.State);

            // The scan screen's first action (033's ScanActionService) is the save to the computer; its save screen starts with
            // the app's default setting (DefaultSettingService): a PDF named "Scan$yyyy -$MM -$dd _$HH $mm $ss " with the date.
            Assert.Equal(ScanAction.SaveToLocal, Mvx.Resolve<IScanActionService>().GetScanActions(false).First());
            WorkflowFileActionTests.ReplaceWhatWindowsGives(Directory.CreateDirectory(Path.Combine(dir, "Documents")).FullName);
            var saveSetting = FileActionSettingContainer.CreateDefaultScanActionSetting(FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL, ScanMode.Normal);
            var images = pages.Select(p => new ScannedData.ScanImageInfo(p.ImagePath, 0, p.IsBlankPage, false, false, deviceInfo, p.ImageColorDepth)).ToList();
            var screen = new FileSaveSettingViewModel(new ScannedData(images, new DateTime(2026, 3, 4, 5, 6, 7)), saveSetting, scan.ScanCapability);
            var param = saveSetting.GetUpdatedResult();
            var output = Directory.CreateDirectory(Path.Combine(dir, "saved")).FullName;

            var saved = await screen.SaveToOutputDir(param.ToBuilder().SetFileSaveSetting(param.FileSaveSetting.ToBuilder().SetOutputDirectory(output)).Build());

            Assert.Equal(FileSystemError.None, saved.Error);
            var name = Path.GetFileName(Assert.Single(saved.Value));
            Assert.Equal("Scan2026-03-04_050607.pdf", name);
            // The name the screen shows as its example (for the time it is shown).
            Assert.Equal(Regex.Replace(screen.BaseFileNameExample, @"\d", "0"), Regex.Replace(name, @"\d", "0"));
            Assert.True(new FileInfo(saved.Value[0]).Length > 0);
        }

        /// <summary>
        /// Setup's converter (046) where the OCR engine it loads (the Kofax OmniPage CSDK, a Windows library) is not
        /// installed: its capability can't be read (GetCapability throws).
        /// </summary>
        private class WithoutTheOcrEngine : AssemblyLoadContext
        {
            protected override Assembly Load(AssemblyName name) =>
                name.Name == typeof(Kofax.OmniPageCSDK.Objects.Engine).Assembly.GetName().Name ? throw new FileNotFoundException(name.Name) : null;
        }

        [Fact]
        public void TheSaveScreenOffersJpegAndPdfWhenTheConvertersCapabilityCannotBeRead()
        {
            PrintTests.StartApp(() =>
            {
                var converter = typeof(Elravo.Libraries.Converter.ImageConverter);
                RDI.RegisterInstance((IImageConverter)Activator.CreateInstance(
                    new WithoutTheOcrEngine().LoadFromAssemblyPath(converter.Assembly.Location).GetType(converter.FullName)));
                WorkflowFileActionTests.ReplaceWhatWindowsGives(Directory.CreateDirectory(Path.Combine(dir, "Documents")).FullName);
            });

            // The save screen with the app's default setting, for a device that reports no scan function beyond the basic ones.
            var saveSetting = FileActionSettingContainer.CreateDefaultScanActionSetting(FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL, ScanMode.Normal);
            var screen = new FileSaveSettingViewModel(new ScannedData(new List<ScannedData.ScanImageInfo>(), DateTime.Now), saveSetting, ScanCapability.CreateBuilder().BuildPartial());

            Assert.Equal(new[] { ValueObjects.FileType.Pdf, ValueObjects.FileType.Jpeg }, screen.FileTypeCollection.Select(t => t.FileType));
        }

        [Fact]
        public async Task TwoPagesSavedToThePCLandInTheChosenFolderAndDefaultSetsItBackToDocuments()
        {
            var documents = Directory.CreateDirectory(Path.Combine(dir, "Documents")).FullName;
            var (scan, setting, deviceInfo, _) = await ReadyScanAsync(2, () => WorkflowFileActionTests.ReplaceWhatWindowsGives(documents));
            var (result, pages) = await ExecuteAsync(scan, setting);
            Assert.Equal(BaseFuncState.Complete, result.State);
            // The selected device's context holds the scan capability the device reports.
            await ApplicationService.Instance.DeviceManager.SetCurrentDeviceContext(DeviceContext.Deserialize(new MemoryStream(
                DeviceContextContainer.CreateBuilder().SetDeviceInfo(deviceInfo).SetScanCapability(scan.ScanCapability).Build().ToByteArray())));
            var scanned = new ScannedData(pages.Select(p => new ScannedData.ScanImageInfo(p.ImagePath, 0, p.IsBlankPage, false, false, deviceInfo, p.ImageColorDepth)).ToList(),
                new DateTime(2026, 3, 4, 5, 6, 7));

            // The save-to-PC dialog (015 ScanSaveDialogViewModel; its window is WPF) with the default setting that 033's
            // ScanActionDialogService.ShowLocalSaveDialog hands it while the device stores none.
            var dialog = new ScanSaveDialogViewModel(StartupDouble.Create<IScanActionDialogService>(), scanned,
                FileActionSettingContainer.CreateDefaultScanActionSetting(FileActionSetting.Types.FileActionType.LocalSave, ScanMode.Scan));
            var folder = dialog.FileActionSettingContent.FileSaveSettingViewModel;
            var chosen = Directory.CreateDirectory(Path.Combine(dir, "chosen")).FullName;
            folder.DestinationDirectory = Mvx.Resolve<IFileService>().GetDirectory(chosen);
            // The save its SaveCommand runs, but for the indicator around it (a WPF window).
            var saved = await folder.SaveToOutputDir(folder.FileActionSettingContainer.GetUpdatedResult());
            Assert.Equal(FileSystemError.None, saved.Error);
            // In the chosen folder itself, not in a sub-folder of its own.
            Assert.NotEmpty(saved.Value);
            Assert.All(saved.Value, file => Assert.Equal(chosen, Path.GetDirectoryName(file)));

            // "Default" sets the folder back to Documents.
            dialog.SetToDefaultCommand.Execute();
            var deadline = DateTime.UtcNow.AddSeconds(10);
            while (folder.DestinationDirectory.Path != documents && DateTime.UtcNow < deadline)
            {
                await Task.Delay(20);
            }
            Assert.Equal(documents, folder.DestinationDirectory.Path);
        }

        /// <summary>
        /// Two pages sent by e-mail from the send-by-e-mail dialog (015 SendByEmailDialogViewModel) through a mail server that
        /// takes the mail (a double of the SMTP provider): the send is reported as done, not as failed.
        /// </summary>
        [Fact]
        public async Task TwoPagesSentByEmailAreReportedAsSent()
        {
            var (scan, setting, deviceInfo, messageDialog) = await ReadyScanAsync(2, () => WorkflowFileActionTests.ReplaceWhatWindowsGives(dir));
            var (_, pages) = await ExecuteAsync(scan, setting);
            await ApplicationService.Instance.DeviceManager.SetCurrentDeviceContext(DeviceContext.Deserialize(new MemoryStream(
                DeviceContextContainer.CreateBuilder().SetDeviceInfo(deviceInfo).SetScanCapability(scan.ScanCapability).Build().ToByteArray())));
            var scanned = new ScannedData(pages.Select(p => new ScannedData.ScanImageInfo(p.ImagePath, 0, p.IsBlankPage, false, false, deviceInfo, p.ImageColorDepth)).ToList(), DateTime.Now);
            var smtp = StartupDouble.Create<Elravo.Libraries.Common.Email.IEmailServiceProvider>();
            StartupDouble.Of(smtp).Answers["SendEmail"] = args => Task.FromResult(true);
            var dialog = new SendByEmailDialogViewModel(StartupDouble.Create<IScanActionDialogService>(), scanned,
                FileActionSettingContainer.CreateDefaultScanActionSetting(FileActionSetting.Types.FileActionType.SEND_TO_EMAIL, ScanMode.Scan), smtp, smtp);
            var send = dialog.SendToEmailContext;
            (send.Sender, send.Receiver, send.Subject, send.MainMessage, send.ShouldPreView) = ("scan@example.com", "office@example.com", "Scan", string.Empty, false);

            await send.SendToEmail(StartupDouble.Create<IScanActionDialogService>());

            var shown = StartupDouble.Of(messageDialog).Calls.Where(c => c.Name == nameof(IMessageDialogService.Show)).Select(c => c.Args[1]).ToList();
            Assert.DoesNotContain(MessageDialogType.Error, shown);
            Assert.Contains(MessageDialogType.Notify, shown);
            Assert.Single(StartupDouble.Of(smtp).Calls);
        }

        /// <summary>
        /// The colour list the scan settings build (015 ScanSettingObjectManageService, as ScanParametersPanelViewModel does, whose
        /// Initialize stops here at the default setting's WPF font list) for the device's scan capability, with 033's names and icons.
        /// </summary>
        [Fact]
        public async Task TheScanSettingsColourListNamesAndShowsBlackAndWhiteGreyAndColour()
        {
            var (scan, _, deviceInfo, _) = await ReadyScanAsync(0);

            var colours = new ScanSettingObjectManageService(UIScanDisplayCapability.CreateUIScanDisplayCapability(scan.ScanCapability, deviceInfo, false),
                Mvx.Resolve<IDisplayNameService>(), Mvx.Resolve<IDisplayIconService>(), Mvx.Resolve<ILocalizeService>()).GetScanColorTypeParameterDisplayObjectCollection().ToList();

            Assert.Equal(new[] { "SCN_COLOR_SETTING_BLACK_WHITE", "SCN_COLOR_SETTING_GRAY", "SCN_COLOR_SETTING_COLOR" }, colours.Select(c => c.Name));
            Assert.Equal(new[] { "setting_monoscan_bw.png", "setting_monoscan_errordiffusion.png", "setting_colorscan.png" }, colours.Select(c => Path.GetFileName(c.IconUrl)));
        }

        [Fact]
        public async Task AnEmptyFeederShowsTheNoPaperMessage()
        {
            var (scan, setting, deviceInfo, messageDialog) = await ReadyScanAsync(0);
            Assert.Equal(ScanProvider.ScanAdfState.NotExists, await scan.CheckDocument(ScanPaperSource.PAPERSOURCE_ADF));
            var (result, pages) = await ExecuteAsync(scan, setting);
            Assert.Equal(BaseFuncState.Error, result.State);
            Assert.Empty(pages);

            // The scan screen shows the scan's error (015 ScanResultViewModel.ShowScanError, through 033's ErrorMessageService).
            new ErrorDialogManager().ShowError(Mvx.Resolve<IErrorMessageService>().GetScanErrorInfo(result.ErrorInfo.ElravoCoreErrorCode, deviceInfo));

            var shown = StartupDouble.Of(messageDialog).WaitFor(nameof(IMessageDialogService.Show), args => (MessageDialogType)args[1] != MessageDialogType.Question);
            Assert.Equal("SCN_NO_PAPER_ERROR_MESSAGE", shown.Args[3]);
        }

        [Fact]
        public async Task TwoPagesScannedTwoInOneAt200DpiGiveOnePageWithBothHalves()
        {
            var (scan, setting, _, _) = await ReadyScanAsync(2);
            setting = ScanCoreStandIn.AppScanSetting(ScanColorType.COLORTYPE_COLOR, 200).ToBuilder()
                .SetScanAdvancedSettings(setting.ScanAdvancedSettings.ToBuilder().SetElravoTwoinoneFlag(true)
                    .SetElravoTwoinoneMethod(ScanAdvancedOption.Types.Scan2in1Method.Left2right))
                .Build();

            var (result, pages) = await ExecuteAsync(scan, setting);

            Assert.Equal(BaseFuncState.Complete, result.State);
            var page = Assert.Single(pages);
            // A4 at 200 dpi is 1653 x 2338 pixels a side. The first page has its red band in the first eighth from the top, the
            // second its blue band in the second eighth: the first page on the left, the second on the right.
            using (var image = Image.Load<Rgb24>(page.ImagePath))
            {
                Assert.Equal((2 * 1653, 2338), (image.Width, image.Height));
                var (leftTop, leftSecond, rightTop, rightSecond) = (image[800, 140], image[800, 440], image[1653 + 800, 140], image[1653 + 800, 440]);
                Assert.True(leftTop.R > 150 && leftTop.B < 100 && leftSecond.B > 200, (leftTop, leftSecond).ToString());
                Assert.True(rightSecond.B > 150 && rightSecond.R < 100 && rightTop.R > 200, (rightTop, rightSecond).ToString());
            }
        }

        /// <summary>
        /// Two pages saved as JPEG, without splitting, from the save screen: a file a page, each named as the screen shows it
        /// (the name, then "_" and the page's number in place of its "_xxx").
        /// </summary>
        [Fact]
        public async Task TwoPagesSavedAsJpegGetAFileAPageNumberedAsTheSaveScreenShows()
        {
            var (scan, setting, deviceInfo, _) = await ReadyScanAsync(2);
            var (_, pages) = await ExecuteAsync(scan, setting);
            WorkflowFileActionTests.ReplaceWhatWindowsGives(Directory.CreateDirectory(Path.Combine(dir, "Documents")).FullName);
            var saveSetting = FileActionSettingContainer.CreateDefaultScanActionSetting(FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL, ScanMode.Normal);
            var images = pages.Select(p => new ScannedData.ScanImageInfo(p.ImagePath, 0, p.IsBlankPage, false, false, deviceInfo, p.ImageColorDepth)).ToList();
            var screen = new FileSaveSettingViewModel(new ScannedData(images, new DateTime(2026, 3, 4, 5, 6, 7)), saveSetting, scan.ScanCapability);
            screen.SelectedFileTypeIndex = screen.FileTypeCollection.Select(t => t.FileType).ToList().IndexOf(ValueObjects.FileType.Jpeg);
            var param = saveSetting.GetUpdatedResult();
            var output = Directory.CreateDirectory(Path.Combine(dir, "saved")).FullName;

            var saved = await screen.SaveToOutputDir(param.ToBuilder().SetFileSaveSetting(param.FileSaveSetting.ToBuilder().SetOutputDirectory(output)).Build());

            Assert.Equal(FileSystemError.None, saved.Error);
            Assert.Equal("_xxx.jpg", screen.FileNameSuffix);
            Assert.Equal(new[] { "Scan2026-03-04_050607_000.jpg", "Scan2026-03-04_050607_001.jpg" }, saved.Value.Select(Path.GetFileName));
        }

        /// <summary>
        /// The save screen's PDF/A options (015 PDFAOptionSettingViewModel, with 033's names) on the app's default setting: the
        /// page starts at the stored compatibility (PDF/A-1b, "1B"), and the one chosen is kept when the page closes with OK.
        /// </summary>
        [Fact]
        public void ThePdfaOptionsStartAtTheStoredCompatibilityAndOkKeepsTheOneChosen()
        {
            PrintTests.StartApp(() => WorkflowFileActionTests.ReplaceWhatWindowsGives(Directory.CreateDirectory(Path.Combine(dir, "Documents")).FullName));
            var saveSetting = FileActionSettingContainer.CreateDefaultScanActionSetting(FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL, ScanMode.Normal);
            var page = new ViewModels.OptionSettingDialog.PDFAOptionSettingViewModel(saveSetting);
            Assert.Equal("1B", page.PDFACompatibilityCollection[page.SelectPDFACompatibilityIndex].DisplayName);

            page.SelectPDFACompatibilityIndex = page.PDFACompatibilityCollection.Select(c => c.DisplayName).ToList().IndexOf("3A");
            page.ReflectChanges();

            Assert.Equal(PDFCompatibility.PDFA3A, saveSetting.GetUpdatedResult().FileConvertOption.PdfCompatibility);
        }
    }
}
