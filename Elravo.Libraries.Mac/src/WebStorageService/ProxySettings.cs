/*
 * Holds proxy address and account settings and turns them into an IWebProxy. CreateWebProxy joins
 * the URL and port through ProxyUri, then attaches a NetworkCredential built from the account and
 * password. StorageServiceBase.ProxyClient uses it whenever settings are supplied.
 */
using System.Net;

namespace WebStorageService
{
    /// <summary>
    /// プロキシ設定を格納するクラス
    /// </summary>
    public class ProxySettings
    {
        /// <summary>
        /// プロキシサーバのURL
        /// </summary>
        /// <example>例: http://example.com</example>
        public string ProxyUrl { get; set; }

        /// <summary>
        /// proxyサーバのポート
        /// </summary>
        /// <example>例: 8080</example>
        public int ProxyPort { get; set; }

        /// <summary>
        /// プロキシサーバの認証に必要なアカウント名
        /// </summary>
        /// <remarks>アカウントが必要ない場合はnullを指定する</remarks>
        public string ProxyAccount { get; set; }

        /// <summary>
        /// プロキシサーバの認証に必要なパスワード
        /// </summary>
        /// <remarks>ProxyAccountがnullの場合はこの値もnullとする</remarks>
        public string ProxyPassword { get; set; }

        /// <summary>
        /// プロキシのURI
        /// </summary>
        /// <remarks>ProxyUrlにProxyPortを追加する</remarks>
        private string ProxyUri
        {
            get
            {
                string work = this.ProxyUrl;

                // A port of 0 leaves the URL as written, so a port already inside ProxyUrl is
                // kept.
                if (this.ProxyPort != 0)
                {
                    work = work + ":" + this.ProxyPort.ToString();
                }
                return work;
            }
        }

        /// <summary>
        /// Webプロキシの作成
        /// </summary>
        /// <param name="settings">プロキシ設定</param>
        /// <returns>アカウントが設定されていない場合はnullを返す</returns>
        public static IWebProxy CreateWebProxy(ProxySettings settings)
        {
            IWebProxy proxy = null;
            // Null is returned only when settings itself is null.
            if (settings != null)
            {
                proxy = new WebProxy(settings.ProxyUri);
                // Credentials are attached whenever settings is given, using ProxyAccount and
                // ProxyPassword as they stand, even when both are null.
                proxy.Credentials = new NetworkCredential(settings.ProxyAccount, settings.ProxyPassword, "ap");
            }
            return proxy; ;
        }
    }
}
