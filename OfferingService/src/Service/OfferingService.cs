/*
 * Wraps the offering server's REST endpoints: the in-app offer list, account register, update,
 * logout and token refresh, and message history, upload and open. Each public method builds a URL
 * from the current Config's host plus a path and assembles a dictionary body. It passes both to
 * SendRequest, which adds the API key, gets the raw body from IHttpService and deserializes it
 * into the reply type. Network and parse errors come back as an OfferingResult carrying a
 * ResultCode and exception. _config is read on every call, so SetServerConfiguration affects later
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using OfferingService.Data;
using Newtonsoft.Json;

namespace OfferingService.Service
{
    public class OfferingService : IOfferingService
    {
        /// <summary>
        /// This is not readonly because SetServerConfiguration may replace it. It selects both host
        /// and key for each request.
        /// </summary>
        private Config _config;
        private readonly IHttpService _httpService;
         public OfferingService(Config config = Config.Prod, IHttpService httpService = null)
        {
            this._config = config;
            if (httpService != null)
            {
                this._httpService = httpService;
            }
            else
            {
                // Without an injected service, requests go through the system proxy with the
                // current user's default network credentials and time out after 60000 ms, that is
                // 60 seconds.
                var proxy = WebRequest.GetSystemWebProxy();
                proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                this._httpService = new HttpService(60000, proxy);
            }
        }

        /// <summary>
        /// Set server configuration in the runtime to change the request URL and API Key
        /// </summary>
        /// <param name="config"></param>
        public void SetServerConfiguration(Config config)
        {
            this._config = config;
        }

        /// <summary>
        /// Get offering capability with the specified language, country and modelname
        /// </summary>
        /// <param name="modelNameList">Printer model names (ex:HL-L1000,etc)</param>
        /// <param name="countryName">OfferingCapability of this country will get </param>
        /// <param name="lang">OfferingCapability of this language will get</param>
        /// <returns>OfferingResult with OfferingCapability or exception errors like connectionFailed .. etc</returns>
        public async Task<OfferingResult<OfferingCapability>> GetInAppOfferingCapability(List<string> modelNameList, string countryName, string lang)
        {
            // Query values are concatenated as given, without URL encoding. For models A and B,
            // language en and country US, the query is ?language=en&country=US&models=A,B. A null
            // modelNameList makes String.Join throw before SendRequest, so that exception reaches
            // the caller.
            var url = OfferingConfiguration.GetClientUrl(_config) + "/api/v1/offers/inapp" +
                "?language=" + lang +
                "&country=" + countryName +
                "&models=" + String.Join(",", modelNameList);

            return await SendRequest<OfferingCapability>(HttpMethod.Get, url).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Register Potos Account using bol token.
        /// Get Access and Refresh Tokens if the register succeed.
        /// </summary>
        /// <param name="bolToken">bol Token</param>
        /// <param name="countryCode">user's country code in ISO 3166-1 Alpha-2</param>
        /// <param name="marketUrl">market url of the app user's installed from, i.e., https://apps.microsoft.com/store/detail/68V0V56PC4T1?cid=bolapps</param>
        /// <returns>AccountAPIResponse with token or exception errors like connectionFailed .. etc</returns>
        public async Task<OfferingResult<AccountAPIResponse>> RegisterPotosAccountAsync(string bolToken, string countryCode, string marketUrl)
        {
            var url = OfferingConfiguration.GetClientUrl(_config) + "/api/v1/account?mode=app";
            // A null marketUrl throws here, before SendRequest, and reaches the caller. A URL
            // already ending in a slash is kept as is, and any other URL, such as abc, becomes
            // abc/.
            if (!marketUrl.EndsWith("/"))
            {
                marketUrl += "/"; // adding a slash for the case of a query param of 'cid'
            }

            Dictionary<string, string> requestBody = new Dictionary<string, string>
            {
                {"country", countryCode},
                {"token", bolToken},
                {"market_url", marketUrl}
            };
            return await SendRequest<AccountAPIResponse>(HttpMethod.Post, url, requestBody).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Update Potos Account using bol token.
        /// </summary>
        /// <param name="accessToken">access token</param>
        /// <param name="countryCode">user's country code in ISO 3166-1 Alpha-2</param>
        /// <param name="lang">BCP 47 language tag</param>
        /// <param name="utcOffset">user's UTC Offset, i.e., "+09:00"</param>
        /// <param name="appVersion">app's version, i.e., "1.2.05.08"</param>
        /// <returns>PotosAPIResponse with success or exception errors like connectionFailed .. etc</returns>
        public async Task<OfferingResult<PotosAPIResponse>> UpdatePotosAccountAsync(string accessToken, string countryCode, string lang, string utcOffset, string appVersion)
        {
            var url = OfferingConfiguration.GetClientUrl(_config) + "/api/v1/account";
            // The os and app entries are the same on every update. The other four entries come
            // from the parameters, and the access token goes in the header.
            Dictionary<string, string> requestBody = new Dictionary<string, string>
            {
                {"country", countryCode},
                {"language", lang},
                {"utc_offset", utcOffset},
                {"app_version", appVersion},
                {"os", "Windows"},
                {"app", "iPS_Win"}
            };
            return await SendRequest<PotosAPIResponse>(HttpMethod.Put, url, requestBody, accessToken: accessToken).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Logout Potos Account using bol token.
        /// Refuse Access and Refresh Tokens if the account logout succeed.
        /// </summary>
        /// <param name="accessToken">access token</param>
        /// <returns>PotosAPIResponse with success or exception errors like connectionFailed .. etc</returns>
        public async Task<OfferingResult<PotosAPIResponse>> LogoutPotosAccountAsync(string accessToken)
        {
            var url = OfferingConfiguration.GetClientUrl(_config) + "/api/v1/account/token";
            // Sends DELETE with no body, only the API key and bearer token headers.
            return await SendRequest<PotosAPIResponse>(HttpMethod.Delete, url, accessToken: accessToken).ConfigureAwait(continueOnCapturedContext: false);
        }
        
        /// <summary>
        /// refresh access token and refresh token when the access token is expired
        /// Done only by app side.
        /// </summary>
        /// <param name="refreshToken">refresh token</param>
        /// <returns>AccountAPIResponse with success or exception errors like connectionFailed .. etc. Get renewed AccessToken and RefreshToken.</returns>
        public async Task<OfferingResult<AccountAPIResponse>> RefreshPotosAccountTokenAsync(string refreshToken)
        {
            var url = OfferingConfiguration.GetClientUrl(_config) + "/api/v1/account/token";
            Dictionary<string, string> requestBody = new Dictionary<string, string>
            {
                {"refresh_token", refreshToken}
            };

            // The refresh call sends only the API key header and the refresh token in the body,
            // with no Authorization header. The renewed tokens arrive in AccountAPIResponse.Token.
            return await SendRequest<AccountAPIResponse>(HttpMethod.Put, url, requestBody).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// get History list of mine stored in server.
        /// </summary>
        /// <param name="accessToken">access token</param>
        /// <returns>HistoryAPIResponse with success or exception errors like connectionFailed .. etc</returns>
        public async Task<OfferingResult<HistoryAPIResponse>> GetHistoryListAsync(string accessToken)
        {
            var url = OfferingConfiguration.GetClientUrl(_config) + "/api/v1/history";
            // GET with the bearer token. The reply's messages list fills
            // HistoryAPIResponse.MyMessages.
            return await SendRequest<HistoryAPIResponse>(HttpMethod.Get, url, accessToken: accessToken).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Upload and merge History to server.
        /// Merge each filters and compares with the data stored in server.  
        /// If there is a same one to the server, override the data to the server.
        /// If there is a not same one to the server, create the new data to the server. 
        /// </summary>
        /// <param name="accessToken">access token</param>
        /// <param name="countryCode">user's country code</param>
        /// <param name="lang">language</param>
        /// <param name="localHistories">list of local History data stored in app.</param>
        /// <returns>MergeAPIResponse with success or exception errors like connectionFailed .. etc</returns>
        public async Task<OfferingResult<MergeAPIResponse>> UploadAndMergeHistoryAsync(string countryCode, string lang, string accessToken, List<LocalHistory> localHistories)
        {
            var url = OfferingConfiguration.GetClientUrl(_config) + "/api/v1/history?country=" + countryCode + "&language=" + lang;
            List<Dictionary<string, object>> histories = new List<Dictionary<string, object>>();

            // A null localHistories throws here and reaches the caller, while an empty list still
            // posts the JSON body []. Each entry becomes a dictionary with object values, so
            // is_open serializes as a JSON boolean rather than a string.
            foreach (LocalHistory localHistory in localHistories)
            {
                Dictionary<string, object> hashMap = new Dictionary<string, object>
                {
                    {"merge_id", localHistory.MergeID},
                    {"offer_id", localHistory.OfferID},
                    {"target", localHistory.HashedSNofTargetDevice},
                    {"is_open", localHistory.IsOpen},
                    {"send_date", localHistory.SendDate}
                };

                histories.Add(hashMap);
            }

            // With these positional arguments, the dictionary body is null and the list is sent as
            // the body.
            return await SendRequest<MergeAPIResponse>(HttpMethod.Post, url, null, histories, accessToken).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Tell server the selected message is open.
        /// </summary>
        /// <param name="accessToken">access token</param>
        /// <param name="messageID">messageID which chosen by user</param>
        /// <returns>PotosAPIResponse with success or exception errors like connectionFailed .. etc</returns>
        public async Task<OfferingResult<PotosAPIResponse>> OpenMessageAsync(string accessToken, string messageID)
        {
            // messageID is inserted into the path as given, so a null ID yields the path
            // /api/v1/history//open.
            var url = OfferingConfiguration.GetClientUrl(_config) + "/api/v1/history/" + messageID + "/open";
            // PUT with no body: the message is identified only by the path, and the user only by
            // the token.
            return await SendRequest<PotosAPIResponse>(HttpMethod.Put, url, null, null, accessToken).ConfigureAwait(continueOnCapturedContext: false);
        }
        
        /// <summary>
        /// Supported means a body came back and deserialized without throwing. ConnectionFailed
        /// means HttpService returned no body, either from a transport error (Exception set) or a
        /// non-success status (Exception null). NotSupported means something threw inside this
        /// method.
        /// </summary>
        private async Task<OfferingResult<T>> SendRequest<T>(HttpMethod method, string url, 
            Dictionary<string, string> requestBody = null, List<Dictionary<string, object>> requestBodyList = null,  string accessToken = null) where T : class
        {

            try
            {
                var responseData = await
                        _httpService.GetResponseContent(method, url, key: OfferingConfiguration.GetClientKey(_config), accessToken: accessToken, requestBody: requestBody, requestBodyList: requestBodyList).ConfigureAwait(continueOnCapturedContext: false);
    
                // Only a non-null body counts as a reply, and the HTTP status code is dropped.
                // Callers cannot tell a 404 from a timeout except by whether Exception is set.
                if (responseData.Value != null)
                {
                    var offeringData = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(responseData.Value);
                    return new OfferingResult<T>(offeringData, ResultCode.Supported);
                }

                return new OfferingResult<T>(null, ResultCode.ConnectionFailed, responseData.Exception);
            }
            catch (Exception ex)
            {
                // Reached when deserialization throws, for example on a body that is not JSON for
                // T. The result carries that exception with ResultCode.NotSupported.
                return new OfferingResult<T>(null, ResultCode.NotSupported, ex);
            }
        }
        
    }
}
