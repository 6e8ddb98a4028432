// Written from its callers (status dialog, notification settings, device status, offering log): the per-device
// states that the operation log reports with each device.
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Keeps, per device (its UniqueId), the last known sign-in, BOC and offering states. A null argument leaves the
    /// state as it was; <see cref="GetLogValue"/> gives the known states as "name=value" pairs in a fixed order.
    /// </summary>
    public class OperationLogInformationManagementService : IOperationLogInformationManagementService
    {
        private static readonly string[] Names =
        {
            "BOLLogin", "BOCRegistered", "BOCInSubscMode", "AgreeReceiveOffering", "ReceiveCoupon", "ReceiveServiceInfo", "AvailableMyMessage",
        };

        private readonly Dictionary<string, Dictionary<string, bool>> states = new Dictionary<string, Dictionary<string, bool>>();

        public string GetLogValue(DeviceInfoCapability deviceInfo)
        {
            lock (states)
            {
                if (deviceInfo == null || !states.TryGetValue(deviceInfo.UniqueId, out var known))
                {
                    return string.Empty;
                }
                return string.Join(",", Names.Where(known.ContainsKey).Select(n => $"{n}={(known[n] ? 1 : 0)}"));
            }
        }

        public void SetBOLLoginStatus(DeviceInfoCapability deviceInfo, bool? isLogin)
        {
            Set(deviceInfo, ("BOLLogin", isLogin));
        }

        public void SetDeviceBOCStatus(DeviceInfoCapability deviceInfo, bool? isRegistered, bool? isInSubscMode)
        {
            Set(deviceInfo, ("BOCRegistered", isRegistered), ("BOCInSubscMode", isInSubscMode));
        }

        public void SetOfferingStatus(DeviceInfoCapability deviceInfo, bool? isAgreeReceiveOffering, bool? isReceiveCoupon, bool? isReceiveServiceInfo, bool? isAvailableMyMessage = null)
        {
            Set(deviceInfo, ("AgreeReceiveOffering", isAgreeReceiveOffering), ("ReceiveCoupon", isReceiveCoupon),
                ("ReceiveServiceInfo", isReceiveServiceInfo), ("AvailableMyMessage", isAvailableMyMessage));
        }

        private void Set(DeviceInfoCapability deviceInfo, params (string name, bool? value)[] values)
        {
            if (deviceInfo == null)
            {
                return;
            }
            lock (states)
            {
                if (!states.TryGetValue(deviceInfo.UniqueId, out var known))
                {
                    known = states[deviceInfo.UniqueId] = new Dictionary<string, bool>();
                }
                foreach (var (name, value) in values.Where(v => v.value.HasValue))
                {
                    known[name] = value.Value;
                }
            }
        }
    }
}
