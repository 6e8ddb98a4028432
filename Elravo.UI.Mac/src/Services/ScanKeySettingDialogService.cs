/*
 * Shows the scan-key settings dialog in one NSWindow that is shared through static fields and
 * reused on each call. The same class builds the scan-key and push-workflow entries the dialog
 * displays, based on device capabilities. The first Show creates the window through
 * ScanKeySettingDialogController and records its frame. Later calls swap in a new content
 * controller and title, then restore that frame. The private Show installs a delegate that raises
 * OnSettingFinished when the window closes, then runs the window modally. Dismiss closes the
 * window, which also goes through that delegate.
 */
using System;
using System.Collections.Generic;
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using static Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Services
{
    public class ScanKeySettingDialogService : IScanKeySettingDialogService
    {
        /// <summary>
        /// Static, so every instance of the service shares one window. ReleasedWhenClosed is false,
        /// so the window object stays usable after Close and can be shown again.
        /// </summary>
        private static NSWindow singletonWindow;
        /// <summary>
        /// Captured only when the window is first created, so each later Show puts the window back
        /// at its original position and size, even after the user has moved or resized it.
        /// </summary>
        private static CGRect initialDisplayFrame;
        /// <summary>
        /// Forwards the window's WillClose to a single handler before the base close handling runs.
        /// </summary>
        public class ScanKeySettingDialogDelegate : ElravoModalDialogDelegate
        {
            public ScanKeySettingDialogDelegate(NSWindow window) : base(window)
            {
            }

            private event EventHandler OnSettingFinished;

            public void SetOnSettingFinishedEventHandler(EventHandler eventHandler)
            {
                // Replaces any earlier handler instead of adding to it.
                OnSettingFinished = eventHandler;
            }

            /// <summary>
            /// Runs on every close path, including Dismiss, so OnSettingFinished fires however the
            /// dialog ends.
            /// </summary>
            public override void WillClose(NSNotification notification)
            {
                OnSettingFinished?.Invoke(this, new EventArgs());
                base.WillClose(notification);
            }
        }

        /// <summary>
        /// The delegate receives the handler value as it stands when Show runs, because delegates
        /// are immutable. Handlers subscribed after Show do not reach the already-installed window
        /// delegate.
        /// </summary>
        public event EventHandler OnSettingFinished;

        /// <summary>
        /// ダイアログ表示
        /// </summary>
        /// <param name="context">接続中の機器情報</param>
        public void Show(DeviceContext context)
        {
            var viewModel = new ScanKeySettingDialogViewModel(this, context);
            // The created controller must be a ScanKeySettingDialogViewController, because its
            // ViewModel.Title is read right below.
            var controller =  ViewUtil.CreateViewController<ScanKeySettingDialogViewModel>(viewModel) as ScanKeySettingDialogViewController;
            if (singletonWindow is null)
            {
                var dc = new ScanKeySettingDialogController(controller, controller.ViewModel.Title);
                singletonWindow = dc.Window;
                initialDisplayFrame = singletonWindow.Frame;
            }
            else
            {
                // Reuse path: the hidden window gets the new controller and title, and is made
                // visible again before the modal run.
                singletonWindow.ContentViewController = controller;
                singletonWindow.Title = controller.ViewModel.Title;
                singletonWindow.SetFrame(initialDisplayFrame, false, false);
                singletonWindow.IsVisible = true;
            }
            Show();
        }

        private void Show()
        {
            if (singletonWindow is null)
            {
                return;
            }
            // A fresh delegate is built on every Show, so it captures the current
            // OnSettingFinished handlers.
            var d = new ScanKeySettingDialogDelegate(singletonWindow);
            d.SetOnSettingFinishedEventHandler(OnSettingFinished);
            singletonWindow.Delegate = d;
            singletonWindow.ReleasedWhenClosed = false;
            // RunModalForWindow runs an AppKit modal loop on this call and returns only when that
            // modal session is stopped.
            NSApplication.SharedApplication.RunModalForWindow(singletonWindow);
        }

        /// <summary>
        /// ダイアログ廃棄
        /// </summary>
        public void Dismiss()
        {
            if (singletonWindow != null)
            {
                singletonWindow.Close();
            }
        }

        /// <summary>
        /// GetScanKeySettingDisplayInfoList
        /// </summary>
        /// <returns>ScanKeySettingDisplayInfo</returns>
        public List<ScanKeySettingDisplayInfo> GetScanKeySettingDisplayInfoList(DeviceContext context)
        {
            return CreateScanKeySettingDisplayInfoList(context);
        }

        /// <summary>
        /// Entries are added in a fixed order: FILE, OCR, IMAGE, EMAIL, each only if the device
        /// lists that push scan. For example, {FILE} yields one PC entry, and {FILE, EMAIL} yields
        /// a file entry followed by an email entry.
        /// </summary>
        private List<ScanKeySettingDisplayInfo> CreateScanKeySettingDisplayInfoList(DeviceContext context)
        {
            var ret = new List<ScanKeySettingDisplayInfo>();
            var currentSupportPushScans = context.ScanCapability.SupportPushScansList;
            if (currentSupportPushScans.Contains(ScanSupportPushScan.PUSH_SCAN_FILE))
            {
                // When FILE is the device's only push scan, it is labelled as the PC function with
                // the pushscan_pc icon. Otherwise it is labelled as the file function with the
                // scan_pc icon.
                if (context.ScanCapability.SupportPushScansList.Count== 1)
                {
                    ret.Add(new ScanKeySettingDisplayInfo()
                    {
                        DisplayName = Strings.DEV_SCAN_KEY_SETTING_DIALOG_PC_FUNCTION,
                        NormalIconPath = "pushscan_pc",
                        PressedIconPath = "pushscan_pc",
                        ScanKeyType = ScanKeyType.FILE
                    });
                }
                else
                {
                    ret.Add(new ScanKeySettingDisplayInfo()
                    {
                        DisplayName = Strings.DEV_SCAN_KEY_SETTING_DIALOG_FILE_FUNCTION,
                        NormalIconPath = "scan_pc",
                        PressedIconPath = "scan_pc",
                        ScanKeyType = ScanKeyType.FILE
                    });
                }
            }
            if (currentSupportPushScans.Contains(ScanSupportPushScan.PUSH_SCAN_OCR))
            {
                ret.Add(new ScanKeySettingDisplayInfo()
                {
                    DisplayName = Strings.DEV_SCAN_KEY_SETTING_DIALOG_OCR_FUNCTION,
                    NormalIconPath = "PushScan_OCR",
                    PressedIconPath = "PushScan_OCR",
                    ScanKeyType = ScanKeyType.OCR
                });
            }
            if (currentSupportPushScans.Contains(ScanSupportPushScan.PUSH_SCAN_IMAGE))
            {
                ret.Add(new ScanKeySettingDisplayInfo()
                {
                    DisplayName = Strings.DEV_SCAN_KEY_SETTING_DIALOG_IMAGE_FUNCTION,
                    NormalIconPath = "PushScan_Image",
                    PressedIconPath = "PushScan_Image",
                    ScanKeyType = ScanKeyType.IMAGE
                });
            }
            if (currentSupportPushScans.Contains(ScanSupportPushScan.PUSH_SCAN_EMAIL))
            {
                ret.Add(new ScanKeySettingDisplayInfo()
                {
                    DisplayName = Strings.DEV_SCAN_KEY_SETTING_DIALOG_EMAIL_FUNCTION,
                    NormalIconPath = "scan_mail",
                    PressedIconPath = "scan_mail",
                    ScanKeyType = ScanKeyType.EMAIL
                });
            }
            return ret;

        }

        /// <summary>
        /// Never returns null. Without FUNC_FILE_PATH support the result is a default-constructed
        /// PushWorkflowDisplayInfo with none of these properties set.
        /// </summary>
        public PushWorkflowDisplayInfo GetPushWorkflowDisplayInfo(DeviceContext context)
        {
            var ret = new PushWorkflowDisplayInfo();
            var supportedFunc = context.DeviceInfoCapability.SupportedFunctionsList;
            if (supportedFunc.Contains(DeviceInfoCapability.Types.SupportFunction.FUNC_FILE_PATH))
            {
                var displayIconService = Mvx.IoCProvider.Resolve<IDisplayIconService>();
                ret = new PushWorkflowDisplayInfo()
                {
                    DisplayName = Strings.DEV_SCAN_KEY_SETTING_DIALOG_WORKFLOW_FUNCTION,
                    NormalIconPath = "pushworkflow",
                    PressedIconPath = "pushworkflow",
                };
            }
            return ret;
        }
    }
}
