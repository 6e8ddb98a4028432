using Foundation;
using Elravo.UI.Core;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// アプリケーションに関する情報を取得する機能を提供します
    /// </summary>
    public class ApplicationInformationService : IApplicationInformationService
    {
        /// <summary>
        /// アプリケーションのバージョンを表すフォーマット
        /// </summary>
        private static readonly string VersionFormat = "{0} ({1})";

        /// <summary>
        /// Plistに設定されているアプリケーションバージョン
        /// </summary>
        private static readonly string VersionKey = "CFBundleShortVersionString";

        /// <summary>
        /// Plistに設定されているアプリケーションビルド番号
        /// </summary>
        private static readonly string BuildKey = "CFBundleVersion";

        /// <summary>
        /// Plistに設定されているアプリケーションの著作権表示
        /// </summary>
        private static readonly string CopyrightKey = "NSHumanReadableCopyright";

        /// <summary>
        /// Plistに設定されているアプリケーション名
        /// </summary>
        private static readonly string BundleNameKey = "CFBundleName";

        /// <summary>
        /// This is a custom Info.plist key, not a standard bundle key, so the plist has to define
        /// it for GetCompanyName.
        /// </summary>
        private static readonly string CompanyNameKey = "companyname";


        /// <summary>
        /// アプリケーションのバージョンを戻します
        /// </summary>
        /// <returns>アプリケーションのバージョン</returns>
        public string GetVersion()
        {
            // Example: short version 2.1.0 and build 345 give "2.1.0 (345)".
            return string.Format(VersionFormat, GetInfoplistInfo(VersionKey), GetInfoplistInfo(BuildKey));
        }

        /// <summary>
        /// アプリケーションの著作権表示を戻す
        /// </summary>
        /// <returns>アプリケーションの著作権表示</returns>
        public string GetCopyright()
        {
            return GetInfoplistInfo(CopyrightKey);
        }

        /// <summary>
        /// アプリケーションの名前を戻す
        /// </summary>
        /// <returns>アプリケーションの名前</returns>
        public string GetProductName()
        {
            return GetInfoplistInfo(BundleNameKey);
        }

        /// <summary>
        /// アプリケーションの製造者を戻す
        /// </summary>
        /// <returns>アプリケーションの製造者</returns>
        public string GetCompanyName()
        {
            return GetInfoplistInfo(CompanyNameKey);
        }

        /// <summary>
        /// info.plistから情報を取得する
        /// </summary>
        /// <param name="key">Plist内の値を示すキー</param>
        /// <returns>キーに対応する値</returns>
        private string GetInfoplistInfo(string key)
        {
            // Looks the key up in the main bundle's info dictionary and returns the value's string
            // form, so numeric entries come back as text.
            return NSBundle.MainBundle.ObjectForInfoDictionary(key).ToString();
        }
    }
}
