/*
 * Contract for per-device operation log state: a log value string per device, and nullable login,
 * registration, subscription and offering flags set through separate calls.
 */
using Elravo.UI.Core.ValueObjects;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    public interface IOperationLogInformationManagementService
    {
        string GetLogValue(DeviceInfoCapability deviceInfo);
        void SetBOLLoginStatus(DeviceInfoCapability deviceInfo, bool? isLogin);
        void SetDeviceBOCStatus(DeviceInfoCapability deviceInfo, bool? isRegistered, bool? isInSubscMode);
        void SetOfferingStatus(DeviceInfoCapability deviceInfo, bool? isAgreeReceiveOffering, bool? isReceiveCoupon, bool? isReceiveServiceInfo, bool? isAvailableMyMessage = null);
    }
}
