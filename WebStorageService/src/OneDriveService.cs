/*
 * Works with the signed-in user's OneDrive drive over HTTP and JSON, on top of the OAuth sign-in
 * and request helpers of StorageServiceBase. The public Get methods fetch one item and wrap it in
 * a folder or file object. They turn a ServiceException into its result code and any other
 * exception into an error result; the internal methods throw instead. Items are addressed by id,
 * except "root". Listing and search follow the next-page link until the server gives none.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WebStorageService.OneDrive;

namespace WebStorageService
{
    /// <summary>
    /// OneDrive client over the Microsoft Graph drive API of the signed-in user. Items are addressed by
    /// id; children and search replies are paged through @odata.nextLink.
    /// </summary>
    class OneDriveService : StorageServiceBase, IWebStorageService
    {
        /// <summary>
        /// Base address of the Graph and sign-in servers; the ELRAVO_ONEDRIVE_SERVER environment variable or this setting points both elsewhere.
        /// </summary>
        internal static string ServerAddress { get; set; } = Environment.GetEnvironmentVariable("ELRAVO_ONEDRIVE_SERVER");
        /// <summary>
        /// Read on every use, so a changed ServerAddress applies to the next request. Without a
        /// setting, the public Graph address is used.
        /// </summary>
        static string DRIVE_URL => (ServerAddress ?? "https://graph.microsoft.com") + "/v1.0/me/drive/";
        static string LOGIN_URL => (ServerAddress ?? "https://login.microsoftonline.com") + "/common/oauth2/v2.0/";
        /// <summary>
        /// files.readwrite grants read and write access to the user's files; offline_access asks
        /// for a refresh token, so access can continue without a new sign-in.
        /// </summary>
        static readonly string AUTH_SCOPE = "files.readwrite offline_access";

        /// <summary>
        /// Unlike DRIVE_URL, the sign-in addresses are fixed when an instance is built, so a later
        /// change of ServerAddress reaches only new instances.
        /// </summary>
        protected override string ACCESS_TOKEN_URL { get; } = LOGIN_URL + "token";
        protected override string AUTHORIZE_URL { get; } = LOGIN_URL + "authorize";
        /// <summary>
        /// Sign-in runs in the system browser.
        /// </summary>
        protected override bool DontUseWebView { get; } = true;

        public OneDriveService(WebStorageServiceInfo info, ProxySettings proxySettings = null) : base(info, proxySettings)
        {
        }

        public OneDriveService(WebStorageServiceInfo info, IWebProxy webProxy) : base(info, webProxy)
        {
        }

        public void InitializeAsync(object ui, Action<Result<TokenInfo>> initializeCallback)
        {
            InitializeAsync(this, AUTH_SCOPE, ui, initializeCallback);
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

        protected override AuthenticationHeaderValue GetAuthenticationHeader()
        {
            return null;
        }

        /// <summary>
        /// Reads the folder's item again by id to get its WebUrl. Failures become result codes in
        /// the same way as in the public Get methods.
        /// </summary>
        protected override async Task<Result<string>> GetFolderPageUrl(IWebStorageFolder folder)
        {
            try
            {
                var item = await GetItem(folder.ID, CancellationToken.None).ConfigureAwait(false);
                return new Result<string>(ResultCode.Success, item.WebUrl);
            }
            catch (ServiceException ex)
            {
                return new Result<string>(ex.Code);
            }
            catch (Exception ex)
            {
                return new Result<string>(ex);
            }
        }

        public async Task<Result<ServiceUserInfo>> GetUserInfo(CancellationToken cancelToken)
        {
            try
            {
                // The drive resource names its owner. If the owner or user is missing, the result
                // is still a success, with a null name and id.
                var drive = JsonConvert.DeserializeObject<DriveResponseInfo>(await ReadAsStringAsync(DRIVE_URL, cancelToken).ConfigureAwait(false));
                var user = drive.owner?.user;
                return new Result<ServiceUserInfo>(ResultCode.Success, new ServiceUserInfo { DisplayName = user?.displayName, ID = user?.id });
            }
            catch (ServiceException ex)
            {
                return new Result<ServiceUserInfo>(ex.Code);
            }
            catch (Exception ex)
            {
                return new Result<ServiceUserInfo>(ex);
            }
        }

        public async Task<Result<IWebStorageFolder>> GetRoot(CancellationToken cancellationToken)
        {
            // ItemUrl maps the literal "root" to the drive's root path instead of to an item id.
            return await GetFolder("root", cancellationToken).ConfigureAwait(false);
        }

        public async Task<Result<IWebStorageFolder>> GetFolder(string id, CancellationToken cancellationToken)
        {
            try
            {
                var item = await GetItem(id, cancellationToken).ConfigureAwait(false);
                // Callers must pass a folder id, because the item's Kind is not checked here.
                return new Result<IWebStorageFolder>(ResultCode.Success, new OneDriveFolderContent(item, this));
            }
            catch (ServiceException ex)
            {
                return new Result<IWebStorageFolder>(ex.Code);
            }
            catch (Exception ex)
            {
                return new Result<IWebStorageFolder>(ex);
            }
        }

        public async Task<Result<IWebStorageFile>> GetFile(string id, CancellationToken cancellationToken)
        {
            try
            {
                var item = await GetItem(id, cancellationToken).ConfigureAwait(false);
                return new Result<IWebStorageFile>(ResultCode.Success, new OneDriveFileContent(item, this));
            }
            catch (ServiceException ex)
            {
                return new Result<IWebStorageFile>(ex.Code);
            }
            catch (Exception ex)
            {
                return new Result<IWebStorageFile>(ex);
            }
        }

        /// <summary>
        /// "root" names the top of the drive; any other id is an item id.
        /// </summary>
        internal async Task<ItemInfoResponse> GetItem(string id, CancellationToken cancellationToken)
        {
            // Errors are not caught here; the public callers decide how they become results.
            return JsonConvert.DeserializeObject<ItemInfoResponse>(await ReadAsStringAsync(ItemUrl(id), cancellationToken).ConfigureAwait(false));
        }

        internal async Task<List<ItemInfoResponse>> GetChildrenList(string id, CancellationToken cancellationToken)
        {
            var items = new List<ItemInfoResponse>();
            // For example, id "root" gives DRIVE_URL + "root/children", and "ABC" gives DRIVE_URL
            // + "items/ABC/children".
            string url = ItemUrl(id) + "/children";
            while (!string.IsNullOrEmpty(url))
            {
                // Pages are read one after another, and all children are kept in memory until the
                // method returns. A page without value adds nothing, but its link is still
                // followed.
                var page = JsonConvert.DeserializeObject<ParseChildrenResponse>(await ReadAsStringAsync(url, cancellationToken).ConfigureAwait(false));
                if (page.value != null)
                {
                    items.AddRange(page.value);
                }
                // A missing or empty link ends the loop.
                url = page.NextLink;
            }
            return items;
        }

        /// <summary>
        /// parentPath is the parent's id followed by "/".
        /// </summary>
        internal async Task<ItemInfoResponse> CreateFolder(string parentPath, OneDriveCreateFolderRequest request, CancellationToken cancellationToken)
        {
            // The body is serialized once and the factory only wraps it, so each call of the
            // factory yields new content from the same text.
            string body = JsonConvert.SerializeObject(request);
            // parentPath already ends with "/"; for example, "ABC/" gives DRIVE_URL +
            // "items/ABC/children".
            using (var response = await PostAsync(DRIVE_URL + "items/" + parentPath + "children",
                () => new StringContent(body, System.Text.Encoding.UTF8, "application/json"), cancellationToken).ConfigureAwait(false))
            {
                return JsonConvert.DeserializeObject<ItemInfoResponse>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }

        /// <summary>
        /// Puts the whole file in one request under the parent; a file of the same name is replaced.
        /// </summary>
        internal async Task<ItemInfoResponse> UploadFrom(Stream stream, string parentId, string fileName, CancellationToken cancellationToken)
        {
            // The whole stream is read into memory first, because the content is sent in a single
            // PUT.
            byte[] data = LoadFile(stream);
            // Addresses the file by name under the parent as items/{parentId}:/{name}:/content.
            // The name is escaped so that spaces and similar characters stay part of the name; for
            // example, "a b.txt" becomes "a%20b.txt".
            string url = DRIVE_URL + "items/" + parentId + ":/" + Uri.EscapeDataString(fileName) + ":/content";
            using (var response = await PutAsync(url, () => new ByteArrayContent(data) { Headers = { { "Content-Type", "application/octet-stream" } } },
                cancellationToken).ConfigureAwait(false))
            {
                return JsonConvert.DeserializeObject<ItemInfoResponse>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }

        /// <summary>
        /// A null folderId searches the whole drive. Every page of hits is collected.
        /// </summary>
        internal async Task<List<ItemInfoResponse>> Search(string searchKey, string folderId, CancellationToken cancellationToken)
        {
            var items = new List<ItemInfoResponse>();
            // A null or empty key returns no hits and sends no request.
            if (string.IsNullOrEmpty(searchKey))
            {
                return items;
            }
            // Quotes are doubled first so a quote cannot end the q='...' literal, and only then is
            // the key escaped for the URL; for example, "it's" becomes "it''s" before escaping. A
            // null folderId searches from "root".
            string url = ItemUrl(folderId ?? "root") + "/search(q='" + Uri.EscapeDataString(searchKey.Replace("'", "''")) + "')";
            while (!string.IsNullOrEmpty(url))
            {
                var page = JsonConvert.DeserializeObject<SearchResponseInfo>(await ReadAsStringAsync(url, cancellationToken).ConfigureAwait(false));
                if (page.value != null)
                {
                    items.AddRange(page.value);
                }
                // Search pages carry their link as ODataNextLink, whereas children pages use
                // NextLink.
                url = page.ODataNextLink;
            }
            return items;
        }

        internal async Task<long> DownloadTo(Stream stream, string url, CancellationToken cancellationToken)
        {
            // The response stream is disposed after copying, and its reported Length is returned
            // as the byte count.
            using (Stream original = await ReadAsStreamAsync(url, cancellationToken).ConfigureAwait(false))
            {
                original.CopyTo(stream);
                return original.Length;
            }
        }

        /// <summary>
        /// Fetches the custom-size thumbnail c{width}x{height} of the item.
        /// </summary>
        internal async Task<Stream> GetThumbnail(string id, int height, int width, CancellationToken cancellationToken)
        {
            // For example, width 300 and height 400 give "c300x400", the custom size name the
            // select query asks for.
            string size = "c" + width + "x" + height;
            var reply = JsonConvert.DeserializeObject<CustomThumbnaliResponse>(
                await ReadAsStringAsync(ItemUrl(id) + "/thumbnails?select=" + size, cancellationToken).ConfigureAwait(false));
            // An empty or missing reply, or no url in the first thumbnail entry, is reported as an
            // item that was not found.
            string url = reply?.value?.Count > 0 ? reply.value[0].c300x400?.url : null;
            if (url == null)
            {
                throw new ServiceException(ResultCode.Error_ItemNotFound);
            }
            var thumbnail = new MemoryStream();
            await DownloadTo(thumbnail, url, cancellationToken).ConfigureAwait(false);
            // Rewound so the caller reads the thumbnail from its start.
            thumbnail.Position = 0;
            return thumbnail;
        }

        static string ItemUrl(string id)
        {
            // For example, "root" gives DRIVE_URL + "root" and "ABC" gives DRIVE_URL +
            // "items/ABC". The comparison is case-sensitive, so "Root" is treated as an item id.
            return id == "root" ? DRIVE_URL + "root" : DRIVE_URL + "items/" + id;
        }
    }
}
