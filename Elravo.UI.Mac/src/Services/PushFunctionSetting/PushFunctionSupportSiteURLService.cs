/*
 * Builds the push function support site link by formatting query parameters for the device and
 * handing them to WebTrackingURLService with its Prod2 and serial keys.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;

namespace Elravo.UI.Mac.Services.PushFunctionSetting
{
    public static class PushFunctionSupportSiteURLService
    {
        /// <summary>プッシュ機能サポートサイトURL</summary>
        private static readonly string urlFormat = "&c6d4={0}";
        private static readonly string parameterFormat = @"redirecttype={0}&device={1}&alias={2}";
        private static readonly string alias = "c6d4";

        /// <summary>
        /// プッシュ機能サポートサイトURLの取得
        /// </summary>
        /// <param name="modelNameWithoutCompanyName">機種名（メーカー名抜き）</param>
        /// <returns>プッシュ機能サポートサイトURL</returns>
        public static string GetURL(string modelNameWithoutCompanyName)
        {
            // With model "M 500" the parameter is "redirecttype=6&device=M 500&alias=c6d4";
            // EscapeUriString turns the space into %20 but keeps & and =, and the result is placed
            // after the alias key in urlFormat.
            var parameter = string.Format(parameterFormat, (int)RedirectType.PushFunction, modelNameWithoutCompanyName, alias);
            return WebTrackingURLService.AddWebTrackingInfo(string.Format(urlFormat, System.Uri.EscapeUriString(parameter)), WebTrackingURLService.Prod2Key, WebTrackingURLService.SerialKey, null);
        }

        private enum RedirectType
        {
            PushFunction = 6,
        }
    }
}
