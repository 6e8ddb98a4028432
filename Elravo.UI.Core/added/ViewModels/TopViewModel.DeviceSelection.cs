// Written from their callers (TopViewModel.Listeners.cs's DeviceSelectedCore and RestorePreviousDeviceContextIfChanged): the home
// screen's own members of the device choice that no version of TopViewModel holds.
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels
{
    public partial class TopViewModel
    {
        /// <summary>
        /// The device manager.
        /// </summary>
        private ApplicationService.DeviceMgr dm => ApplicationService.Instance.DeviceManager;

        /// <summary>
        /// The messenger the function checks report through.
        /// </summary>
        private MvvmCross.Plugins.Messenger.IMvxMessenger messenger => Mvx.Resolve<MvvmCross.Plugins.Messenger.IMvxMessenger>();

        /// <summary>
        /// The device in use before the choice.
        /// </summary>
        private DeviceInfoCapability deviceInfo => ApplicationService.Instance.DeviceManager.CurrentDevice?.DeviceInfoCapability;

        /// <summary>
        /// Takes care of the failures of a device that refused the requests for want of a signed-in user: the user is
        /// asked to sign in. True when one of them was such a failure.
        /// </summary>
        private bool HandleAuthorityCareErrors(List<Tuple<Function, ElravoErrorInfo>> failures)
        {
            bool IsAuthorityError(ElravoCoreErrorCode code)
                => code == ElravoCoreErrorCode.DEV_AUTHENTICATION_ERROR_FROM_DEVICE
                   || code == ElravoCoreErrorCode.ADK_AUTHENTICATION_ERROR
                   || code == ElravoCoreErrorCode.CONNECTION_ERR_AUTHENTICATION_FAILED;

            if (!failures.Any(f => IsAuthorityError(f.Item2.ElravoCoreErrorCode)))
            {
                return false;
            }

            this.OnIdCardAuth();
            return true;
        }

        /// <summary>
        /// Shows the supplies of the current device again.
        /// </summary>
        internal void UpdateShowSupplyInfoOnMainThread()
            => this.InvokeOnMainThread(() => this.DeviceStatusDisplayObject.UpdateShowSupplyInfo());

        /// <summary>
        /// Shows or closes the progress indicator while the device is asked.
        /// </summary>
        private void ShowProgressDialog(bool show)
        {
            this.InvokeOnMainThread(() =>
            {
                var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
                if (show)
                {
                    indicator.Show(this.displayStringService.GetString("DEV_SETUP_DEVICE_MESSAGE"));
                }
                else
                {
                    indicator.Dismiss();
                }
            });
        }

        /// <summary>
        /// The chosen device's functions could not be read.
        /// </summary>
        public class GetDeviceContextError : ErrorInfo
        {
            public GetDeviceContextError(IDisplayStringService displayStringService)
                : base(displayStringService.GetString("APP_CAPABILITY_GENERIC_ERROR_MESSAGE"), displayStringService.GetString("APP_CAPABILITY_GENERIC_ERROR_TITLE"))
            {
            }
        }

        /// <summary>
        /// The app watches its maximum of devices and none can make room for the chosen one.
        /// </summary>
        public class DeviceRegistrationMaxDeviceError : ErrorInfo
        {
            public DeviceRegistrationMaxDeviceError(IDisplayStringService displayStringService)
                : base(displayStringService.GetString("DEV_DEVICE_CAPABILITY_MESSAGE"), displayStringService.GetString("APP_COMMON_ERROR_TITLE"))
            {
            }
        }
    }
}
