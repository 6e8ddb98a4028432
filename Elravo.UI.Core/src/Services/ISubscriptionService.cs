using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Subscription and BPlus capability lookup and icon URL selection for a device.
    /// </summary>
    public interface ISubscriptionService
    {
        /// <summary>
        ///     サブスクの情報取得
        /// </summary>
        /// <param name="deviceInfo">DeviceInfoCapability</param>
        /// <param name="currentServiceInformation">ServiceInformation</param>
        /// <returns>Serviceの情報</returns>
        Task<ServiceInformation> GetCapability(DeviceInfoCapability deviceInfo, ServiceInformation currentServiceInformation);

        /// <summary>
        ///     サブスクのアイコンを取得する
        /// </summary>
        /// <param name="deviceInfo">DeviceInfoCapability</param>
        /// <param name="capability">SubscriptionServiceCapability</param>
        /// <returns>サブスクのアイコンURL</returns>
        string GetSubscriptionServiceIcon(DeviceInfoCapability deviceInfo, SubscriptionServiceCapability capability);
        /// <summary>
        ///     BPlusのアイコンを取得する
        /// </summary>
        /// <param name="deviceInfo">DeviceInfoCapability</param>
        /// <param name="capability">BPlusServiceCapability</param>
        /// <returns>サブスクのアイコンURL</returns>
        string GetBplusServiceIcon(DeviceInfoCapability deviceInfo, BplusServiceCapability capability);

        /// <summary>
        ///     サブスク紹介のアイコンを取得する
        /// </summary>
        /// <param name="deviceInfo">DeviceInfoCapability</param>
        /// <param name="capability">SubscriptionServiceCapability</param>
        /// <returns>サブスク紹介のアイコンURL</returns>
        string GetServiceIntroductionIcon(DeviceInfoCapability deviceInfo, SubscriptionServiceCapability capability);
        /// <summary>
        ///     サブスク紹介のアイコンを取得する
        /// </summary>
        /// <param name="deviceInfo">DeviceInfoCapability</param>
        /// <param name="capability">SubscriptionServiceCapability</param>
        /// <param name="lang">language(en, ja)</param>
        /// <returns>サブスク紹介のアイコンURL</returns>
        string GetServiceIntroductionIcon(DeviceInfoCapability deviceInfo, SubscriptionServiceCapability capability, string lang);
        /// <summary>
        ///     サブスク紹介バナーのアイコンを取得する
        /// </summary>
        /// <param name="deviceInfo">DeviceInfoCapability</param>
        /// <param name="capability">SubscriptionServiceCapability</param>
        /// <param name="lang">langage(en, ja)</param>
        /// <returns>サブスク紹介バナーのアイコンURL</returns>
        string GetServiceBannerIcon(DeviceInfoCapability deviceInfo, SubscriptionServiceCapability capability, string lang);

        
        /// <summary>
        ///      Service Adminが提出する情報
        /// </summary>
        /// <returns>Service Admin情報</returns>
        Task<BolServiceCapability> GetBolServiceCapabilityWithoutDeviceAsync();
    }
}
