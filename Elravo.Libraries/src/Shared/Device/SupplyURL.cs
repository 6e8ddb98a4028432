/*
 * Builds online-shop URLs for a device model and checks whether a shop exists for it. Both URLs
 * share one query made of the model name, an upper-case country code from the geo-info service,
 * the current culture's two-letter language and a site code. OnlineShopExists sends one GET
 * through GetStream, which creates an HttpClient per call over one of two shared static handlers,
 * and maps the plain-text reply to a result. Any transport failure surfaces as ServiceUnavailable,
 * which the caller then reports as HttpError.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.DI;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.Common.Util.HttpService;

namespace Elravo.Libraries.Shared.Device
{
    public class SupplyURL
    {
        private static readonly string checkUrl = "http://update.vendor.example/Genuine/Redirect/urlcheck.aspx";
        private static readonly string shopUrl = "http://update.vendor.example/Genuine/Redirect/index.aspx";
        /// <summary>
        /// GetQuery fills the placeholders with the model name, country, language and site code, in
        /// that order.
        /// </summary>
        private static readonly string queryFormat = "?model={0}&country={1}&gengo={2}&site={3}";

        // リクエストタイムアウト (ms)
        private static readonly double checkRequestTimeout = 30000d;
        /// <summary>
        /// These handlers are shared by every call and are never disposed along with a client,
        /// because disposeHandler is passed as false.
        /// </summary>
        private static readonly HttpClientHandler handlerWithProxy = new HttpClientHandler();
        private static readonly HttpClientHandler handlerWithoutProxy = new HttpClientHandler();

        /// <summary>
        /// Records that handlerWithProxy has been configured. The proxy is assigned only on the
        /// first call that passes one, and later calls reuse that handler with the proxy it already
        /// holds.
        /// </summary>
        private static bool isHandlerWithProxyUsed = false;

        public enum OnlineShopExistenceResult
        {
            Exist,
            None,
            InternalError,
            HttpError,
        }

        private enum SiteType
        {
            OnlineShop,
            EnlightenmentSite,
        }

        /// <summary>
        /// Returns HttpError for any status other than 200, including other 2xx codes and the
        /// ServiceUnavailable substituted for exceptions. Otherwise the body decides, with an
        /// exact, case-sensitive match: "exist" gives Exist, "none" gives None, and anything else,
        /// even "Exist" or "exist\n", gives InternalError.
        /// </summary>
        public static async Task<OnlineShopExistenceResult> OnlineShopExists(IWebProxy proxy, string modelNameWithoutCompanyName, double? timeout = null)
        {
            string url = GetOnlineShopExistenceURL(modelNameWithoutCompanyName);

            using (var streamResult = await GetStream(proxy, url, timeout).ConfigureAwait(false))
            {
                // http 成功以外
                if (streamResult.StatusCode != HttpStatusCode.OK)
                {
                    return OnlineShopExistenceResult.HttpError;
                }

                // The whole body is read as text with StreamReader's default UTF-8 decoding before
                // it is matched.
                using (StreamReader reader = new StreamReader(streamResult.Value))
                {
                    var content = await reader.ReadToEndAsync().ConfigureAwait(false);
                    switch (content)
                    {
                        case "exist":
                            return OnlineShopExistenceResult.Exist;
                        case "none":
                            return OnlineShopExistenceResult.None;
                        default: // "error"
                            return OnlineShopExistenceResult.InternalError;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same query as the existence check against the shop base path. For model X,
        /// country JP and language ja, the query is
        /// "?model=X&amp;country=JP&amp;gengo=ja&amp;site=OS".
        /// </summary>
        public static string GetOnlineShopURL(string modelNameWithoutCompanyName)
        {
            var query = GetQuery(modelNameWithoutCompanyName, SiteType.OnlineShop);
            return shopUrl + query;
        }

        public static string GetOnlineShopExistenceURL(string modelNameWithoutCompanyName)
        {
            var query = GetQuery(modelNameWithoutCompanyName, SiteType.OnlineShop);
            return checkUrl + query;
        }

        /// <summary>
        /// The model name is inserted as is, without URL encoding.
        /// </summary>
        private static string GetQuery(string modelNameWithoutCompanyName, SiteType siteType)
        {
            string site;
            switch (siteType)
            {
                case SiteType.EnlightenmentSite:
                    site = "GS";
                    break;
                default: // OnlineShop
                    site = "OS";
                    break;
            }

            // The country comes from the geo-info service, not the culture. If that lookup fails,
            // the query contains "country=&".
            var country = GetCurrentRegionTwoLetterISORegionName();
            var lang = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

            return string.Format(queryFormat, modelNameWithoutCompanyName, country, lang, site);
        }

        /// <summary>
        /// Resolves the geo-info service on every call, outside the try, so a resolve failure
        /// propagates. Only exceptions from the lookup or from upper-casing are caught, including a
        /// null result, and they yield an empty string.
        /// </summary>
        private static string GetCurrentRegionTwoLetterISORegionName(System.Globalization.CultureInfo cultureInfo = null)
        {
            var GeoInfo = RDI.Resolve<IGeoInfoService>();
            try
            {
                return GeoInfo.GetGeoInfoISO2().ToUpper();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }



        /// <summary>
        /// URLからストリームを取得する
        /// </summary>
        /// <param name="proxy">System.Net.IWebProxy</param>
        /// <param name="requestUri">指定したファイルのダウンロード元</param>
        /// <param name="timeout">リクエストタイムアウトミリ秒（省略時は30秒）</param>
        /// <returns>非同期操作を表すタスク。指定したURL</returns>
        private static async Task<HttpResult<Stream>> GetStream(IWebProxy proxy,
            string requestUri, double? timeout = default(double?))
        {
            // Every exception path, whether a failed request, a timeout raised as
            // TaskCanceledException, or anything else, becomes a null stream with
            // ServiceUnavailable, so this method does not throw.
            try
            {
                // streamを読み終わるまでhttpClientを破棄しない
                // using外のstreamに アクセスした際は、不定な動きになるので注意
                using (var httpClient = CreateHttpClient(proxy, timeout))
                {
                    var response = await httpClient.GetAsync(requestUri).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);

                        return new HttpResult<Stream>(stream, response.StatusCode);
                    }

                    // Non-success responses keep their real status, so a 404 reaches the caller as
                    // NotFound with a null stream.
                    return new HttpResult<Stream>(null, response.StatusCode);
                }
            }
            // DNS の名前解決で失敗した場合に発生
            catch (HttpRequestException)
            {
                return new HttpResult<Stream>(null, HttpStatusCode.ServiceUnavailable);
            }
            // アドレス部分が不正である場合の処理
            catch (TaskCanceledException)
            {
                return new HttpResult<Stream>(null, HttpStatusCode.ServiceUnavailable);
            }
            catch (Exception)
            {
                return new HttpResult<Stream>(null, HttpStatusCode.ServiceUnavailable);
            }
        }

        private static HttpClient CreateHttpClient(IWebProxy proxy, double? timeout = default(double?))
        {
            if (proxy != null && !isHandlerWithProxyUsed)
            {
                handlerWithProxy.Proxy = proxy;
                handlerWithProxy.UseProxy = true;
                isHandlerWithProxyUsed = true;
            }

            // The handler is chosen only by whether proxy is null.
            var httpClient = new HttpClient(proxy == null ? handlerWithoutProxy : handlerWithProxy, false);
            // A null timeout falls back to 30000 ms. For example, a timeout of 5000 becomes a
            // five-second HttpClient.Timeout.
            if (!timeout.HasValue)
            {
                timeout = checkRequestTimeout;
            }

            httpClient.Timeout = TimeSpan.FromMilliseconds(timeout.Value);
            return httpClient;
        }
    }
}
