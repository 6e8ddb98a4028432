/*
 * Builds the remaining-page redirect URL by filling a query string with a fixed redirect type and
 * alias, the current region and language, and the model name. The string is escaped, inserted into
 * the base URL, and passed through the web-tracking service with the current device.
 */
namespace Elravo.UI.Core.Services
{
    public class RemainingPageURLService
    {
        private static readonly string urlFormat = "http://update.vendor.example/device/redirect.aspx?{0}";
        private static readonly string parameterFormat = "redirecttype={0}&country={1}&lang={2}&device={3}&alias={4}";
        private static readonly string redirectType = "6";
        private static readonly string alias = "ckfo";
        private string modelNameWithoutCompanyName;
        private ILocalizeService localizeService;

        public RemainingPageURLService(ILocalizeService localizeService, string modelNameWithoutCompanyName)
        {
            this.localizeService = localizeService;
            this.modelNameWithoutCompanyName = modelNameWithoutCompanyName;
        }

        public string Url
        {
            get
            {
                // Region and language are read on every get, so the URL follows any later locale
                // change.
                var parameter = string.Format(parameterFormat,
                    redirectType, localizeService.GetCurrentRegion(), localizeService.GetCurrentLanguage(), modelNameWithoutCompanyName, alias);
                // Only the parameter string is escaped, so the base URL's own '?' and path stay as
                // written.
                return WebTrackingURLService.AddWebTrackingInfo(string.Format(urlFormat, System.Uri.EscapeUriString(parameter)),
                    WebTrackingURLService.Prod2Key, WebTrackingURLService.SerialKey, ApplicationService.Instance.CurrentDevice);
            }
        }
    }
}
