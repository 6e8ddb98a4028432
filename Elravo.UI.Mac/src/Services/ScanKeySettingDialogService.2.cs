/*
 * Shows the scan key settings dialog for a device once a push scan server is found installed,
 * supported and running; if a check fails, the matching error dialog is shown instead. A static
 * field holds one window shared by all instances. The first Show creates it and records its frame,
 * and later calls swap in a fresh view controller, restore that frame and show it again. Each
 * modal run gets a new delegate that raises OnSettingFinished before the modal session stops.
 */
using AppKit;
using CoreGraphics;
using Elravo.Common.Descriptor.Application;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services.PushScan;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using System;
using System.Collections.Generic;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;

namespace Elravo.UI.Mac.Services
{
    public class ScanKeySettingDialogService : IScanKeySettingDialogService
    {
        #region Nested Types

        /// <summary>
        /// Delegate for the shared window that raises the service's settings-finished handler as
        /// the window is about to close, before the base delegate stops the modal session and
        /// re-raises the other windows.
        /// </summary>
        public class ScanKeySettingDialogDelegate : ElravoModalDialogDelegate
        {
            public ScanKeySettingDialogDelegate(NSWindow window)
                : base(window)
            {
            }

            /// <summary>
            /// Stores the handler value passed in, so handlers added to the service's event after
            /// this call are not raised.
            /// </summary>
            public void SetOnSettingFinishedEventHandler(EventHandler eventHandler)
            {
                this.OnSettingFinished = eventHandler;
            }

            public override void WillClose(Foundation.NSNotification notification)
            {
                if (this.OnSettingFinished != null)
                {
                    this.OnSettingFinished(this, new EventArgs());
                }

                base.WillClose(notification);
            }

            private event EventHandler OnSettingFinished;
        }

        #endregion Nested Types

        #region Fields

        /// <summary>
        /// Static, so every service instance shares one dialog window and reuses it across shows.
        /// </summary>
        private static NSWindow singletonWindow;
        /// <summary>
        /// Frame of the window when first created, reapplied on each later show so a moved or
        /// resized dialog reopens where it first appeared.
        /// </summary>
        private static CGRect initialDisplayFrame;
        /// <summary>
        /// Filled once in the constructor. GetScanKeySettingDisplayInfoList returns this same list
        /// object, so a change made by one caller is seen by later callers.
        /// </summary>
        private readonly List<ScanKeySettingDisplayInfo> _scanKeySettingDisplayInfoList;

        public event EventHandler OnSettingFinished;

        #endregion Fields

        #region Constructors

        public ScanKeySettingDialogService()
        {
            var list = new List<ScanKeySettingDisplayInfo>();
            // The four entries cover file storage, OCR, image and email, and each uses the same
            // image name for its normal and pressed icons.
            list.Add(new ScanKeySettingDisplayInfo()
            {
                DisplayName = Strings.DEV_SCAN_KEY_SETTING_DIALOG_FILE_FUNCTION,
                NormalIconPath = "scan_pc",
                PressedIconPath = "scan_pc",
                ScanKeyType = PushScanSettingInfo.Types.ScanKeyType.FileStorage
            });
            list.Add(new ScanKeySettingDisplayInfo()
            {
                DisplayName = Strings.DEV_SCAN_KEY_SETTING_DIALOG_OCR_FUNCTION,
                NormalIconPath = "PushScan_OCR",
                PressedIconPath = "PushScan_OCR",
                ScanKeyType = PushScanSettingInfo.Types.ScanKeyType.Ocr
            });
            list.Add(new ScanKeySettingDisplayInfo()
            {
                DisplayName = Strings.DEV_SCAN_KEY_SETTING_DIALOG_IMAGE_FUNCTION,
                NormalIconPath = "PushScan_Image",
                PressedIconPath = "PushScan_Image",
                ScanKeyType = PushScanSettingInfo.Types.ScanKeyType.Image
            });
            list.Add(new ScanKeySettingDisplayInfo()
            {
                DisplayName = Strings.DEV_SCAN_KEY_SETTING_DIALOG_EMAIL_FUNCTION,
                NormalIconPath = "scan_mail",
                PressedIconPath = "scan_mail",
                ScanKeyType = PushScanSettingInfo.Types.ScanKeyType.Email
            });
            this._scanKeySettingDisplayInfoList = list;
        }

        #endregion Constructors

        #region Methods

        public List<ScanKeySettingDisplayInfo> GetScanKeySettingDisplayInfoList()
        {
            return this._scanKeySettingDisplayInfoList;
        }

        public void Show(DeviceContext context)
        {
            // The same null server type is passed to all three server checks.
            CheckPushScanServerService.ServerType? serverType = null;
            // PUSHスキャンサーバがインストールされていない
            if (!CheckPushScanServerService.IsInstalled(serverType) || !CheckPushScanServerService.IsSupported(serverType))
            {
                var errorDialogManager = new ErrorDialogManager();
                var errorInfo = new ErrorMessageService().GetPushScanServerError(Core.ValueObjects.PushScanError.ServerNotInstalled);
                errorDialogManager.ShowError(errorInfo, null);
                return;
            }

            // Checked only after the installed and supported checks pass, so a missing server
            // reports ServerNotInstalled and not NotRunningServer.
            if (!CheckPushScanServerService.IsRunning(serverType))
            {
                var errorDialogManager = new ErrorDialogManager();
                var errorInfo = new ErrorMessageService().GetPushScanServerError(Core.ValueObjects.PushScanError.NotRunningServer);
                errorDialogManager.ShowError(errorInfo, null);
                return;
            }

            // A new view model is built for the given context on every call, whether the window is
            // new or reused.
            var vcc = ViewUtil.CreateViewController(new ScanKeySettingDialogViewModel(this, context));
            var scanKeySettingDialogViewController = vcc as ScanKeySettingDialogViewController;

            if (singletonWindow == null)
            {
                var windowController = new ScanKeySettingDialogController(scanKeySettingDialogViewController, scanKeySettingDialogViewController.ViewModel.Title);
                singletonWindow = windowController.Window;
                initialDisplayFrame = singletonWindow.Frame;
            }
            else
            {
                // On reuse the new view controller replaces the previous content, and the title is
                // refreshed from its view model.
                singletonWindow.ContentViewController = scanKeySettingDialogViewController;
                singletonWindow.Title = scanKeySettingDialogViewController.ViewModel.Title;
                singletonWindow.SetFrame(initialDisplayFrame, false, false);
                singletonWindow.IsVisible = true;
            }

            this.Show();
        }

        private void Show()
        {
            if (singletonWindow == null)
            {
                return;
            }

            // A new delegate is created for each show so it carries the OnSettingFinished handlers
            // subscribed at this moment.
            var modalDelegate = new ScanKeySettingDialogDelegate(singletonWindow);
            modalDelegate.SetOnSettingFinishedEventHandler(this.OnSettingFinished);
            singletonWindow.Delegate = modalDelegate;

            // Kept false because the same static window is reopened on later shows after it has
            // been closed.
            singletonWindow.ReleasedWhenClosed = false;
            // Blocks until the delegate stops the modal session when the window closes.
            NSApplication.SharedApplication.RunModalForWindow(singletonWindow);
        }

        public void Dismiss()
        {
            if (singletonWindow != null)
            {
                // Closing leaves the window in singletonWindow for reuse; the delegate's close
                // handling raises OnSettingFinished and stops the modal run.
                singletonWindow.Close();
            }
        }

        #endregion
    }
}
