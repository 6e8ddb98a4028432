/*
 * Opens the dialog that follows a scan, chosen by the ScanAction: local save, scan to app, or scan
 * to email. Each dialog gets a view model built from this service, the scanned data, and the
 * current device's file action setting for that action, or a default setting when none is stored.
 * The save and scan-to-app dialogs each reuse a window held in static fields across all instances,
 * while the email dialog gets a new window every time.
 */
using System.Linq;
using Elravo.Common.Descriptor.Application.FileActionSetting.Types;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Utils;
using AppKit;
using CoreGraphics;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Scan action dialog service.
    /// </summary>
    public class ScanActionDialogService : ElravoDialogServiceBase, IScanActionDialogService
    {
        /// <summary>
        /// The listener.
        /// </summary>
        private IScanActionDialogListener listener;

        /// <summary>The scan action.</summary>
        private ScanAction _scanAction;

        /// <summary>
        /// Filled by the first local save dialog; later ones swap in new content and return the
        /// window to this saved frame.
        /// </summary>
        private static NSWindow localSaveDialogSingletonWindow = null;
        private static CGRect localSaveDialogInitialDisplayFrame;

        /// <summary>
        /// Kept apart from the local save window, so each of the two dialogs restores its own
        /// initial frame.
        /// </summary>
        private static NSWindow scanToAppDialogSingletonWindow = null;
        private static CGRect scanToAppDialogInitialDisplayFrame;

        public ScanActionDialogService()
        {
        }

        /// <summary>Show the specified listener, scanAction and scandData.</summary>
        public void Show(IScanActionDialogListener listener, ScanAction scanAction, ScannedData scannedData)
        {
            this.listener = listener;
            this._scanAction = scanAction;

            // Any value other than these three cases shows nothing, though the listener and the
            // action are still stored.
            switch (this._scanAction)
            {
                case ScanAction.LOCAL_SAVE:

                    this.ShowLocalSaveDialog(scannedData);

                    break;
                case ScanAction.SCAN_TO_APP:

                    this.ShowScanToAppDialog(scannedData);

                    break;

                case ScanAction.SCAN_TO_EMAIL_MAX:

                    this.ShowAttachToEmailDialog(scannedData);

                    break;
            }
        }

        public IScanActionDialogListener GetListener()
        {
            return this.listener;
        }

        private void ShowLocalSaveDialog(ScannedData scannedData)
        {
            var setting = this.GetFileActionSettingContainer(FileActionType.LOCALSAVE);

            var scanSaveDialogController = ViewUtil.CreateViewController<ScanSaveDialogViewModel, ScanSaveDialogViewController>();

            scanSaveDialogController.ViewModel = new ScanSaveDialogViewModel(this, scannedData, setting);

            // On first use the window is created and its frame captured. On later uses the new
            // controller replaces the old content, the frame is reset, and the window is shown
            // again.
            if ( null == localSaveDialogSingletonWindow )
            {
                var controller = new ScanSaveDialogController(scanSaveDialogController, scanSaveDialogController.ViewModel.Title);
                localSaveDialogSingletonWindow = controller.Window;
                localSaveDialogInitialDisplayFrame = localSaveDialogSingletonWindow.Frame;
            }
            else
            {
                localSaveDialogSingletonWindow.ContentViewController = scanSaveDialogController;
                localSaveDialogSingletonWindow.SetFrame(localSaveDialogInitialDisplayFrame, false, false);
                localSaveDialogSingletonWindow.IsVisible = true;
            }

            this.Show(localSaveDialogSingletonWindow, false);
        }

        private void ShowScanToAppDialog(ScannedData scannedData)
        {
            var setting = this.GetFileActionSettingContainer(FileActionType.SCANTOAPP);

            var scanToAppDialog = ViewUtil.CreateViewController<ScanToAppDialogViewModel, ScanToAppDialogViewController>();

            scanToAppDialog.ViewModel = new ScanToAppDialogViewModel(this, scannedData, setting);

            if ( null == scanToAppDialogSingletonWindow )
            {
                // The scan-to-app content is also hosted in a ScanSaveDialogController, but it
                // gets its own window.
                var controller = new ScanSaveDialogController(scanToAppDialog, scanToAppDialog.ViewModel.Title);
                scanToAppDialogSingletonWindow  = controller.Window;
                scanToAppDialogInitialDisplayFrame = scanToAppDialogSingletonWindow.Frame;
            }
            else
            {
                scanToAppDialogSingletonWindow.ContentViewController = scanToAppDialog;
                scanToAppDialogSingletonWindow.SetFrame(scanToAppDialogInitialDisplayFrame, false, false);
                scanToAppDialogSingletonWindow.IsVisible = true;
            }


            this.Show(scanToAppDialogSingletonWindow, false);
        }

        private void ShowAttachToEmailDialog(ScannedData scannedData)
        {
            var setting = this.GetFileActionSettingContainer(FileActionType.SCANTOEMAIL);


            var scanToEmailDialog = ViewUtil.CreateViewController<ScanToEmailDialogViewModel, ScanToEmailDialogViewController>();

            scanToEmailDialog.ViewModel = new ScanToEmailDialogViewModel(this, scannedData, setting);

            // A new window is built on each call, and this is the only one of the three dialogs
            // shown with true as the second argument to Show.
            var controller = new ScanSaveDialogController(scanToEmailDialog, scanToEmailDialog.ViewModel.Title);

            this.Show(controller.Window, true);
        }

        private FileActionSettingContainer GetFileActionSettingContainer(FileActionType fileActionType)
        {
            // Each null-conditional step gives null if the device has no scan action setting or no
            // settings list, and FirstOrDefault gives null when no entry has the requested type.
            var result = ApplicationService.Instance.DeviceManager.CurrentDevice.ScanActionSetting?.FileActionSettingsList?.FirstOrDefault((e) => {return e.FileActionType == fileActionType;});

            // A null result falls back to the default setting for that action type; an entry that
            // was found is wrapped in a new container.
            return (result == null) ? FileActionSettingContainer.CreateDefaultScanActionSetting(fileActionType) : new FileActionSettingContainer(result);
        }
    }
}
