namespace Elravo.Libraries.Shared.Device
{
	using System;
	using System.Net;
	using System.Net.Http;
	using System.IO;
	using System.Threading.Tasks;
	using System.Globalization;
	using Elravo.Libraries.Common.Util.HttpService;

	/// <summary>
	/// オンラインショップ情報を提供するクラス
	/// </summary>
	public class SupplyURL
	{
		/// <summary>
		/// チェック用URL
		/// </summary>
		private static readonly string checkUrl = "";

		/// <summary>
		/// オンラインショップURL
		/// </summary>
		private static readonly string shopUrl = "";

		/// <summary>
		/// クエリ形式
		/// </summary>
		private static readonly string queryFormat = "?model={0}&country={1}&gengo={2}&site={3}";
		
		/// <summary>
		/// Checkを実行する場合のタイムアウト時間
		/// </summary>
		private static readonly double checkRequestTimeout = 30000d;

		/// <summary>
		/// オンラインショップ存在有無の結果
		/// </summary>
		/// <history>
		///  <list type="table">
		///   <item>
		///    <term>Ver1.0.0 (2017/4/17)</term>
		///    <description>新規作成</description>
		///   </item>
		///  </list>
		/// </history>
		public enum OnlineShopExistenceResult
		{
			/// <summary>
			/// オンラインショップ存在有り
			/// </summary>
			Exist = 0,

			/// <summary>
			/// オンラインショップ存在無し
			/// </summary>
			None = 1,

			/// <summary>
			/// 内的エラー
			/// </summary>
			InternalError = 2,

			/// <summary>
			/// Httpエラー
			/// </summary>
			HttpError = 3
		}

		/// <summary>
		/// サイトの種類
		/// </summary>
		private enum SiteType
		{
			/// <summary>
			/// オンラインショップ
			/// </summary>
			OnlineShop = 0,

			/// <summary>
			/// 教育サイト
			/// </summary>
			EnlightenmentSite = 1
		}

		/// <summary>
		/// 指定したプリンタ機種のオンラインショップの有無を返します。
		/// </summary>
		/// <param name="proxy">WebプロキシのURIを格納したIWebProxy</param>
		/// <param name="modelNameWithoutCompanyName">プリンタ機種名(コード付機種名)</param>
		/// <param name="timeout">タイムアウト値</param>
		/// <returns>オンラインショップ存在有無の結果</returns>
		/// <history>
		///  <list type="table">
		///   <item>
		///    <term>Ver1.0.0 (2017/4/17)</term>
		///    <description>新規作成</description>
		///   </item>
		///   <item>
		///    <term>Ver1.0.2 (2017/8/21)</term>
		///    <description>指定したプリンタ機種が存在しない場合はオンラインショップURLを表示しないようにする</description>
		///   </item>
		///   <item>
		///    <term>Ver1.0.2 (2017/8/21)</term>
		///    <description>サーバ側のメンテナンスでデータが取得できず1分待ってからリトライしなければならないように設定</description>
		///   </item>
		///   <item>
		///    <term>Ver1.0.3 (2017/8/22)</term>
		///    <description>指定したプリンタ機種が存在しない場合はオンラインショップURLを表示しないようにする</description>
		///   </item>
		///   <item>
		///    <term>Ver1.0.10 (2019/09/30)</term>
		///    <description>タイムアウトを30秒へ変更（プリンタドライバ)</description>
		///   </item>
		///   <item>
		///    <term>Ver3.100.0 (2021/06/21)</term>
		///    <description>Xamarinへ移植</description>
		///   </item>
		///  </list>
		/// </history>
		public static async Task<OnlineShopExistenceResult> OnlineShopExists(IWebProxy proxy, string modelNameWithoutCompanyName, double? timeout = null)
		{
			// The check URL carries the model plus the current region and language, so the same
			// model can give different answers on machines with different locale settings.
			var requestUri = GetOnlineShopExistenceURL(modelNameWithoutCompanyName);
			// GetStream does not throw for request failures; they come back as ServiceUnavailable
			// with a null stream, so the status must be checked before the stream is read.
			using (var result = await GetStream(proxy, requestUri, timeout: timeout))
			{
				// Any status other than OK gives HttpError, including timeouts and connection
				// failures that GetStream maps to ServiceUnavailable.
				if (result.StatusCode != HttpStatusCode.OK)
				{
					return OnlineShopExistenceResult.HttpError;
				}

				using(var reader = new StreamReader(result.Value))
				{
					var textResult = await reader.ReadToEndAsync();
					// The body is compared exactly and is case-sensitive with no trimming, so
					// "exist" followed by a newline falls through to InternalError.
					switch (textResult)
					{
						case "exist":
							return OnlineShopExistenceResult.Exist;

						case "none":
							return OnlineShopExistenceResult.None;

						case "error":
						// "error" and any unexpected body both map to InternalError.
						default:
							return OnlineShopExistenceResult.InternalError;
					}
				}
			}
		}

