/*
 * Hands out the image converter resolved from the RDI container. The nested ICSDKLicenseHandler
 * supplies the company and product names from ApplicationService, a fixed key and the location of
 * a license file.
 */
using System.IO;
using System.Reflection;
using Elravo.Common.DI;
using Elravo.Libraries.Common.Converter;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// 機能：イメージ変換サーブ
    /// </summary>
    public class ImageConverterService : IImageConverterService
    {
        /// <summary>
        /// イメージ変換器の取得を行います
        /// </summary>
        public IImageConverter GetImageConverter()
        {
            return RDI.Resolve<IImageConverter>();
        }

        public class CSDKLicenseHandler : ICSDKLicenseHandler
        {
            private static readonly string _f = "Nuance OmniPage Capture SDK_20.0_Win.lcxz";
            private static readonly string _k = "YOUR_CSDK_LICENSE_KEY";

            public string GetCompanyNameString()
            {
                return ApplicationService.CompanyName;
            }

            public string GetProductNameString()
            {
                return ApplicationService.ApplicationName;
            }

            public string GetKey()
            {
                return _k;
            }

            public string GetLicenseFilePath()
            {
                FileInfo location = new FileInfo(Assembly.GetExecutingAssembly().Location);
                // The path is resolved relative to the folder of the executing assembly, not the
                // working directory, giving that folder plus Converter\lib\CSDK\ plus the license
                // file name.
                return Path.Combine(location.Directory.FullName, @"Converter\lib\CSDK\", _f);
            }
        }
    }
}
