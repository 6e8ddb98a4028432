/*
 * Contract for fetching offerings and messages from a service, stopping the offering timer,
 * reading a device's status, and registering, updating or logging out a Potos account.
 */
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.Functions.Device;

namespace Elravo.UI.Core.Services
{
    public interface IOfferingCapabilityRequestService
    {
        void OnIsAgreeReciveOffringChanged(bool isAgree, bool isInit = false);
        void StopGetOfferingTimer();
        Task GetOfferingFromServiceAsync();
        void OfferingUpdateService();
        Task<DeviceStatus> TryGetDeviceStatusByInfo(DeviceInfoCapability deviceInfo);
        void OnAppStartuUpNotStationed(bool isAgreeReceiveOfferings);
        int GetFeatureCustomizeSetting();
        /// <summary>
        /// isReregistration defaults to false, so a plain call is a first registration, and the
        /// task yields a bool result.
        /// </summary>
        Task<bool> RegisterAndUpdatePotosAccountAsync(DeviceContext context, bool isReregistration = false);
        Task<bool> UpdatePotosAccountAsync(bool forcedUpdate);
        Task LogoutPotosAccountAsync();
        Task<bool> GetMyMessageAsync();
        Task<bool> OpenMessageAsync(string messageId);
        Task UploadAndMergeHistoryAsync();
    }
}