		/// <summary>
		/// オンラインショップURLを取得します。
		/// </summary>
		/// <param name="modelNameWithoutCompanyName">プリンタ機種名(コード付機種名)</param>
		/// <returns>URL文字列</returns>
		/// <history>
		///  <list type="table">
		///   <item>
		///    <term>Ver1.1.0 (2017/2/24)</term>
		///    <description>新規作成</description>
		///   </item>
		///   <item>
		///    <term>Ver1.0.9 (2019/8/26)</term>
		///    <description>URLにHTTPSを使用するように修正</description>
		///   </item>
		///   <item>
		///    <term>Ver3.0.1 (2021/06/21)</term>
		///    <description>Xamarinへ移植</description>
		///   </item>
		///  </list>
		/// </history>>
		public static string GetOnlineShopURL(string modelNameWithoutCompanyName)
		{
			var query = GetQuery(modelNameWithoutCompanyName, SiteType.OnlineShop);
			return shopUrl + query;
		}
		
		/// <summary>
		/// オンラインショップ存在有無URLを取得します。
		/// </summary>
		/// <param name="modelNameWithoutCompanyName">プリンタ機種名(コード付機種名)</param>
		/// <returns>URL文字列</returns>
		/// <history>
		///  <list type="table">
		///   <item>
		///    <term>Ver1.0.0 (2017/4/17)</term>
		///    <description>新規作成</description>
		///   </item>
		///   <item>
		///    <term>Ver1.0.9 (2019/8/26)</term>
		///    <description>URLにHTTPSを使用するように修正</description>
		///   </item>
		///   <item>
		///    <term>Ver3.0.1 (2021/06/21)</term>
		///    <description>Xamarinへ移植</description>
		///   </item>
		///  </list>
		/// </history>
		public static string GetOnlineShopExistenceURL(string modelNameWithoutCompanyName)
		{
			var query = GetQuery(modelNameWithoutCompanyName, SiteType.OnlineShop);
			return checkUrl + query;
		}

		/// <summary>
		/// For example, model "X100" with region JP, language ja and OnlineShop gives
		/// "?model=X100&amp;country=JP&amp;gengo=ja&amp;site=OS".
		/// </summary>
		private static string GetQuery(string modelNameWithoutCompanyName, SiteType siteType)
		{
			string site;
			switch (siteType)
			{
				case SiteType.EnlightenmentSite:
					site = "GS";
					break;

				case SiteType.OnlineShop:
				default:
					site = "OS";
					break;
			}
			
			// These values are read from the current process culture and region on every call.
			var tempCountry = RegionInfo.CurrentRegion.TwoLetterISORegionName;
			var tempGengo = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

			return string.Format(queryFormat, modelNameWithoutCompanyName, tempCountry, tempGengo, site);
		}

		/// <summary>
		/// StreamをHttpで要求します
		/// </summary>
		/// <param name="proxy">Web要求時に使用するプロキシ情報</param>
		/// <param name="requestUri">要求先URL</param>
		/// <param name="timeout">タイムアウトまでの時間ms</param>
		/// <returns>応答結果データ</returns>
		/// <remarks>この処理を利用する場合は必ずusingで囲み使用しなければいけません</remarks>
		private static async Task<HttpResult<Stream>> GetStream(IWebProxy proxy, string requestUri, double? timeout = null)
		{
			// The client is disposed when this method returns, and the caller must dispose the
			// returned result.
			using(var client = CreateHttpClient(proxy, timeout))
			{
				try
				{
					// GetAsync buffers the whole body by default, so the stream can still be read
					// after the client is disposed.
					var response = await client.GetAsync(requestUri);
					if (!response.IsSuccessStatusCode)
					{
						return new HttpResult<Stream>(null, response.StatusCode);
					}

					var stream = await response.Content.ReadAsStreamAsync();
					return new HttpResult<Stream>(stream, response.StatusCode);
				}
				catch (HttpRequestException)
				{
					// All failures are reported with the same status, so callers cannot tell a
					// connection error, a timeout and any other exception apart.
					return new HttpResult<Stream>(null, HttpStatusCode.ServiceUnavailable);
				}
				catch (TaskCanceledException)
				{
					/*Timeout時はタスクキャンセルExceptionが飛ぶっぽい*/
					return new HttpResult<Stream>(null, HttpStatusCode.ServiceUnavailable);
				}
				catch (Exception)
				{
					return new HttpResult<Stream>(null, HttpStatusCode.ServiceUnavailable);
				}
			}
		}

		/// <summary>
		/// HttpClient作成
		/// </summary>
		/// <param name="proxy">プロキシ設定</param>
		/// <param name="timeout">タイムアウト値rm秒単位</param>
		/// <returns>HttpClientオブジェクト</returns>
		/// <history>
		///  <list type="table">
		///   <item>
		///    <term>Ver1.0.12 (2020/09/11)</term>
		///    <description>新規作成</description>
		///   </item>
		///   <item>
		///    <term>Ver3.0.1 (2021/06/21)</term>
		///    <description>Xamarinへ移植</description>
		///   </item>
		///  </list>
		/// </history>
		private static HttpClient CreateHttpClient(IWebProxy proxy, double? timeout = null)
		{
			var httpClientHandler = new HttpClientHandler();
			// With a null proxy, the handler keeps its default proxy behaviour.
			if (null != proxy)
			{
				httpClientHandler.Proxy = proxy;
				httpClientHandler.UseProxy = true;
			}

			var httpClient = new HttpClient(httpClientHandler);
			// The timeout is in milliseconds. Null uses 30000 ms, which is 30 s, and a value of
			// 5000 gives 5 s.
			if (timeout == null)
			{
				timeout = checkRequestTimeout;
			}
			httpClient.Timeout = TimeSpan.FromMilliseconds(timeout.Value);

			return httpClient;
		}
	}
}
