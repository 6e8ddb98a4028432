/*
 * Backs a dialog that announces the push-function setup, and picks its message by whether button
 * registration is under way. Before accepting, OK may check that a USB device can be reached. If
 * it can't, OK shows an error and leaves the dialog open. OK and Cancel each record Result and
 * then close the dialog through the injected service. The view can call CanClose before closing.
 * Unless OK has already succeeded, the cancel check chosen at construction brings up the
 * cancel-confirmation dialog, and CanClose returns that dialog's answer.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.BaseFunc;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ValueObjects;
using System;

namespace Elravo.UI.Core.ViewModels.PushFunctionSetting
{
    public class PushFunctionSettingAnnounceDialogViewModel : MvxViewModel
    {
        private IPushFunctionSettingAnnounceDialogService service;
        private DeviceContext context;
        private bool isButtonRegistration;
        private bool needCancelCheck;
        private string title;
        private string message;

        /// <summary>
        /// True only while Result is false and the constructor asked for a cancel check. Once OK
        /// has set Result, closing needs no confirmation.
        /// </summary>
        private bool NeedCloseCheck
        {
            get
            {
                if (this.Result)
                {
                    return false;
                }
                return this.needCancelCheck;
            }
        }
        public bool Result { get; private set; }
        public string Title
        {
            get { return title; }
            set
            {
                if (title != value)
                {
                    title = value;
                    RaisePropertyChanged(() => Title);
                }
            }
        }
        public string Message
        {
            get { return message; }
            set
            {
                if (message != value)
                {
                    message = value;
                    RaisePropertyChanged(() => Message);
                }
            }
        }

        ElravoMvxCommand okCommand;
        public ElravoMvxCommand OkCommand
        {
            get
            {
                return this.okCommand ?? (this.okCommand = new ElravoMvxCommand(async () =>
                {
                    // The reachability check runs only for USB connections that are not part of
                    // button registration. For example, a USB device during push setting is
                    // checked, while a device on any other interface goes straight to setting
                    // Result to true.
                    if ((this.context.DeviceInfoCapability.ConnectionInfo.Interface == ConnectionType.USB)
                    && (!this.isButtonRegistration))
                    {
                        var activeIfDevice = ScanFunction.GetScanCapability(this.context.DeviceInfoCapability);
                        // A null first item from the scan capability means the device can't be
                        // reached. The error dialog is shown and the method returns before Result
                        // is set or the dialog is dismissed, so the announce dialog stays open.
                        if ((await activeIfDevice).Item1 == null)
                        {
                            var errorMsg = ScanError.USBDeviceUnreachable;
                            var errInfo = Mvx.Resolve<IErrorMessageService>().GetErrorInfo(errorMsg);

                            ErrorDialogManager errorDialogFunc = new ErrorDialogManager();
                            errorDialogFunc.ShowError(errInfo, null);
                            return;
                        }
                    }
                    // Result is set before Dismiss, so a later CanClose sees NeedCloseCheck as
                    // false and skips the confirmation.
                    this.Result = true;
                    this.service.Dismiss();
                }));
            }
        }

        ElravoMvxCommand cancelCommand;
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                return this.cancelCommand ?? (this.cancelCommand = new ElravoMvxCommand(
                    () =>
                    {
                        // Cancel leaves Result false, so if a cancel check was requested, CanClose
                        // will still ask for confirmation.
                        this.Result = false;
                        this.service.Dismiss();
                    }
                    ));
            }
        }
        /// <summary>
        /// Returns true at once when no check is needed. Otherwise it shows the cancel-confirmation
        /// dialog and returns that dialog's yes/no answer.
        /// </summary>
        public bool CanClose()
        {
            if (!this.NeedCloseCheck)
            {
                return true;
            }
            return Mvx.Resolve<IPushFunctionSettingCancelDialogService>().Show();
        }

        public PushFunctionSettingAnnounceDialogViewModel(
            IPushFunctionSettingAnnounceDialogService service,
            DeviceContext context,
            bool needCancelCheck,
            bool isButtonRegistration)
        {
            this.service = service;
            this.context = context;
            this.needCancelCheck = needCancelCheck;
            this.isButtonRegistration = isButtonRegistration;

            // Both branches use the same title string; only the message changes with
            // isButtonRegistration.
            var displayStringService = Mvx.Resolve<IDisplayStringService>();
            if (isButtonRegistration)
            {
                this.Title = displayStringService.GetString("INF_NEED_PUSH_SETTING_TITLE");
                this.Message = displayStringService.GetString("BTNREG_SETUP_MESSAGE");
            }
            else
            {
                this.Title = displayStringService.GetString("INF_NEED_PUSH_SETTING_TITLE");
                this.Message = displayStringService.GetString("INF_NEED_PUSH_SETTING_MESSAGE");
            }
        }
    }
}
