/*
 * Reads application metadata from the main bundle's Info.plist dictionary. Each public getter
 * passes one key to GetInfoplistInfo and returns the stored value as a string; GetVersion combines
 * two keys.
 */
using Elravo.UI.Core;

using Foundation;
using System.Security.Cryptography;

namespace Elravo.UI.Mac.Services
{
    public class ApplicationInformationService : IApplicationInformationService
    {
        private static readonly string VersionKey = "CFBundleShortVersionString";
        private static readonly string BuildKey = "CFBundleVersion";
        private static readonly string CopyrightKey = "NSHumanReadableCopyright";
        private static readonly string VersionFormat = "{0} ({1})";
        private static readonly string BundleNameKey = "CFBundleName";
        private static readonly string CompanyNameKey = "companyname";

        public string GetVersion()
        {
            // The short version comes first and the build second; for example, "2.1" and "15" give
            // "2.1 (15)".
            return string.Format(VersionFormat, GetInfoplistInfo(VersionKey), GetInfoplistInfo(BuildKey));
        }

        public string GetCopyright()
        {
            return GetInfoplistInfo(CopyrightKey);
        }

        public string GetProductName()
        {
            return GetInfoplistInfo(BundleNameKey);
        }

        public string GetCompanyName()
        {
            return GetInfoplistInfo(CompanyNameKey);
        }

        string GetInfoplistInfo(string key)
        {
            // ObjectForInfoDictionary looks the key up in the main bundle's Info.plist, and
            // ToString turns the returned NSObject into its text.
            NSObject ns = NSBundle.MainBundle.ObjectForInfoDictionary(key);

            return ns.ToString();
        }
    }
}
