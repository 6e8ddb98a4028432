/*
 * Builds the support-site redirect URL from redirect type 6 and the device model, then adds
 * web-tracking info through WebTrackingURLService using Prod2Key.
 */
using System;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Util;

namespace Elravo.UI.Core.Services
{
    public class SupportSiteURLService
    {
        #region KPI Tracking
        private enum RedirectType
        {
            PushFunction = 6,
        }

        private static readonly string urlFormat = "http://update.vendor.example/device/redirect.aspx?{0}";

        private static readonly string parameterFormat = "redirecttype={0}&device={1}&alias={2}";

        private static readonly string alias = "c6d4";

        #endregion

        public static string GetURL(DeviceInfoCapability deviceInfo)
        {
            // The model name is passed without the company name, and the whole query is escaped
            // once before it goes into urlFormat.
            var parameter = string.Format(parameterFormat, (int)RedirectType.PushFunction, CompanyUtil.RemoveCompanyNameIfNeeded(deviceInfo.ModelName), alias);

            var url = string.Format(urlFormat, Uri.EscapeUriString(parameter));
            return Services.WebTrackingURLService.AddWebTrackingInfo(url, WebTrackingURLService.Prod2Key, WebTrackingURLService.SerialKey, deviceInfo);
        }
    }
}
