/*
 * Shows dialogs on the main thread during a scan job and blocks the calling thread until the UI
 * side has answered, using two AutoResetEvents. ShowError shows a scan error through
 * ErrorDialogManager and waits until the dialog's completion callback signals ErrorUIReturn. Wait
 * closes this service's current dialog, shows a Continue/Finish message dialog and signals
 * UIReturn once Show returns. It then returns UIReturnResult, which ContinueCommand sets to true
 * and FinishCommand sets to false. DialogAlive records whether this service's dialog is open, so
 * Dismiss closes it at most once per Show.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using AppKit;
using CoreGraphics;
using Foundation;

using MvvmCross;

using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.WF;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.ViewModel;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.CommonMessageModalDialog;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Services
{
    public class ScanJobOperationWaitingService : ElravoDialogServiceBase, IScanJobOperationWaiting
    {
        /// <summary>
        /// UIReturn is set only by Wait's main-thread block, and ErrorUIReturn only by the error
        /// dialog callback. Each Set releases a single WaitOne and then resets automatically.
        /// </summary>
        private readonly AutoResetEvent UIReturn = new AutoResetEvent(false);
        private readonly AutoResetEvent ErrorUIReturn = new AutoResetEvent(false);


        /// <summary>
        /// Written by the dialog commands on the main thread and read by Wait on the calling thread
        /// after UIReturn is signalled.
        /// </summary>
        private bool UIReturnResult;
        private ProgressDialogController windowController;

        public Action ContinueCommand { get; set; }
        public Action FinishCommand { get; set; }

        public bool DialogAlive { get; set; }

        private ErrorDialogManager errorDialogManager = new ErrorDialogManager();
        /// <summary>
        /// Both services are resolved when this object is constructed, so they must already be
        /// registered by then.
        /// </summary>
        private IErrorMessageService errorMessageSerivce = Mvx.IoCProvider.Resolve<IErrorMessageService>();
        private IDisplayStringService displayStringService = Mvx.IoCProvider.Resolve<IDisplayStringService>();
        public bool ShowError(ElravoCoreErrorCode elravoCoreErrorCode, DeviceInfoCapability deviceInfo)
        {
            try
            {
                // If marshalling to the main thread throws, the method returns true at once
                // instead of blocking on ErrorUIReturn.
                InvokeOnMainThread(() =>
                {
                    // エラー画面表示
                    errorDialogManager.ShowError(errorMessageSerivce.GetScanErrorInfo(elravoCoreErrorCode, deviceInfo), () =>
                    {
                        ErrorUIReturn.Set();
                    });
                }, true);
            }
            catch (Exception)
            {
                // すでにWindowが破棄されているなどDismissの不整合が起きた場合は何もしない
                return true;
            }
            // Unless showing the error dialog failed, returns only after the error dialog's
            // completion callback has signalled. The result is always true.
            ErrorUIReturn.WaitOne();
            return true;
        }

        /// <summary>
        /// プログレスウィンドウ表示
        /// </summary>
        /// <param name="windowTitle"></param>
        /// <param name="message"></param>
        private void Show(string windowTitle, string message)
        {
            // The commands are replaced on every Show, so they always record the choice for, and
            // dismiss, the dialog created in that call.
            ContinueCommand = () =>
            {
                UIReturnResult = true;
                Dismiss();
            };
            FinishCommand = () =>
            {
                UIReturnResult = false;
                Dismiss();
            };
            var dialog = ViewUtil.CreateViewController<CommonMessageModalDialogViewModel, CommonMessageModalDialogController>();
            dialog.ViewModel = new CommonMessageModalDialogViewModel(this)
            {
                Message = message,
                SubMessage = "",
                LeftButtonTitle = displayStringService.GetString("CPY_CONTINUE_FUNCTION"),
                RightButtonTitle = displayStringService.GetString("APP_FINISH_FUNCTION")
            };
            windowController = new ProgressDialogController(dialog, windowTitle);
            // DialogAlive is set before the window is shown, so a command that runs while the
            // dialog is up passes the guard in Dismiss.
            DialogAlive = true;
            Show(windowController.Window, true);

        }

        public bool Wait(int page)
        {
            try
            {
                // The dialog work is queued to a pool thread and from there to the main thread,
                // while this thread blocks on UIReturn until that block has run.
                Task.Run(() =>
                {
                    // Mainスレッドからの呼び出し
                    InvokeOnMainThread(() =>
                    {
                        // 表示中の画面を破棄
                        Dismiss();
                        // プログレス画面表示
                        Show(displayStringService.GetString("SCN_SCAN_WINDOWTITLE"), displayStringService.GetString("SCN_2IN1_SCANNING_MESSAGE"));
                        UIReturn.Set();
                    }, true);
                });
            }
            catch (Exception ex)
            {
                // The log write is waited on synchronously before falling through to the UIReturn
                // wait.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.SystemError, "ScanJobOperationWaitingService Error").Wait();
            }
            // 画面が更新されるのを待つ
            UIReturn.WaitOne();
            return UIReturnResult;
        }
        public override void Dismiss()
        {
            // Wait calls Dismiss before every Show, and each command calls it again. The guard
            // makes the extra calls do nothing once the dialog is closed.
            if (DialogAlive)
            {
                base.Dismiss();
                DialogAlive = false;
            }
        }
    }
}
