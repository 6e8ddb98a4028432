/*
 * View model that shows the application's current device and the icon path for it. The constructor
 * resolves its services and loads the device from ApplicationService into a
 * DeviceInfoDisplayObject. DeviceIconPath depends on whether that display object has a device, so
 * every change to CurrentDevice also raises a change for DeviceIconPath.
 */
using MvvmCross.Core.ViewModels;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels
{
    public class DeviceStatusViewModel : MvxViewModel
    {
        private ISettingStoreService settingStoreService;
		private IDeviceIconService deviceIconService;
		
        private DeviceInfoDisplayObject currentDevice;

        public DeviceStatusViewModel()
        {
            var dataStoreService = Mvx.Resolve<IDataStoreService>();
            var fileService = Mvx.Resolve<IFileService>();
            // The setting store is built here from the resolved data store and file services.
            settingStoreService = new SettingStoreService(dataStoreService, fileService);
            deviceIconService = Mvx.Resolve<IDeviceIconService>();
            // Runs last because the CurrentDevice setter raises DeviceIconPath, whose getter uses
            // both services assigned above.
            InitCurrentDevice();
        }

        public string DeviceIconPath
        {
            get
            {
                // With a device selected, the stored icon is returned, or an empty string when
                // none is stored. Without a device, the service's no-selection icon is used.
                if (currentDevice.HasDevice)
                {
                    var iconPath = settingStoreService.LoadCurrentDeviceIcon();
                    if (iconPath != null)
                    {
                        return iconPath;
                    }
                    return string.Empty;
                }
                else
                {
                    return deviceIconService.GetNoSelectedDeviceIcon();
                }
            }
        }

        public DeviceInfoDisplayObject CurrentDevice
        {
            get
            {
                return currentDevice;
            }
            set
            {
                // Notifications fire only when a different object is assigned, not when the same
                // one is set again.
                if (currentDevice != value)
                {
                    currentDevice = value;
                    RaisePropertyChanged(() => CurrentDevice);
                    RaisePropertyChanged(() => DeviceIconPath);
                }
            }
        }

        /// <summary>
        /// Changes the existing display object in place. The setter's reference check would skip
        /// notifications for that, so both are raised here.
        /// </summary>
        public void UpdateDevice(DeviceInfoCapability deviceInfo)
        {
            CurrentDevice.DeviceInfo = deviceInfo;
            RaisePropertyChanged(() => CurrentDevice);
            RaisePropertyChanged(() => DeviceIconPath);
        }

        private void InitCurrentDevice()
        {
            var displayNameService = Mvx.Resolve<IDisplayNameService>();
            CurrentDevice = new DeviceInfoDisplayObject(displayNameService)
            {
                DeviceInfo = LoadCurrentDevice()
            };
        }

        private DeviceInfoCapability LoadCurrentDevice()
        {
            return ApplicationService.Instance.CurrentDevice;
        }
    }
}
