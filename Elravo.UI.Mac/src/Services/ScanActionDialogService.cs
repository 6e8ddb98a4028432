/*
 * Opens the modal dialog that follows a scan for the chosen action, passing it the scanned data
 * and the current device's saved setting for that action. The listener and action are stored
 * first, so view models given this service can fetch the listener through GetListener while the
 * dialog runs. Local-save and scan-to-app each reuse one static window, restored to its first
 * frame and kept alive on close. Email and cloud dialogs get a new window on every call. An action
 * outside the switch shows no dialog.
 */
using AppKit;
using CoreGraphics;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using System.Linq;

namespace Elravo.UI.Mac.Services
{
    public class ScanActionDialogService : ElravoDialogServiceBase, IScanActionDialogService
    {
        /// <summary>
        /// Overwritten on every Show and read back by whichever dialog's view model calls
        /// GetListener.
        /// </summary>
        private IScanActionDialogListener listener;
        private ScanAction _scanAction;

        public ScanActionDialogService()
        {
        }

        public void Show(IScanActionDialogListener listener, ScanAction scanAction, ScannedData scannedData)
        {
            this.listener = listener;
            _scanAction = scanAction;

            // For an action not listed, nothing is shown, but the listener and action set above
            // stay in place.
            switch (_scanAction)
            {
                case ScanAction.LocalSave:
                    ShowLocalSaveDialog(scannedData);
                    break;
                case ScanAction.ScanToApp:
                    ShowScanToAppDialog(scannedData);
                    break;
                case ScanAction.AttachToEmail:
                    ShowAttachToEmailDialog(scannedData);
                    break;
                case ScanAction.SaveToCloud:
                    ShowScanToCloudDialog(scannedData);
                    break;
                default:
                    break;
            }
        }

        public IScanActionDialogListener GetListener()
        {
            return listener;
        }

        private void ShowLocalSaveDialog(ScannedData scannedData)
        {
            var fileActionSettingContainer = GetFileActionSettingContainer(Common.Descriptor.Application.FileActionSetting.Types.FileActionType.LocalSave);
            var controller = ViewUtil.CreateViewController<ScanSaveDialogViewModel, ScanSaveDialogViewController>();
            controller.ViewModel = new ScanSaveDialogViewModel(this, scannedData, fileActionSettingContainer);

            // The first call creates and remembers the window and its frame. Later calls swap in
            // the new controller and restore that frame.
            if (localSaveDialogSingletonWindow == null)
            {
                ScanSaveDialogController dialogController = new ScanSaveDialogController(controller, controller.ViewModel.Title);
                localSaveDialogSingletonWindow = dialogController.Window;
                localSaveDialogInitialDisplayFrame = localSaveDialogSingletonWindow.Frame;
            }
            else
            {
                localSaveDialogSingletonWindow.ContentViewController = controller;
                localSaveDialogSingletonWindow.SetFrame(localSaveDialogInitialDisplayFrame, false, false);
                localSaveDialogSingletonWindow.IsVisible = true;
            }

            // releasedWhenClosed false keeps the static window usable for the next scan.
            Show(localSaveDialogSingletonWindow, releasedWhenClosed: false);
        }

        private void ShowScanToAppDialog(ScannedData scannedData)
        {
            var fileActionSettingContainer = GetFileActionSettingContainer(Common.Descriptor.Application.FileActionSetting.Types.FileActionType.ScanToApp);
            var controller = ViewUtil.CreateViewController<ScanToAppDialogViewModel, ScanToAppDialogViewController>();
            controller.ViewModel = new ScanToAppDialogViewModel(this, scannedData, fileActionSettingContainer);

            if (scanToAppDialogSingletonWindow == null)
            {
                // The scan-to-app window is also built by ScanSaveDialogController, with the title
                // taken from its own view model.
                ScanSaveDialogController dialogController = new ScanSaveDialogController(controller, controller.ViewModel.Title);
                scanToAppDialogSingletonWindow = dialogController.Window;
                scanToAppDialogInitialDisplayFrame = scanToAppDialogSingletonWindow.Frame;
            }
            else
            {
                scanToAppDialogSingletonWindow.ContentViewController = controller;
                scanToAppDialogSingletonWindow.SetFrame(scanToAppDialogInitialDisplayFrame, false, false);
                scanToAppDialogSingletonWindow.IsVisible = true;
            }
            Show(scanToAppDialogSingletonWindow, releasedWhenClosed: false);
        }
        private void ShowAttachToEmailDialog(ScannedData scannedData)
        {
            // The email dialog looks up its saved setting under SEND_EMAIL.
            var fileActionSettingContainer = GetFileActionSettingContainer(Common.Descriptor.Application.FileActionSetting.Types.FileActionType.SEND_EMAIL);
            var controller = ViewUtil.CreateViewController<ScanToEmailDialogViewModel, ScanToEmailDialogViewController>();
            controller.ViewModel = new ScanToEmailDialogViewModel(this, scannedData, fileActionSettingContainer);

            // No reuse here: a new window is created and released on close each time.
            ScanSaveDialogController dialogController = new ScanSaveDialogController(controller, controller.ViewModel.Title);
            Show(dialogController.Window);
        }

        private void ShowScanToCloudDialog(ScannedData scannedData)
        {
            var fileActionSettingContainer = GetFileActionSettingContainer(Common.Descriptor.Application.FileActionSetting.Types.FileActionType.ScanToCloud);
            var controller = ViewUtil.CreateViewController<ScanToCloudDialogViewModel, ScanToCloudDialogViewController>();
            controller.ViewModel = new ScanToCloudDialogViewModel(this, scannedData, fileActionSettingContainer);

            ScanSaveDialogController dialogController = new ScanSaveDialogController(controller, controller.ViewModel.Title);
            Show(dialogController.Window);
        }

        /// <summary>
        /// Reads the current device's scan action settings. If ScanActionSetting is null, the ?.
        /// gives null and a default container is built. Both paths use ScanMode.Normal.
        /// </summary>
        private FileActionSettingContainer GetFileActionSettingContainer(Common.Descriptor.Application.FileActionSetting.Types.FileActionType fileActionType)
        {
            var fileActionSetting = ApplicationService.Instance.DeviceManager.CurrentDevice.ScanActionSetting?.FileActionSettingsList.FirstOrDefault(e => e.FileActionType == fileActionType);
            FileActionSettingContainer container;
            if (fileActionSetting == null)
            {
                container = FileActionSettingContainer.CreateDefaultScanActionSetting(fileActionType, ScanMode.Normal);
            }
            else
            {
                container = new FileActionSettingContainer(fileActionSetting, ScanMode.Normal);
            }

            return container;
        }

        /// <summary>
        /// Static fields, so the reused windows and frames are shared across all instances of this
        /// service.
        /// </summary>
        private static NSWindow localSaveDialogSingletonWindow;
        private static CGRect localSaveDialogInitialDisplayFrame;

        private static NSWindow scanToAppDialogSingletonWindow;
        private static CGRect scanToAppDialogInitialDisplayFrame;
    }
}
