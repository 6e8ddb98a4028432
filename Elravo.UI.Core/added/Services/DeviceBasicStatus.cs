// Written from their callers (TopViewModel.HomeButtons.cs's device polling and launch wait): whether a polled device answers, and
// whether the application has finished starting.
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    public enum DeviceBasicStatus
    {
        Disconnected,
        Connected,
    }

    public static class DeviceBasicStatusExtensions
    {
        extension(DeviceInfoCapability device)
        {
            /// <summary>
            /// Connected when the device status service polls this device and its last status is not offline.
            /// </summary>
            public DeviceBasicStatus BasicStatus
            {
                get
                {
                    var service = ApplicationService.Instance.DeviceStatusService;
                    return service?.DeviceInfo?.UniqueId == device?.UniqueId && service?.DeviceStatus != null
                           && DeviceStatusService.GetDeviceStatusType(service.DeviceStatus) != ValueObjects.DeviceStatusType.Offline
                        ? DeviceBasicStatus.Connected
                        : DeviceBasicStatus.Disconnected;
                }
            }
        }
    }
}

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// The life cycle of the application.
    /// </summary>
    public static class LifeCycleViewModel
    {
        /// <summary>
        /// The application has finished its launch (or runs no launch task).
        /// </summary>
        public static bool ApplicationStarted => Services.LoadingState.GetInstance().LaunchingAppTask?.IsCompleted != false;
    }
}
