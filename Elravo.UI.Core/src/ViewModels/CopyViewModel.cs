/*
 * Builds the view model for the copy screen. It marks Copy as the current page and reads the
 * current device's copy capability from the application service. If that capability is missing, it
 * shows a copy error dialog, moves to the top page and stops there. Otherwise it creates a
 * navigation stack holding only the Copy page and a capabilities child view model, initialised
 * with the device info and the device's stored copy parameters.
 */
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System.Collections.Generic;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Error;
using MvvmCross.Platform;
using Elravo.UI.Core.Log;

namespace Elravo.UI.Core.ViewModels
{
    public class CopyViewModel : MvxViewModel
    {
        private INavigationService navigationService;
        private IErrorMessageService errorMessageService;
        private ErrorDialogManager errorDialogManager;
        private DeviceInfoCapability deviceInfo;
        public CopyCapability capability { get; private set; }

        public NavigationStackViewModel NavigationStackViewModel { get; private set; }
        public DeviceStatusViewModel DeviceStatusViewModel { get; private set; }

        public CopyCapabilitiesViewModel CopyCapabilitiesViewModel { get; private set; }

        public CopyViewModel(INavigationService navigationService, ISettingStoreService settingStoreService)
        {
            //Resolve Services As ViewModel Scope
            this.navigationService = Mvx.Resolve<INavigationService>();
            errorMessageService = Mvx.Resolve<IErrorMessageService>();
            errorDialogManager = new ErrorDialogManager();

            // The injected navigation service replaces the one just resolved from the container,
            // so every later call uses the constructor argument.
            this.navigationService = navigationService;

            var pages = new List<Pages>()
            {
                Pages.Copy,
            };

            this.navigationService.CurrentPage = Pages.Copy;

            this.deviceInfo = ApplicationService.Instance.CurrentDevice;
            this.capability = ApplicationService.Instance.DeviceManager.CurrentDevice.CopyCapability;
            // On this early return, NavigationStackViewModel and CopyCapabilitiesViewModel stay
            // null, so anything bound to them has to cope with null.
            if (this.capability == null)
            {
                //CopyCapabilityFailed
                errorDialogManager.ShowError(
                            errorMessageService.GetCopyErrorInfo(ElravoCoreErrorCode.CopyCapabilityFailed, deviceInfo));
                this.navigationService.MoveTo(Pages.Top);
                return;
            }
            
            this.NavigationStackViewModel = new NavigationStackViewModel(pages, this.navigationService);

            //Create ViewModel
            this.CopyCapabilitiesViewModel = new CopyCapabilitiesViewModel(deviceInfo);

            //Initialize Current View with DeviceInfo and Current Setting
            this.CopyCapabilitiesViewModel.Initialize(deviceInfo, ApplicationService.Instance.DeviceManager.CurrentDevice.CopyParam);
        }
    }
}
