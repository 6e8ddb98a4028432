/*
 * Lets a scanning worker thread pause for a user decision or for an error dialog to be
 * acknowledged. Wait and ShowError each queue a dialog on the WPF dispatcher with BeginInvoke,
 * then block the calling thread on an AutoResetEvent that the UI thread sets once the dialog is
 * finished. Wait returns the button choice through a shared field, and ShowError always returns
 * true. Both must be called off the UI thread, because blocking the dispatcher would keep the
 * queued dialog from ever running.
 */
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Functions.WF;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views.CommonMessageModalDialog;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Input;
namespace Elravo.UI.Wpf.Services
{
    internal class ScanJobOperationWaitingService :
        IScanJobOperationWaiting
    {
        /// <summary>
        /// Resolved from the MvvmCross container when the instance is constructed, so these
        /// services must already be registered.
        /// </summary>
        private IDisplayStringService displayStringService =
            Mvx.Resolve<IDisplayStringService>();
        private ErrorDialogManager errorDialogManager = new ErrorDialogManager();
        private IErrorMessageService errorMessageService =
            Mvx.Resolve<IErrorMessageService>();

        /// <summary>
        /// There is one event per kind of dialog. AutoResetEvent releases a single waiter and then
        /// resets, so each call waits for the Set from its own dialog.
        /// </summary>
        private readonly AutoResetEvent UIReturn = new AutoResetEvent(false);
        private readonly AutoResetEvent ErrorUIReturn = new AutoResetEvent(false);

        /// <summary>
        /// Written on the UI thread by a button command and read by the waiting thread after
        /// WaitOne returns.
        /// </summary>
        private bool UIReturnResult;

        public bool Wait(int page)
        {
            try
            {
                Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                {
                    CommonMessageModalDialog dialog = new CommonMessageModalDialog();
                    dialog.Owner = Application.Current.MainWindow;
                    dialog.Title = displayStringService.GetString("SCN_SCANNING_WINDOWTITLE");
                    dialog.MessageText.Text = displayStringService.GetString("SCN_2IN1_SCANNING_MESSAGE");
                    dialog.Button1.Content = displayStringService.GetString("CPY_CONTINUE_FUNCTION");
                    // Continue records true and closes the dialog. Closing it any other way leaves
                    // UIReturnResult at its last value, which is false before any choice.
                    dialog.Button1.Command = new ContinueCommand(o =>
                    {
                        UIReturnResult = true;
                        dialog.Close();
                    });
                    dialog.Button2.Content = displayStringService.GetString("APP_FINISH_FUNCTION");
                    dialog.Button2.Command = new FinishCommand(o =>
                    {
                        UIReturnResult = false;
                        dialog.Close();
                    });
                    dialog.ShowDialog();
                    // ShowDialog returns only after the dialog closes, so the waiting thread is
                    // released after the result is recorded.
                    UIReturn.Set();
                }));
            }
            catch (Exception)
            {
            }
            UIReturn.WaitOne();
            return UIReturnResult;
        }

        public bool ShowError(
            ElravoCoreErrorCode elravoCoreErrorCode,
            DeviceInfoCapability deviceInfo)
        {
            try
            {
                Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                {
                    errorDialogManager.ShowError(
                        errorMessageService.GetScanErrorInfo(elravoCoreErrorCode, deviceInfo),
                        () =>
                        {
                            ErrorUIReturn.Set();
                        });
                }));
            }
            catch (Exception)
            {
            }
            // Released by the error dialog's completion callback.
            ErrorUIReturn.WaitOne();
            return true;
        }

        private class ContinueCommand : ICommand
        {
            private readonly Action<object> action;

            public ContinueCommand(Action<object> _action)
            {
                action = _action;
            }

            /// <summary>
            /// Subscriptions are ignored because CanExecute never changes from true, so there is
            /// nothing to notify.
            /// </summary>
            public event EventHandler CanExecuteChanged
            {
                add { }
                remove { }
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                // The command passes itself to the action, not parameter.
                action?.Invoke(this);
            }
        }

        private class FinishCommand : ICommand
        {
            private readonly Action<object> action;

            public FinishCommand(Action<object> _action)
            {
                action = _action;
            }

            public event EventHandler CanExecuteChanged
            {
                add { }
                remove { }
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                action?.Invoke(this);
            }
        }
    }
}
