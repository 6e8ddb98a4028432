/*
 * Client for the Dropbox HTTP API v2, with every request sent through PostAsync from
 * StorageServiceBase. Calls to the API server carry their arguments as a JSON body. Thumbnail,
 * download and upload calls on the content server put a JSON argument in the Dropbox-API-Arg
 * header and send raw bytes or nothing as the body. Responses are deserialized into DropboxItem
 * and related classes. Sign-in runs an AuthStateController OAuth2 flow, skipped when a saved token
 * still works. The root folder is a local item with id root and an empty path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using AuthController;
using Newtonsoft.Json;
using System.Net;

namespace WebStorageService
{
    class DropboxService : StorageServiceBase, IWebStorageService
    {
        /// <summary>
        /// Base address of the API, content and sign-in servers; the ELRAVO_DROPBOX_SERVER environment variable or this setting points all three elsewhere.
        /// </summary>
        internal static string ServerAddress { get; set; } = Environment.GetEnvironmentVariable("ELRAVO_DROPBOX_SERVER");
        /// <summary>
        /// These are computed properties, so a later change to ServerAddress affects every URL
        /// built after it. Only the null case falls back to the public hosts.
        /// </summary>
        private static string API_SERVER => ServerAddress ?? "https://api.dropboxapi.com";
        private static string CONTENT_SERVER => ServerAddress ?? "https://content.dropboxapi.com";
        private static string METADATA_URL => API_SERVER + "/2/files/get_metadata";
        private static string LISTDATA_URL => API_SERVER + "/2/files/list_folder";
        private static string THUMBNAIL_URL => CONTENT_SERVER + "/2/files/get_thumbnail";
        private static string DOWNLOAD_URL => CONTENT_SERVER + "/2/files/download";
        private static string UPLOAD_URL => CONTENT_SERVER + "/2/files/upload";
        private static string CREATE_FOLDER_URL => API_SERVER + "/2/files/create_folder";
        private static string GET_CURRENT_ACCOUNT_URL => API_SERVER + "/2/users/get_current_account";
        private static string SEARCH_URL => API_SERVER + "/2/files/search";
        /// <summary>
        /// Space-separated scopes used by the InitializeAsync overload that takes no scope.
        /// </summary>
        private static readonly string AUTH_SCOPE = "account_info.read files.metadata.read files.content.write files.content.read";
        /// <summary>
        /// Page size sent as max_results on each search request.
        /// </summary>
        private static readonly int search_count = 100;

        public DropboxService(WebStorageServiceInfo info, ProxySettings proxySettings = null) : base(info , proxySettings)
        {
        }

        public DropboxService(WebStorageServiceInfo info, System.Net.IWebProxy webProxy) : base(info, webProxy)
        {
        }

        /// <summary>
        /// Callers pass a folder's path_display. The value root is sent as the empty path, which
        /// names the top of the account, and any other value is sent unchanged.
        /// </summary>
        internal async Task<DropboxItemsList> GetChildrenList(string path, CancellationToken cancellationToken)
        {
            string url = null;
            var metaData = "";
            if (path.Equals("root")) // ルート指定
            {
                url = LISTDATA_URL;
                var folderInfoRequest = new FolderInfoRequest { path = "", include_deleted = false, include_has_explicit_shared_members = false, include_media_info = false, recursive = false };
                metaData = JsonConvert.SerializeObject(folderInfoRequest);
            }
            else
            {
                url = LISTDATA_URL;
                var folderInfoRequest = new FolderInfoRequest { path = path, include_deleted = false, include_has_explicit_shared_members = false, include_media_info = false, recursive = false };
                metaData = JsonConvert.SerializeObject(folderInfoRequest);
            }
            // The body is handed over as a function that creates the StringContent, not as the
            // content itself.
            using (var response = await PostAsync(url, () => new StringContent(metaData, System.Text.Encoding.UTF8, "application/json"), cancellationToken).ConfigureAwait(false))
            {
                return JsonConvert.DeserializeObject<DropboxItemsList>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }

        internal async Task<Stream> GetThumbnail(string id, int width, int height, string format, CancellationToken cancellationToken)
        {
            // An item id goes in the path field in place of a path.
            var metaData = JsonConvert.SerializeObject(new ThumbnailRequest { path = id, format = format, size = "w" + width.ToString() + "h" + height.ToString() });
            var additionalHeader = new Dictionary<string, string>() { { "Dropbox-API-Arg", metaData } };
            // No body factory is passed because the arguments travel in the header.
            using (var response = await PostAsync(THUMBNAIL_URL, null, cancellationToken, additionalHeader).ConfigureAwait(false))
            {
                // The bytes are copied into a MemoryStream before the response is disposed at the
                // end of the using block.
                return new MemoryStream(await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
            }
        }

        /// <summary>
        /// The whole response is read into one byte array before writing, so memory use grows with
        /// the file size. The return value is that array's length.
        /// </summary>
        internal async Task<long> DownloadTo(Stream stream, string id, CancellationToken cancellationToken)
        {
            var metaData = JsonConvert.SerializeObject(new DownloadReauest { path = id });
            var additionalHeader = new Dictionary<string, string>() { { "Dropbox-API-Arg", metaData } };
            using (var response = await PostAsync(DOWNLOAD_URL, null, cancellationToken, additionalHeader).ConfigureAwait(false))
            {
                var copyStream = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                await stream.WriteAsync(copyStream, 0, copyStream.Length).ConfigureAwait(false);
                return copyStream.Length;
            }
        }

        internal async Task<DropboxItem> UploadFrom(Stream stream, MetaData metaData, CancellationToken cancellationToken)
        {
            // metaData.FileName holds the full target path here, set by
            // DropboxFolderContent.UploadFrom before this call.
            var uploadRequest = new UploadRequest { autorename = true, mode = "overwrite", mute = true, path = metaData.FileName };
            var streamMetaData = JsonConvert.SerializeObject(uploadRequest, new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeNonAscii });
            var additionalHeader = new Dictionary<string, string>() { { "Dropbox-API-Arg", streamMetaData } };
            byte[] streamData = LoadFile(stream);
            // The factory wraps the same byte array each time it is called, so every content it
            // builds carries the whole upload.
            var func = new Func<HttpContent>(() => { return new ByteArrayContent(streamData) { Headers = { { "Content-Type", "application/octet-stream" } } }; });
            using (var response = await PostAsync(UPLOAD_URL, func, cancellationToken, additionalHeader).ConfigureAwait(false))
            {
                return JsonConvert.DeserializeObject<DropboxItem>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }

        /// <summary>
        /// Auto-property initializers run once when the instance is built, so unlike the URLs above
        /// these keep the ServerAddress of that moment.
        /// </summary>
        protected override string ACCESS_TOKEN_URL { get; } = API_SERVER + "/oauth2/token";
        /// <summary>
        /// Sign-in falls back to the www host, not the API host, when ServerAddress is null.
        /// </summary>
        protected override string AUTHORIZE_URL { get; } = (ServerAddress ?? "https://www.dropbox.com") + "/oauth2/authorize";
        protected override bool DontUseWebView { get; } = true;

        public void InitializeAsync(object ui, Action<Result<TokenInfo>> initializeCallback)
        {
            InitializeAsync(this, AUTH_SCOPE, ui, initializeCallback);
        }

        public void InitializeAsync(IWebStorageService service, string scope, object ui, Action<Result<TokenInfo>> initializeCallback)
        {
            // Checked before the background task starts, so a null ui or callback throws to the
            // caller. Every later outcome arrives through the callback on a thread-pool thread.
            if (ui == null || initializeCallback == null)
            {
                throw new ArgumentNullException();
            }
            Task.Run(() =>
            {
                try
                {
                    using (var cancellationTokenSource = new CancellationTokenSource())
                    {
                        // A saved token is tried first. Blocking on .Result happens inside
                        // Task.Run, and any failure of this check falls through to a fresh
                        // sign-in.
                        if (!string.IsNullOrEmpty(accessToken))
                        {
                            try
                            {
                                // GetUserInfo contacts the server, so the check passes only when
                                // the saved token is still accepted.
                                if (GetUserInfo(cancellationTokenSource.Token).Result.ResultCode == ResultCode.Success)
                                {
                                    var tokenInfo = new TokenInfo { AccessToken = accessToken, RefreshToken = refreshToken };
                                    initializeCallback?.Invoke(new Result<TokenInfo>(ResultCode.Success, tokenInfo, null));
                                    return;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        var authorizationInfo = new OAuth2AuthorizationInfo();
                        authorizationInfo.ClientID = webStorageInfo.ClientId;
                        authorizationInfo.ClientSecret = webStorageInfo.ClientSecret;
                        authorizationInfo.Scope = scope;
                        // An empty ACCESS_TOKEN_URL leaves AccessTokenUrl null. The redirect
                        // address comes from the service settings.
                        authorizationInfo.AccessTokenUrl = !string.IsNullOrEmpty(ACCESS_TOKEN_URL) ? new Uri(ACCESS_TOKEN_URL) : null;
                        authorizationInfo.AuthorizeUrl = new Uri(AUTHORIZE_URL);
                        authorizationInfo.RedirectUrl = new Uri(webStorageInfo.RedirectURL);
                        ((AuthorizationInfo)authorizationInfo).DontUseWebView = DontUseWebView;
                        var controller = new AuthStateController();
                        // Also kept in the shared authController field, to which the custom
                        // redirect pages below are copied.
                        authController = controller;
                        var httpClient = ProxyClient();
                        // GetAuthenticationHeader is overridden below to return null, so no
                        // default Authorization header is set on this client.
                        var authenticationHeader = GetAuthenticationHeader();
                        if (authenticationHeader != null)
                        {
                            httpClient.DefaultRequestHeaders.Authorization = authenticationHeader;
                        }
                        controller.HttpClient = httpClient;
                        if (redirectHtml != null)
                        {
                            authController.RedirectHtml = redirectHtml;
                        }
                        if (ngRedirectHtml != null)
                        {
                            authController.NGRedirectHtml = ngRedirectHtml;
                        }
                        if (cancelRedirectHtml != null)
                        {
                            authController.CancelRedirectHtml = cancelRedirectHtml;
                        }
                        // On success the new tokens are stored in the accessToken and refreshToken
                        // fields, the same ones the saved-token check reads on the next call. Any
                        // other state is turned into a result code by ConvertToResultCode.
                        controller.AuthorizeCompleted += (s, e) =>
                        {
                            if (e.State == OAuthState.Success)
                            {
                                var tokenInfo = TokenInfo.CreateTokenInfo(OAuthVersion.OAuth2, e.TokenInfo);
                                accessToken = tokenInfo.AccessToken;
                                refreshToken = tokenInfo.RefreshToken;
                                initializeCallback?.Invoke(new Result<TokenInfo>(ResultCode.Success, tokenInfo, null));
                                return;
                            }
                            initializeCallback?.Invoke(new Result<TokenInfo>(ConvertToResultCode(e.State), null));
                        };
                        ((AuthStateControllerBase)controller).StartAuthorize(ui, authorizationInfo, "&token_access_type=offline");
                    }
                }
                catch (Exception ex)
                {
                    // Errors from building the request or starting authorization reach the caller
                    // only through the callback.
                    initializeCallback?.Invoke(new Result<TokenInfo>(ex));
                }
            });
        }

        public void CancelInitializeAsync()
        {
            CancelAuthorize();
        }

        public void SetCustomRedirectHtml(string html)
        {
            SetRedirectHtml(html);
        }

        public void SetCustomNGRedirectHtml(string html)
        {
            SetNGRedirectHtml(html);
        }

        public void SetCustomCancelRedirectHtml(string html)
        {
            SetCancelRedirectHtml(html);
        }

        protected override System.Net.Http.Headers.AuthenticationHeaderValue GetAuthenticationHeader()
        {
            return null;
        }

        protected async override Task<Result<string>> GetFolderPageUrl(IWebStorageFolder folder)
        {
            // The page URL is built from the folder's path, so a nested folder links to its own
            // page; the root's empty path gives the home page.
            return await Task.Run(() => new Result<string>(ResultCode.Success, "https://www.dropbox.com/home" + ((DropboxFolderContent)folder).PathDisplay, null)).ConfigureAwait(false);
        }

        /// <summary>
        /// Posts with no body. A missing name object leaves DisplayName null.
        /// </summary>
        public async Task<Result<ServiceUserInfo>> GetUserInfo(CancellationToken cancelToken)
        {
            try
            {
                using (var response = await PostAsync(GET_CURRENT_ACCOUNT_URL, null, cancelToken).ConfigureAwait(false))
                {
                    var account = JsonConvert.DeserializeObject<DropboxAccount>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                    return new Result<ServiceUserInfo>(ResultCode.Success, new ServiceUserInfo {ID = account.account_id, DisplayName = account.name?.display_name, Email = account.email}, null);
                }
            }
            catch (ServiceException ex)
            {
                return new Result<ServiceUserInfo>(ex.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<ServiceUserInfo>(ex);
            }
        }

        /// <summary>
        /// GetFile and GetFolder share GetItem and do not check the item's tag, so the caller
        /// decides whether the id names a file or a folder.
        /// </summary>
        public async Task<Result<IWebStorageFile>> GetFile(string id, CancellationToken cancellationToken)
        {
            try
            {
                var item = await GetItem(id, cancellationToken).ConfigureAwait(false);
                return new Result<IWebStorageFile>(ResultCode.Success, new DropboxFileContent(item, this), null);
            }
            catch (ServiceException ex)
            {
                return new Result<IWebStorageFile>(ex.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<IWebStorageFile>(ex);
            }
        }

        public async Task<Result<IWebStorageFolder>> GetFolder(string id, CancellationToken cancellationToken)
        {
            try
            {
                var item = await GetItem(id, cancellationToken).ConfigureAwait(false);
                return new Result<IWebStorageFolder>(ResultCode.Success, new DropboxFolderContent(item, this), null);
            }
            catch (ServiceException ex)
            {
                return new Result<IWebStorageFolder>(ex.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<IWebStorageFolder>(ex);
            }
        }

        /// <summary>
        /// No request is made; the root item is built locally each time.
        /// </summary>
        public async Task<Result<IWebStorageFolder>> GetRoot(CancellationToken cancellationToken)
        {
            var root = new DropboxRootFolderContent(CreateRootFolderItem(), this);
            return await Task.FromResult(new Result<IWebStorageFolder>(ResultCode.Success, root, null)).ConfigureAwait(false);
        }

        private DropboxItem CreateRootFolderItem()
        {
            // The empty path_display is what list_folder reads as the top level, and it also lets
            // GetParentFolder and folder creation handle the root.
            return new DropboxItem { name = "root", id = "root", path_display = "", path_lower = ""};
        }

        internal async Task<DropboxItem> CreateFolder(string path, CancellationToken cancellationToken)
        {
            var createFolderRequest = new CreateFolderRequest { path = path, autorename = true };
            var metaDataString = JsonConvert.SerializeObject(createFolderRequest);
            using (var response = await PostAsync(CREATE_FOLDER_URL, () => new StringContent(metaDataString, System.Text.Encoding.UTF8, "application/json"), cancellationToken).ConfigureAwait(false))
            {
                return JsonConvert.DeserializeObject<DropboxItem>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }

        /// <summary>
        /// ToString of these members is sent as the mode string, so the names must stay as they
        /// are. The numeric values are not sent.
        /// </summary>
        internal enum SearchMode
        {
            filename = 0,
            filename_and_content = 1,
            deleted_filename = 2
        }

        internal async Task<List<DropboxMatchItem>> Search(string searchKey, string searchPath, SearchMode searchMode, CancellationToken cancelToken)
        {
            // An empty or null key returns an empty list without a request.
            if (string.IsNullOrEmpty(searchKey))
            {
                return new List<DropboxMatchItem>();
            }
            var sumItems = new List<DropboxMatchItem>();
            var hasMore = true;
            var start = 0;
            // Pages of search_count matches are appended until more is false or a page comes back
            // empty. The next start value is taken from the response.
            while (hasMore)
            {
                var request = new DropboxSearchRequest { query = searchKey, path = searchPath, mode = searchMode.ToString(), max_results = search_count, start = start };
                var requestString = JsonConvert.SerializeObject(request);
                using (var response = await PostAsync(SEARCH_URL, () => new StringContent(requestString, System.Text.Encoding.UTF8, "application/json"), cancelToken).ConfigureAwait(false))
                {
                    var items = JsonConvert.DeserializeObject<DropboxSearchResponse>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                    if (items.matches == null || items.matches.Count < 1)
                    {
                        break;
                    }
                    sumItems.AddRange(items.matches);
                    hasMore = items.more;
                    start = items.start;
                }
            }
            return sumItems;
        }

        /// <summary>
        /// The parent path is the input with its last segment removed. For /A/B/c.txt the split
        /// gives four parts and the result is /A/B, which is looked up with GetFolder, while
        /// /A/c.txt gives /A. Both /c.txt and the empty root path give fewer than three parts and
        /// return the root.
        /// </summary>
        internal async Task<Result<IWebStorageFolder>> GetParentFolder(string path, CancellationToken cancellationToken)
        {
            var pathSplit = path.Split('/');
            if (pathSplit.Length < 3)
            {
                return await GetRoot(cancellationToken).ConfigureAwait(false);
            }
            else
            {
                var builder = new System.Text.StringBuilder();
                for (int i = 0; i < pathSplit.Length - 1; i++)
                {
                    builder.Append(pathSplit[i] + "/");
                }
                // Drops the trailing slash the loop adds after the last part.
                var parentFolderPath = builder.ToString(0, builder.Length - 1);
                return await GetFolder(parentFolderPath, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// id may be an item id or a path, since Refresh passes ids and GetParentFolder passes
        /// paths. root is answered locally.
        /// </summary>
        internal async Task<DropboxItem> GetItem(string id, CancellationToken cancellationToken)
        {
            if (id.Equals("root"))
            {
                return CreateRootFolderItem();
            }
            var metaData = new MetadataRequest { path = id, include_deleted = false, include_has_explicit_shared_members = false, include_media_info = false };
            var metaDataString = JsonConvert.SerializeObject(metaData);
            using (var response = await PostAsync(METADATA_URL, () => new StringContent(metaDataString, System.Text.Encoding.UTF8, "application/json"), cancellationToken).ConfigureAwait(false))
            {
                return JsonConvert.DeserializeObject<DropboxItem>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }
    }
}
