using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
        private readonly StandInDevice device = new StandInDevice();
        private readonly string dir = Directory.CreateTempSubdirectory("elravo-print").FullName;

        public PrintTests()
        {
            // The IADK* registrations of the front end's Setup that device search and print use (037's, as in tests/Elravo.ADK.Tests).
            RDI.RegisterType<IADKPrint, ADKPrint>();
            RDI.RegisterType<IADKPrintServiceWrapper, ADKPrintServiceWrapper>();
            RDI.RegisterType<IADKDiscovery, ADKDiscovery>();
            RDI.RegisterType<IADKDiscoveryWrapper, ADKDiscoveryWrapper>();
            RDI.RegisterType<IADKQuery2, ADKQuery2>();
            RDI.RegisterType<IADKQueryServiceExWrapper, ADKQueryServiceExWrapper>();
            RDI.RegisterType<IADKCommunityName, ADKCommunityName>();
            device.Start();
            BrNetworkSnmpClient.DefaultPort = device.SnmpPort;
            BrLprClient.DefaultPort = device.LprPort;
            device.SetText(new BrOID.OID_ModelName().Mib.Original, "ST-100 Stand-in");
            device.SetText(new BrOID.OID_SerialNumber().Mib.Original, "SN0001");
            device.SetText(new BrOID.OID_NodeName().Mib.Original, "STANDIN01");
            device.SetBytes(new BrOID.OID_InterfaceMacAddress().Mib.Original, new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 });
            device.SetInteger(new BrOID.OID_DeviceCategory().Mib.Original, (int)Norvirex.AppDevKit.Common.DeviceCategory.MFP);
            device.SetText(new BrOID.OID_PrintPapersSupport().Mib.Original, "iso_a4_210x297mm");
            device.SetInteger(new BrOID.OID_PrintBrCommonPDLSupport().Mib.Original, 1);
            device.SetInteger(new BrOID.OID_PrintBrCommonPDLAutoRotate().Mib.Original, 1);
        }

        public void Dispose()
        {
            BrNetworkSnmpClient.DefaultPort = 161;
            BrLprClient.DefaultPort = 515;
            device.Dispose();
        }

        /// <summary>The device as the device search finds it.</summary>
        private static async Task<DeviceInfoCapability> DiscoverAsync()
        {
            var found = new TaskCompletionSource<DeviceInfoCapability>();
            var searcher = new DeviceSearcher();
            var condition = DiscoverCondition.CreateBuilder().AddInterface(ConnectionType.Network).AddSearchAddresses("127.0.0.1").Build();
            searcher.Start(condition, s => { }, r => found.TrySetResult(r.DeviceInfoCapability));
            try
            {
                return await found.Task.WaitAsync(TimeSpan.FromSeconds(30));
            }
            finally
            {
                searcher.Stop();
            }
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

        /// <summary>
        /// Starts the app, selects the stand-in device with the print capability its context holds, chooses a 2-page
        /// document and opens the print preview screen as the navigation does; gives back its settings panel once loaded.
        /// </summary>
        private async Task<(PrintSettingsViewModel Settings, IMessageDialogService MessageDialog, IErrorMessageService Errors)> OpenPrintPreviewAsync()
        {
            var (_, messageDialog, _, files) = AppStartTests.StartApp();
            StartupDouble.Of(files).Answers["GetFileStream"] = args => new MemoryStream();
            // The front end's services that the print screen resolves (Setup registers 033's; doubles here).
            var errors = StartupDouble.Create<IErrorMessageService>();
            StartupDouble.Of(errors).Answers[nameof(IErrorMessageService.GetPrintErrorInfo)] = args => new ErrorInfo("", "print error " + args[0]);
            Mvx.RegisterSingleton(errors);
            var preview = StartupDouble.Create<IPrintPreviewParameterService>();
            StartupDouble.Of(preview).Answers[nameof(IPrintPreviewParameterService.GetPreviewWidth)] = args => 100;
            StartupDouble.Of(preview).Answers[nameof(IPrintPreviewParameterService.GetPreviewHeight)] = args => 140;
            Mvx.RegisterSingleton(preview);
            Mvx.RegisterSingleton(StartupDouble.Create<ISettingTypeFilteringService>());
            var appInfo = StartupDouble.Create<IApplicationInformationService>();
            StartupDouble.Of(appInfo).Answers[nameof(IApplicationInformationService.GetVersion)] = args => "1.0.0";
            Mvx.RegisterSingleton(appInfo);
            var region = StartupDouble.Create<Elravo.Libraries.Common.Util.IGeoInfoService>();
            StartupDouble.Of(region).Answers["GetGeoInfoISO2"] = args => "DE";
            RDI.RegisterInstance(region);
            foreach (var register in new Action[] { TestIoC.RegisterDouble<IPrintDetailSettingDialogService>, TestIoC.RegisterDouble<IProgressDialogService>,
                TestIoC.RegisterDouble<ICanContinueMessageDialogViewService>, TestIoC.RegisterDouble<IBitmapService>, TestIoC.RegisterDouble<IDeviceTableService> })
            {
                register();
            }
            // ... and the core's own.
            Mvx.RegisterType<IPrintSettingFilteringService, PrintSettingFilteringService>();
            Mvx.RegisterType<IDefaultSettingService, DefaultSettingService>();

            var deviceInfo = await DiscoverAsync();
            ApplicationService.Instance.CurrentDevice = deviceInfo;
            // 037 turns no kit capability into the app's names (README), so the device's context is loaded as a stored one
            // that holds the capability the device offers.
            var capability = PrintCapability.CreateBuilder()
                .AddMediaSizes(MediaSize.MEDIASIZE_ISO_A4)
                .AddLayouts(LayoutType.Off)
                .AddColors(PrintColor.Monochrome)
                .AddPageOutputQualities(PrintQualityType.Normal)
                .AddResolutions(Resolution.CreateBuilder().SetXdpi(150).SetYdpi(150))
                .AddScalingTypes(PrintScaling.Types.ScalingType.Fit)
                .Build();
            var stored = new MemoryStream(DeviceContextContainer.CreateBuilder().SetDeviceInfo(deviceInfo).SetPrintCapability(capability).Build().ToByteArray());
            await ApplicationService.Instance.DeviceManager.SetCurrentDeviceContext(DeviceContext.Deserialize(stored));

            var store = NavigationDataStore.GetInstance();
            store.PrintMode = PrintMode.Document;
            store.SelectedDocumentImageList = Enumerable.Range(0, 2).Select(Page).ToList();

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
            return (settings, messageDialog, errors);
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

        [Fact]
        public async Task ThePrintButtonPrintsTheTwoPageDocumentOnTheDevice()
        {
            var (settings, messageDialog, _) = await OpenPrintPreviewAsync();
            settings.Copy = 1;

            settings.FunctionExecutionPanelViewModel.ExecutionCommand.Execute();

            WaitUntil(() => device.LprJobs.Count > 0, "the device received a job");
            var data = System.Text.Encoding.ASCII.GetString(Assert.Single(Assert.Single(device.LprJobs).DataFiles));
            Assert.Equal(2, data.Split("@PJL ENTER LANGUAGE=JPEG").Length - 1);
            Assert.Empty(StartupDouble.Of(messageDialog).Calls.FindAll(c => c.Name == nameof(IMessageDialogService.Show) && (MessageDialogType)c.Args[1] != MessageDialogType.Question));
        }

        [Fact]
        public async Task APrintToADeviceThatDoesNotAnswerShowsThePrintError()
        {
            var (settings, messageDialog, errors) = await OpenPrintPreviewAsync();
            device.Dispose();

            settings.FunctionExecutionPanelViewModel.ExecutionCommand.Execute();

            var asked = StartupDouble.Of(errors).WaitFor(nameof(IErrorMessageService.GetPrintErrorInfo));
            Assert.NotEqual(ElravoCoreErrorCode.Success, (ElravoCoreErrorCode)asked.Args[0]);
            StartupDouble.Of(messageDialog).WaitFor(nameof(IMessageDialogService.Show), args => (string)args[2] == "print error " + asked.Args[0]);
        }
    }
}
