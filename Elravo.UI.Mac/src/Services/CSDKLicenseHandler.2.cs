/*
 * Supplies the license values an ICSDKLicenseHandler caller reads: company and product names from
 * ApplicationService, the full path of a license file bundled as an app resource, and a fixed key
 * string.
 */
using Foundation;
using Elravo.Common.DI;
using Elravo.Libraries.Common.Converter;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services
{
    public class CSDKLicenseHandler : ICSDKLicenseHandler
    {
        private static readonly string LICENSE_FILE = "Nuance OmniPage Capture SDK_20.0_Mac.lcxz";
        private static readonly string KEY = "YOUR_CSDK_LICENSE_KEY";

        public string GetCompanyNameString()
        {
            return ApplicationService.CompanyName;
        }

        public string GetProductNameString()
        {
            return ApplicationService.ApplicationName;
        }

        public string GetLicenseFilePath()
        {
            // Returns null when the bundle has no resource with this name. Passing null as the
            // type means the extension is part of the name.
            return NSBundle.MainBundle.PathForResource(LICENSE_FILE, null);
        }

        public string GetKey()
        {
            return KEY;
        }
    }
}
