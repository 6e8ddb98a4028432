using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Device;
using Elravo.ADK;
using Elravo.ADK.Utility;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.Functions.Device;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platform;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;
using StartupDouble = Elravo.UI.Core.Tests.AppStartTests.StartupDouble;

namespace Elravo.UI.Core.Tests
{
    /// <summary>The print preview screen's print, from its view models through the print provider and 037's ADK print to the stand-in device.</summary>
    [Collection("MvvmCross IoC")]
    public class PrintTests : IDisposable
    {
        private readonly StandInDevice device = StartDevice();
        private readonly string dir = Directory.CreateTempSubdirectory("elravo-print").FullName;

        /// <summary>Starts the stand-in device (an MFP on loopback) that the device search finds.</summary>
        internal static StandInDevice StartDevice()
        {
            var device = new StandInDevice();
            device.Start();
            BrNetworkSnmpClient.DefaultPort = device.SnmpPort;
            BrLprClient.DefaultPort = device.LprPort;
            device.SetText(new BrOID.OID_ModelName().Mib.Original, "ST-100 Stand-in");
            device.SetText(new BrOID.OID_SerialNumber().Mib.Original, "SN0001");
            device.SetText(new BrOID.OID_NodeName().Mib.Original, "STANDIN01");
            device.SetBytes(new BrOID.OID_InterfaceMacAddress().Mib.Original, new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 });
            device.SetInteger(new BrOID.OID_DeviceCategory().Mib.Original, (int)Norvirex.AppDevKit.Common.DeviceCategory.MFP);
            device.SetText(new BrOID.OID_IEEE1284DeviceId().Mib.Original, "MFG:" + AcceptedVendor() + ";MDL:ST-100 Stand-in;");
            device.SetText(new BrOID.OID_PrintPapersSupport().Mib.Original, "iso_a4_210x297mm");
            device.SetInteger(new BrOID.OID_PrintBrCommonPDLSupport().Mib.Original, 1);
            device.SetInteger(new BrOID.OID_PrintBrCommonPDLAutoRotate().Mib.Original, 1);
            // Its trays (automatic, multi-purpose, 1, 2) and its standard output bin.
            device.SetText(new BrOID.OID_PrintPaperFeedingTraysSupport().Mib.Original, "0,1,2,3");
            device.SetText(new BrOID.OID_PrintPaperEjectionTray().Mib.Original, "1");
            return device;
        }

        /// <summary>The maker the device search keeps: the text SearchDeviceFilteringService compares the vendor with.</summary>
        private static string AcceptedVendor()
        {
            var method = typeof(SearchDeviceFilteringService).GetMethod("IsTargetVendorDevice", BindingFlags.NonPublic | BindingFlags.Instance);
            var il = method.GetMethodBody().GetILAsByteArray();
            var at = Enumerable.Range(0, il.Length - 4).First(i => il[i] == 0x72 && il[i + 4] == 0x70); // ldstr of a string token
            return method.Module.ResolveString(BitConverter.ToInt32(il, at + 1));
        }

        /// <summary>
        /// Starts the app as the Windows front end does, but prints through 037's ADK print (Setup registers 038's, which
        /// hands the job to the Windows spooler) and with doubles of the can-continue and progress dialogs (WPF windows).
        /// </summary>
        internal static (List<MvvmCross.ViewModels.IMvxViewModel> Shown, IMessageDialogService MessageDialog) StartApp(Action replace = null)
        {
            return AppStartTests.StartApp(() =>
            {
                TestIoC.RegisterDouble<ICanContinueMessageDialogViewService>();
                TestIoC.RegisterDouble<IProgressDialogService>();
                RDI.RegisterType<IADKPrint, ADKPrint>();
                RDI.RegisterType<IADKPrintServiceWrapper, ADKPrintServiceWrapper>();
                replace?.Invoke();
            });
        }

        public void Dispose()
        {
            StopDevice(device);
        }

        internal static void StopDevice(StandInDevice device)
        {
            BrNetworkSnmpClient.DefaultPort = 161;
            BrLprClient.DefaultPort = 515;
            device.Dispose();
        }

        /// <summary>The devices the select-device screen lists after a network search at the address the user gives.</summary>
        internal static List<FoundDeviceInfoDisplayObject> SearchDevices()
        {
            var screen = new NetworkDeviceSearchResultViewModel(Mvx.Resolve<ISelectDeviceDialogService>());
            // The address typed into the search option dialog (a WPF window; a double here).
            screen.OptionSettingFinished(StartupDouble.Create<INetworkSearchOptionSettingDialogService>(), new[] { "127.0.0.1" });
            screen.StartSearch();
            Thread.Sleep(3 * Norvirex.AppDevKit.Discovery.Discovery.TimeoutMilliseconds);
            screen.SyncFoundDeviceInfoColection();
            screen.StopSearch();
            return screen.FoundDeviceInfoCollection.ToList();
        }

        [Fact]
        public async Task TheDeviceSearchListsTheStandInDeviceWhichTheUserThenSelects()
        {
            var top = (TopViewModel)StartApp().Shown[0];

            var found = Assert.Single(SearchDevices());
            Assert.Equal("ST-100 Stand-in", found.DeviceInfo.ModelName);
            Assert.Equal("127.0.0.1", found.DeviceInfo.ConnectionInfo.IpAddress);

            // No icon has been downloaded for it: the selection reads none (the dialog it closes is a WPF window).
            Assert.True(await top.DeviceSelected(StartupDouble.Create<ISelectDeviceDialogService>(), found.DeviceInfo, found.DeviceImagePath));
            Assert.Equal("SN0001", ApplicationService.Instance.CurrentDevice.SerialNumber);
        }

