/*
 * Builds query strings from a model name, the current region and language, and a site code, then
 * uses them in two ways: to ask a remote check page whether an online shop exists for a model, and
 * to build the shop link itself. The existence check builds the check URL, sends a GET with a
 * 30-second timeout through the environment's proxy, and maps the plain-text reply to a result
 * value. The shop link drops " series" from the model name, escapes the URL and adds tracking data
 * through WebTrackingURLService.
 */
using System;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using System.Text.RegularExpressions;
using MvvmCross.Plugins.Messenger;

namespace Elravo.UI.Core.Services
{
    // 消耗品業界別URL系処理
	public class SupplyURLService
	{
        private static readonly string checkUrl = "http://update.example/Genuine/Redirect/urlcheck.aspx";
        private static readonly string shopUrl = "http://update.example/Genuine/Redirect/index.aspx";
        /// <summary>
        /// GetQuery fills the placeholders in order with the model name, region, language and site
        /// code, and does not escape them.
        /// </summary>
        private static readonly string queryFormat = "?model={0}&country={1}&gengo={2}&site={3}";
        // 消耗品確認チェックのリクエストのタイムアウトのデフォルトを30秒にする
        private static readonly double checkRequestTimeout = 30 * 1000;
        private ILocalizeService localizeService;
        private IEnvironmentService environmentService;

        public SupplyURLService(ILocalizeService localizeService, IEnvironmentService environmentService)
        {
            this.localizeService = localizeService;
            this.environmentService = environmentService;
        }

        // モデル名から「 series」文字列を除去する
        private string RemoveSeriesStringFromModelName(string srcModelName)
        {
            string rtnModelName = srcModelName;
            // A null model name throws here; the check is case-insensitive, so "AB-100 Series"
            // becomes "AB-100".
            if (srcModelName.ToUpper().Contains(" series".ToUpper()))
            {
                // Removes every occurrence, not only a trailing one.
                rtnModelName = Regex.Replace(srcModelName, " series", "", RegexOptions.IgnoreCase);
            }
            return rtnModelName;
        }

        public async Task<OnlineShopExistenceResult> OnlineShopExists(string modelNameWithoutCompanyName)
		{
            string url = GetOnlineShopExistenceURL(modelNameWithoutCompanyName);
            return await OnlineShopExists(url, checkRequestTimeout);
        }

        public string GetOnlineShopExistenceURL(string modelNameWithoutCompanyName)
		{
			// 消耗品確認チェックで「 series」文字列は除去しない
            string query = GetQuery(modelNameWithoutCompanyName, SiteType.OnlineShop);
            return checkUrl + query;
        }

        public string GetOnlineShopURL(string modelNameWithoutCompanyName, Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfo)
		{
            // 「 series」文字列を除去する
            string query = GetQuery(RemoveSeriesStringFromModelName(modelNameWithoutCompanyName), SiteType.OnlineShop);
            // Only the shop URL is escaped, so a space in the model name becomes %20; the check
            // URL is returned unescaped.
            return WebTrackingURLService.AddWebTrackingInfo(Uri.EscapeUriString(shopUrl+query), WebTrackingURLService.ProdKey, WebTrackingURLService.SerKey, deviceInfo);
		}

        private async Task<OnlineShopExistenceResult> OnlineShopExists(string url, double timeout)
        {
            HttpService http = new HttpService(timeout, environmentService.GetWebProxy());
            // The using disposes the HTTP result on both the early error return and the normal
            // path.
            using (var httpResult = await http.GetStream(url))
            {
                // Any status other than 200 gives HttpError without reading the body.
                if (httpResult.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    return OnlineShopExistenceResult.HttpError;
                }
                using (StreamReader sr = new StreamReader(httpResult.Value))
                {
                    string result = await sr.ReadToEndAsync();
                    // The match is exact and case-sensitive, so a body with surrounding whitespace
                    // or an unknown word falls to InternalError, as "error" does.
                    switch (result)
                    {
                        case "exist":
                            return OnlineShopExistenceResult.Exist;
                        case "none":
                            return OnlineShopExistenceResult.None;
                        case "error":
                        default:
                            return OnlineShopExistenceResult.InternalError;
                    }
                }
            }
        }

        private enum SiteType
        {
            OnlineShop,           // 普通のオンラインショップ
            EnlightenmentSite,    // 啓発サイト
        }

        private string GetQuery(string modelNameWithoutCompanyName, SiteType siteType)
        {
            string SiteTypeString;
            switch (siteType)
            {
                // Placing default with OnlineShop gives any unlisted enum value the "OS" code.
                default:
                case SiteType.OnlineShop:
                    SiteTypeString = "OS";
                    break;
                case SiteType.EnlightenmentSite:
                    SiteTypeString = "GS";
                    break;
            }
            return string.Format(queryFormat, modelNameWithoutCompanyName, localizeService.GetCurrentRegion(), localizeService.GetCurrentLanguage(), SiteTypeString);
        }
	}
}
