using Elravo.Common.Log;
using Elravo.Libraries.Common;
using System;
using MvvmCross.Core;
using MvvmCross.Platform.Core;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;
using Elravo.UI.Core.Util;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// WebTrackingURLService will adding the Tracking information to URL if needed.
    /// </summary>
    public static class WebTrackingURLService
    {
        /// <summary>
        /// Product key
        /// </summary>
        public static readonly string ProdKey = "prod";

        /// <summary>
        /// Product2 Key
        /// </summary>
        public static readonly string Prod2Key = "prod2";
        /// <summary>
        /// Serial key
        /// </summary>
        public static readonly string SerialKey = "serial";

        /// <summary>
        /// Serial Key
        /// </summary>
        public static readonly string SerKey = "ser";

        /// <summary>
        /// app value
        /// </summary>
        private const string app = "ips_desktop";

        /// <summary>
        /// Add tracking information in URL
        /// </summary>
        /// <param name="url"> original URL</param>
        /// <param name="productTag">product tag in URL</param>
        /// <param name="serialTag">serial tag in URL</param>
        /// <returns>URL with tracking</returns>
        public static string AddWebTrackingInfo(this string url, string productTag, string serialTag, Common.Descriptor.Device.DeviceInfoCapability deviceInfoCapability)
        {
            // An explicit capability wins; with null, the current device from ApplicationService
            // is used, and that may also be null.
            var deviceInfo = deviceInfoCapability ?? ApplicationService.Instance.CurrentDevice;            
            var modelName = CompanyUtil.RemoveCompanyNameIfNeeded(deviceInfo?.ModelName ?? string.Empty);
            var serialNumber = deviceInfo?.SerialNumber ?? string.Empty;

            // Both model name and serial number are required; if either is empty, the tracking
            // parameters are left out entirely, not half filled.
            if (string.IsNullOrEmpty(modelName) || string.IsNullOrEmpty(serialNumber))
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Warning, $"Device info is not enough. {deviceInfoCapability}").Wait();
                // Every early return still upgrades the scheme, so callers always get HTTPS even
                // without tracking.
                return url.Replace("http://", "https://");
            }
            
            // Stays null only on the paths that return early, so it is always set by the time the
            // URL is built.
            string bid = null;
            if (MvxSingleton<IMvxIoCProvider>.Instance != null)
            {
                if (Mvx.CanResolve<ISettingStoreToXMLService>())
                {
                    var settingStoreToXmlService = Mvx.Resolve<ISettingStoreToXMLService>();
                    var applicationSettingService = new ApplicationSettingService(settingStoreToXmlService);

                    // An empty stored BID is sent as "0", so the bid parameter is never blank.
                    bid = string.IsNullOrEmpty(applicationSettingService.AppSetting.BID) ? "0" : applicationSettingService.AppSetting.BID;
                }
                else
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.Warning, "Application Setting is not ready.").Wait();
                    return url.Replace("http://", "https://");
                }                
            }
            else
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Warning, "MvxIoCProvider is not ready.").Wait();
                return url.Replace("http://", "https://");
            }

            // Escapes only the part added here, as the URL passed in comes escaped, so spaces in the
            // model name become %20 while '&' and '=' stay as they are.
            var urlEncoded = url.Replace("http://", "https://") + Uri.EscapeUriString($"&{productTag}={modelName}&{serialTag}={serialNumber}&bid={bid}&app={app}");
            return urlEncoded;
        }
    }
}
