using System.IO;
using System.Threading.Tasks;
using Device;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Functions.WF.Job.Input;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using MvvmCross.Platform;
using Norvirex.Tests.Shared;
using Xunit;
using StartupDouble = Elravo.UI.Core.Tests.AppStartTests.StartupDouble;

namespace Elravo.UI.Core.Tests
{
    /// <summary>
    /// The preset type the scan settings panel (015 ScanParametersPanelViewModel) is opened with, as the app's own code hands it
    /// over, for the stand-in device. The app's default scan setting, which the panel validates against, is given
    /// (DefaultSettingService reads WPF's font list for it).
    /// </summary>
    [Collection("MvvmCross IoC")]
    public class ScanPresetTests : System.IDisposable
    {
        private readonly StandInDevice device = PrintTests.StartDevice();
        private readonly string dir = Directory.CreateTempSubdirectory("elravo-preset").FullName;

        public void Dispose()
        {
            PrintTests.StopDevice(device);
        }

        /// <summary>Setup's default settings, but for the default scan setting: the one the app starts with.</summary>
        internal class DefaultsButTheScanSetting : DefaultSettingService, IDefaultSettingService
        {
            public new ScanParam GetDefaultScanSettings(DeviceInfoCapability deviceInfo, ILocalizeService localizeService, ScanCapability scanCapability,
                PresetSettingType presetSettingType, ScanMode scanMode) => ScanCoreStandIn.AppScanSetting(ScanColorType.COLORTYPE_COLOR);
        }

        /// <summary>Starts the app and selects the stand-in device, its context holding the scan capability it reports.</summary>
        private Task<DeviceContext> SelectTheStandInDeviceAsync()
        {
            PrintTests.StartApp(() =>
            {
                WorkflowFileActionTests.ReplaceWhatWindowsGives(Directory.CreateDirectory(Path.Combine(dir, "Documents")).FullName);
                Mvx.RegisterType<IDefaultSettingService, DefaultsButTheScanSetting>();
            });
            return WorkflowFileActionTests.SelectTheStandInDeviceAsync(dir);
        }

        /// <summary>
        /// The push-scan key setting of the stand-in device, which reports no default colour tones (033 PushFunctionSettingViewModel
        /// sets up its keys, PushScanSettingInfoExt, here with a given scan setting, since the default one reads WPF's font list;
        /// the key's setting dialog is 015's PushScanSettingDialogViewModel): the panel opens without presets, on the key's setting.
        /// </summary>
        [Fact]
        public async Task AOneToneDevicesPushScanKeySettingOpensItsScanSettingWithoutPresets()
        {
            var context = await SelectTheStandInDeviceAsync();
            context.PushScanSettingInfo = PushScanSettingInfo.CreateBuilder().SetIsSetPushScan(true).Build();
            Assert.True(await context.SetScanKeySettingListAsync(ScanCoreStandIn.AppScanSetting(ScanColorType.COLORTYPE_GRAY)));

            var panel = new PushScanSettingDialogViewModel(StartupDouble.Create<IPushScanSettingDialogService>(), context, PushScanSettingInfo.Types.ScanKeyType.FILE).ScanParametersPanelViewModel;

            Assert.Equal(PresetSettingType.NULL, panel.SelectedPreset.PresetSettingType);
            Assert.Equal(ScanColorType.COLORTYPE_GRAY, panel.CurrentUIScanDisplaySetting.ScanColorType);
        }

        /// <summary>
        /// A stored workflow's scan job with no preset type, and one the workflow editor saved (UIScanSetting.GetSerializedJob with
        /// its default preset type), loaded by the edit page (EditWorkflow2ViewModel); its scan step's detail dialog (as 033's
        /// ScanDetailSettingDialogService makes it) opens without presets, on the stored setting.
        /// </summary>
        [Fact]
        public async Task AStoredScanJobWithoutAPresetOpensItsScanSettingWithoutPresets()
        {
            var context = await SelectTheStandInDeviceAsync();
            var grey = ScanCoreStandIn.AppScanSetting(ScanColorType.COLORTYPE_GRAY);
            var capability = UIScanCapability.CreateUIScanCapability(context.ScanCapability);
            var noPreset = SerializedJob.CreateBuilder().SetJobId(typeof(ScanJobExecutor).FullName).SetJobData(ScanJobParam.CreateBuilder()
                .SetJobCommon(WorkflowJobHelper.CreateJobCommon()).SetDeviceInfo(context.DeviceInfoCapability).SetScanParam(grey).Build().ToByteString()).BuildPartial();
            var savedByTheEditor = new ScanSettingValidator().Validate(grey, capability).GetSerializedJob(context.DeviceInfoCapability, capability);

            foreach (var scanJob in new[] { noPreset, savedByTheEditor })
            {
                NavigationDataStore.GetInstance().WorkflowInfo = new WorkflowUIInfo { Workflow = WorkflowManager.CreatePartialWorkflow(Workflow.Types.WorkflowType.Scan,
                    scanJob, null, PushWorkflowPipeTests.ScanAndSave(dir).OutputJobsList[0]) };
                Mvx.IocConstruct(typeof(EditWorkflow2ViewModel));

                var panel = new ScanDetailSettingDialogViewModel(StartupDouble.Create<IScanDetailSettingDialogService>(), context.DeviceInfoCapability,
                    context.ScanCapability, WorkflowMode.Edit).ScanParametersPanelViewModel;

                Assert.Equal(PresetSettingType.NULL, panel.SelectedPreset.PresetSettingType);
                Assert.Equal(ScanColorType.COLORTYPE_GRAY, panel.CurrentUIScanDisplaySetting.ScanColorType);
            }
        }
    }
}
