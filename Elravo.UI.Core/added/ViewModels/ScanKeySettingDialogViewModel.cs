// Written from its callers (both front ends' ScanKeySettingDialogService create it with the service and the device;
// the WPF dialog binds its list, commands and title, the Mac dialog reads deviceContext and runs ItemSelectedCommand and
// CloseCommand): the device's scan-key setting dialog.
using System.Collections.ObjectModel;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using static Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// Lists the device's scan keys; choosing one opens its push-scan settings, choosing the workflow button opens the
    /// push-workflow settings.
    /// </summary>
    public class ScanKeySettingDialogViewModel : MvxViewModel
    {
        private readonly IScanKeySettingDialogService service;
        public DeviceContext deviceContext;

        public ScanKeySettingDialogViewModel(IScanKeySettingDialogService service, DeviceContext context)
        {
            this.service = service;
            this.deviceContext = context;
            this.ScanKeySettingDisplayInfoCollection = new ObservableCollection<ScanKeySettingDisplayInfo>(service.GetScanKeySettingDisplayInfoList(context));
            this.PushWorkflowDisplayInfo = service.GetPushWorkflowDisplayInfo(context);
            this.Title = Mvx.Resolve<IDisplayStringService>().GetString("DEV_SCAN_KEY_SETTING_DIALOG_TITLE");
            this.ItemSelectedCommand = new ElravoMvxCommand<ScanKeyType>(
                scanKeyType => Mvx.Resolve<IPushScanSettingDialogService>().Show(this.deviceContext, scanKeyType));
            this.PushWorkflowSelectedCommand = new ElravoMvxCommand(
                () => Mvx.Resolve<IPushWorkflowSettingDialogService>().Show(this.deviceContext), () => this.CanPushWorkflow);
            this.OpenEWSCommand = new ElravoMvxCommand(
                () => Mvx.Resolve<IOpenEWSService>().OpenPushScanPage(this.deviceContext.DeviceInfoCapability));
            this.CloseCommand = new ElravoMvxCommand(() => this.service.Dismiss());
        }

        public string Title { get; }

        public ObservableCollection<ScanKeySettingDisplayInfo> ScanKeySettingDisplayInfoCollection { get; }

        public PushWorkflowDisplayInfo PushWorkflowDisplayInfo { get; }

        /// <summary>The device offers a push workflow when the service gave the workflow button a name.</summary>
        public bool CanPushWorkflow => !string.IsNullOrEmpty(this.PushWorkflowDisplayInfo?.DisplayName);

        /// <summary>LED-panel models are set up through the device's web page: the dialog shows the way there.</summary>
        public bool ShouldShowEWSGuidance => LEDModelService.ShouldShowEWSGuidance(this.deviceContext.DeviceInfoCapability);

        public ElravoMvxCommand<ScanKeyType> ItemSelectedCommand { get; }

        public ElravoMvxCommand PushWorkflowSelectedCommand { get; }

        public ElravoMvxCommand OpenEWSCommand { get; }

        public ElravoMvxCommand CloseCommand { get; }
    }
}
