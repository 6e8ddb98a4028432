/*
 * Supplies a license file path, a key, and company and product name strings.
 */
namespace Elravo.Libraries.Common.Converter
{
    public interface ICSDKLicenseHandler
    {
        string GetLicenseFilePath();
        string GetKey();
        string GetCompanyNameString();
        string GetProductNameString();
    }
}