        private static void WaitUntil(Func<bool> done, string what)
        {
            var deadline = DateTime.UtcNow.AddSeconds(60);
            while (!done())
            {
                if (DateTime.UtcNow > deadline)
                {
                    throw new TimeoutException(what);
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>Starts the app and selects the stand-in device that the device search lists; the selection reads its print capability into its context.</summary>
        private static async Task<IMessageDialogService> SelectTheDeviceAsync()
        {
            var (shown, messageDialog) = StartApp();
            var found = Assert.Single(SearchDevices());
            Assert.True(await ((TopViewModel)shown[0]).DeviceSelected(StartupDouble.Create<ISelectDeviceDialogService>(), found.DeviceInfo, found.DeviceImagePath));
            Assert.NotNull(ApplicationService.Instance.DeviceManager.CurrentDevice.PrintCapability);
            // The selection's own report (the stand-in answers no scan or copy capability here) is not the print's.
            StartupDouble.Of(messageDialog).Calls.Clear();
            return messageDialog;
        }

        /// <summary>
        /// Starts the app, selects the stand-in device, chooses a 3-page document and opens the print preview screen as the
        /// navigation does; gives back its settings panel and preview once loaded.
        /// </summary>
        private async Task<(PrintSettingsViewModel Settings, PrintPreviewImageContainer Preview, IMessageDialogService MessageDialog)> OpenPrintPreviewAsync()
        {
            var messageDialog = await SelectTheDeviceAsync();

            var store = NavigationDataStore.GetInstance();
            store.PrintMode = PrintMode.Document;
            store.SelectedDocumentImageList = Enumerable.Range(0, 3).Select(Page).ToList();

            var screen = new PrintPreviewViewModel(Mvx.Resolve<INavigationService>(), Mvx.Resolve<ISettingStoreService>());
            screen.Init(null);
            var settings = screen.PrintSettingsViewModel;
            // The preview takes the print's lock: the panel is loaded once its preview has been built.
            var container = screen.PrintPreviewImageContainer;
            bool creating = false, previewed = false;
            container.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(PrintPreviewImageContainer.PrintPreviewIsUnderCreating))
                {
                    previewed |= creating && !container.PrintPreviewIsUnderCreating;
                    creating |= container.PrintPreviewIsUnderCreating;
                }
            };
            settings.ViewLoadedCommand.Execute();
            WaitUntil(() => settings.UICurrentPrintCapability != null && previewed, "the settings panel loaded");
            return (settings, container, messageDialog);
        }

        private string Page(int i)
        {
            var path = Path.Combine(dir, $"page{i}.jpg");
            using (var img = new Image<Rgba32>(200, 280, new Rgba32((byte)(40 * i), 0, 0, 255)))
            {
                img.SaveAsJpeg(path);
            }
            return path;
        }

        /// <summary>
        /// With the device's own capability and the settings the screen starts with (015's default tray and bin). The panel
        /// offers the paper size the device reports, which 015 offers to an Mfp device (037 reads the stand-in as MFP).
        /// </summary>
        [Fact]
        public async Task ThePreviewShowsAllThreePagesAndThePrintButtonPrintsThemOnTheDevice()
        {
            var (settings, preview, messageDialog) = await OpenPrintPreviewAsync();
            Assert.Equal(3, preview.ImageCollection.Count);
            Assert.Equal(new[] { MediaSize.MEDIASIZE_ISO_A4 }, settings.UICurrentPrintCapability.MediaSizeList);
            settings.Copy = 1;

            settings.FunctionExecutionPanelViewModel.ExecutionCommand.Execute();

            WaitUntil(() => device.LprJobs.Count > 0, "the device received a job");
            var data = System.Text.Encoding.ASCII.GetString(Assert.Single(Assert.Single(device.LprJobs).DataFiles));
            Assert.Equal(3, data.Split("@PJL ENTER LANGUAGE=JPEG").Length - 1);
            Assert.Empty(StartupDouble.Of(messageDialog).Calls.FindAll(c => c.Name == nameof(IMessageDialogService.Show) && (MessageDialogType)c.Args[1] != MessageDialogType.Question));
        }

        /// <summary>
        /// The trays offered for the device's print capability as its selection reads it: its automatic and multi-purpose
        /// trays too. 015 offers trays to Slm devices only, a category 037 gives no device (it reads the stand-in as MFP).
        /// </summary>
        [Fact]
        public async Task TheTraysOfferedForTheDeviceIncludeItsAutomaticTray()
        {
            await SelectTheDeviceAsync();
            var context = ApplicationService.Instance.DeviceManager.CurrentDevice;
            var slm = context.DeviceInfoCapability.ToBuilder().SetCategory(DeviceInfoCapability.Types.DeviceCategory.Slm).Build();

            var trays = Mvx.Resolve<IPrintSettingFilteringService>().GetPrintInputTrayList(context.PrintCapability, slm, Mvx.Resolve<ILocalizeService>(), PrintSource.Document);

            Assert.Equal(new[] { PrintInputTray.AUTO_TRAY, PrintInputTray.TRAY1, PrintInputTray.TRAY2, PrintInputTray.MP_TRAY }, trays);
        }

        [Fact]
        public async Task APrintToADeviceThatDoesNotAnswerShowsThePrintError()
        {
            var (settings, _, messageDialog) = await OpenPrintPreviewAsync();
            device.Dispose();

            settings.FunctionExecutionPanelViewModel.ExecutionCommand.Execute();

            // 033's ErrorMessageService gives the print error's message (its key in the app's string resources).
            StartupDouble.Of(messageDialog).WaitFor(nameof(IMessageDialogService.Show),
                args => args[3] is string message && message.StartsWith("PRT_") && message.EndsWith("_ERROR_MESSAGE"));
        }
    }
}
