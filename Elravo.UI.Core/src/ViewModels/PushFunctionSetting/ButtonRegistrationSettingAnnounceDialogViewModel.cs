/*
 * View model for the button-registration announce dialog. OK and Cancel both record Result and
 * dismiss through the dialog service, so Result shows which one closed it. For USB devices, OK
 * first checks that scan capability can be read. If it cannot, OK shows an unreachable-device
 * error and leaves the dialog open.
 */
using MvvmCross; 
using MvvmCross.ViewModels;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ValueObjects;
using System;

namespace Elravo.UI.Core.ViewModels.PushFunctionSetting
{
    public class ButtonRegistrationSettingAnnounceDialogViewModel : MvxViewModel
    {
        IButtonRegistrationSettingAnnounceDialogService service;
        DeviceContext context;
        /// <summary>
        /// Stays false unless OK passes its check, or is explicitly set false by Cancel.
        /// </summary>
        public bool Result { get; private set; }

        private ElravoMvxCommand okCommand;
        public ElravoMvxCommand OkCommand => okCommand ??= new ElravoMvxCommand(async () =>
        {
            var device = context.DeviceInfoCapability;
            // Only USB connections are probed. Other interfaces go straight to a successful
            // result.
            if (device.ConnectionInfo.Interface == ConnectionType.USB)
            {
                var t = await ScanFunction.GetScanCapability(device);
                var scanCapability = t.Item1;
                if (scanCapability == null)
                {
                    var scanError = ScanError.USBDeviceUnreachable;
                    var errorInfo = Mvx.IoCProvider.Resolve<IErrorMessageService>().GetErrorInfo(scanError);
                    new ErrorDialogManager().ShowError(errorInfo, null);
                    // Returning here sets no Result and does not dismiss, so the user can retry or
                    // cancel.
                    return;
                }
            }

            Result = true;
            service.Dismiss();
        });

        private ElravoMvxCommand cancelCommand;
        public ElravoMvxCommand CancelCommand => cancelCommand ??= new ElravoMvxCommand(() =>
        {
            Result = false;
            service.Dismiss();
        });

        public ButtonRegistrationSettingAnnounceDialogViewModel(IButtonRegistrationSettingAnnounceDialogService service, DeviceContext context)
        {
            this.service = service;
            this.context = context;
        }
    }
}
