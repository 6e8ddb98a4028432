/*
 * Opens the scan detail setting dialog as a blocking modal window for a device, scan capability
 * and workflow mode, and exposes the listener to the dialog's view model through GetListener.
 */
using AppKit;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Services
{
    public class ScanDetailSettingDialogService : ElravoDialogServiceBase, IScanDetailSettingDialogService
    {
        /// <summary>
        /// Set at the start of each Show call and kept after the dialog closes.
        /// </summary>
        private IScanDetailSettingDialogListener listener;

        public ScanDetailSettingDialogService()
            : base()
        {
        }

        public IScanDetailSettingDialogListener GetListener()
        {
            return listener;
        }

        /// <summary>
        /// The listener is stored before the blocking modal run so the view model, which is given
        /// this service, can reach it through GetListener while the dialog is open.
        /// </summary>
        public void Show(IScanDetailSettingDialogListener listener, DeviceInfoCapability devInfo, Common.Descriptor.BaseFunc.ScanCapability scanCapability, WorkflowMode mode)
        {
            this.listener = listener;

            var controller = ViewUtil.CreateViewController<ScanDetailSettingDialogViewModel, ScanDetailSettingDialogViewController>();
            controller.ViewModel = new ScanDetailSettingDialogViewModel(this, devInfo, scanCapability, mode);


            // The window comes from WorkflowGuidanceDaialogController with the WFL_SCAN_SETTING
            // title. A new one is created on each call.
            WorkflowGuidanceDaialogController dialogController = new WorkflowGuidanceDaialogController(controller, Elravo.UI.Resources.PCL.OEM.Strings.Resources.WFL_SCAN_SETTING);
            NSWindow window = dialogController.Window;
            // Blocks until the dialog closes. The window is released on close because
            // releasedWhenClosed keeps its default of true.
            Show(window);
        }
    }
}
