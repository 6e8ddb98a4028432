using Elravo.UI.Core;
using System.Diagnostics;
using System.Reflection;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// アプリケーション情報を取得するためのサービスです。
    /// </summary>
    public class ApplicationInformationService : IApplicationInformationService
    {
        /// <summary>バージョン情報</summary>
        private FileVersionInfo fileVersionInfo;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public ApplicationInformationService()
        {
            // Assembly.Location gives the path of the loaded file. Its version resource is read
            // here only once, so the getters never touch the file again.
            this.fileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// バージョンを取得します。
        /// </summary>
        public string GetVersion()
        {
            return this.fileVersionInfo.ProductVersion;
        }

        /// <summary>
        /// 著作権情報を取得します。
        /// </summary>
        public string GetCopyright()
        {
            return this.fileVersionInfo.LegalCopyright;
        }

        /// <summary>
        /// 製品名を取得します。
        /// </summary>
        public string GetProductName()
        {
            return this.fileVersionInfo.ProductName;
        }

        /// <summary>
        /// 会社名を取得します。
        /// </summary>
        public string GetCompanyName()
        {
            return this.fileVersionInfo.CompanyName;
        }
    }
}
