/*
 * Supplies the values that an SDK licensing caller asks for. The company and product names come
 * from ApplicationService, the key is a fixed constant, and the license file path is looked up in
 * the app's main bundle.
 */
using Foundation;

using Elravo.Libraries.Common.Converter;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services;

public class CSDKLicenseHandler : ICSDKLicenseHandler
{
    private static readonly string LICENSE_FILE = "Nuance OmniPage Capture SDK_21.0_Mac.lcxz";
    private static readonly string KEY = "<CSDK_LICENSE_KEY>";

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
        // With a null extension, the whole constant, extension included, is the resource name;
        // NSBundle returns null if the bundle has no such file.
        return NSBundle.MainBundle.PathForResource(LICENSE_FILE, null);
    }

    public string GetKey()
    {
        return KEY;
    }
}
