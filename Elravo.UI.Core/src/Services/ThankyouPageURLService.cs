/*
 * Builds the thank-you page redirect URL from the current region and language and adds
 * web-tracking info for the current device.
 */
using System;

namespace Elravo.UI.Core.Services
{
    public class ThankyouPageURLService
    {
        private static readonly string urlFormat = "https://support.vendor.example/g/s/appinfo/redirect.html?{0}";
        private static readonly string parameterFormat = "c={0}&lang={1}";

        private ILocalizeService localizeService;

        public ThankyouPageURLService(ILocalizeService localizeService)
        {
            this.localizeService = localizeService;
        }

        public string Url
        {
            // Computed on every read, so a region or language change shows at once; tracking uses
            // ProdKey and ApplicationService.Instance.CurrentDevice rather than a passed-in
            // device.
            get
            {
                var parameter = string.Format(parameterFormat, localizeService.GetCurrentRegion(),
                        localizeService.GetCurrentLanguage());

                var url = string.Format(urlFormat, Uri.EscapeUriString(parameter));
                return Services.WebTrackingURLService.AddWebTrackingInfo(url, WebTrackingURLService.ProdKey, WebTrackingURLService.SerialKey, ApplicationService.Instance.CurrentDevice);
            }
        }
    }
}
