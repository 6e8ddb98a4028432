/*
 * A Google Drive v2 client built on StorageServiceBase. It supplies the OAuth endpoints and Drive
 * scope for the base class's authorization flow. Its internal helpers send requests through the
 * base class's read and post methods, deserialize the JSON into FileInfoItem objects or lists, and
 * are called back by the folder, file and search wrappers it creates. The public entry points
 * GetRoot, GetFolder, GetFile and GetUserInfo turn failures into Results instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace WebStorageService
{
    class GoogleDriveService: StorageServiceBase, IWebStorageService
    {
        private static string DRIVE_URL_V2 = "https://www.googleapis.com/drive/v2";
        /// <summary>
        /// This ends in "?", so UploadFrom appends its query directly without a separator.
        /// </summary>
        private static string DRIVE_UPLOAD_V2 = "https://www.googleapis.com/upload/drive/v2/files?";
        private static readonly string AUTH_SCOPE = "https://www.googleapis.com/auth/drive";

        protected override string ACCESS_TOKEN_URL { get; } = "https://accounts.google.com/o/oauth2/token";
        protected override string AUTHORIZE_URL { get; } = "https://accounts.google.com/o/oauth2/auth";
        protected override bool DontUseWebView { get; } = true;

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
        /// Task.Run only wraps a synchronous string build. The folder ID is escaped with
        /// Uri.EscapeDataString so that characters such as "/" cannot alter the path.
        /// </summary>
        protected override async Task<Result<string>> GetFolderPageUrl(IWebStorageFolder folder)
        {
            return await Task.Run(() =>
            {
                var url = $"https://drive.google.com/drive/u/0/folders/{Uri.EscapeDataString(folder.ID)}";
                return new Result<string>(ResultCode.Success, url, null);
            }).ConfigureAwait(false);
        }

        public GoogleDriveService(WebStorageServiceInfo info, ProxySettings proxySettings=null)
        : base(info, proxySettings)
        {
        }

        public GoogleDriveService(WebStorageServiceInfo info, IWebProxy webProxy)
        : base(info, webProxy)
        {
        }

        #region helper
        /// <summary>
        /// Buffers the whole response in memory and disposes the network stream before returning.
        /// The MemoryStream is built over a fixed array of content.Length bytes, so the response
        /// stream must report its length; one that cannot throws NotSupportedException. The
        /// position is reset to 0 so the caller reads from the start.
        /// </summary>
        internal async Task<System.IO.Stream> DownloadFromUrl(string url, CancellationToken cancellationToken)
        {
            System.IO.Stream content = await ReadAsStreamAsync(url, cancellationToken).ConfigureAwait(false);
            try
            {
                var ms = new System.IO.MemoryStream(new byte[content.Length]);
                content.CopyTo(ms);
                ms.Position = 0;
                return ms;
            }
            finally
            {
                if (content != null)
                {
                    content.Dispose();
                }
            }
        }

        /// <summary>
        /// Copies the response into the caller's stream and returns content.Length, so the returned
        /// count is the size the response stream reports.
        /// </summary>
        internal async Task<long> DownloadTo(System.IO.Stream stream, string url, CancellationToken cancellationToken)
        {
            System.IO.Stream content = await ReadAsStreamAsync(url, cancellationToken).ConfigureAwait(false);
            try
            {
                content.CopyTo(stream);
                return content.Length;
            }
            finally
            {
                if (content != null)
                {
                    content.Dispose();
                }
            }
        }

        /// <summary>
        /// Sends a multipart/related body whose first part is the JSON metadata and whose second
        /// part is the file bytes, tagged with the request's MIME type. The input stream is read
        /// fully into a byte array first. PostAsync takes a factory rather than content, so each
        /// invocation builds a new MultipartContent around the same serialized metadata and bytes.
        /// </summary>
        internal async Task<FileInfoItem> UploadFrom(System.IO.Stream stream, GoogleDriveCreateFolderRequest metadata, CancellationToken cancellationToken)
        {
            string metaDetaString = Newtonsoft.Json.JsonConvert.SerializeObject(metadata); //NOTE: simple upload does not support passing metadata
            var byteArray = LoadFile(stream);
            Func<HttpContent> func = () => 
            {
                var multipartContent1 = new MultipartContent("related");
                StringContent googleDriveStringContent = new StringContent(metaDetaString, Encoding.UTF8, "application/json");
                var byteArrayContent1 = new ByteArrayContent(byteArray);
                byteArrayContent1.Headers.Add("Content-Type", metadata.mimeType);
                multipartContent1.Add(googleDriveStringContent);
                multipartContent1.Add(byteArrayContent1);
                return multipartContent1;
            };
            // Produces ".../files?uploadType=multipart". The response body is the created file's
            // metadata.
            using (HttpResponseMessage ret = await PostAsync(DRIVE_UPLOAD_V2 + "uploadType=multipart", func, cancellationToken).ConfigureAwait(false))
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<FileInfoItem>(await ret.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }

        /// <summary>
        /// Posts the metadata alone as JSON to /files. Whether a folder is created depends on the
        /// mimeType the caller put in the request.
        /// </summary>
        internal async Task<FileInfoItem> CreateFolder(GoogleDriveCreateFolderRequest metadata, CancellationToken cancellationToken)
        {
            string metaDataString = Newtonsoft.Json.JsonConvert.SerializeObject(metadata);
            using (HttpResponseMessage ret = await PostAsync($"{DRIVE_URL_V2}/files", () =>
            {
                return new StringContent(metaDataString, Encoding.UTF8, "application/json");
            }, cancellationToken).ConfigureAwait(false))
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<FileInfoItem>(await ret.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }

        /// <summary>
        /// Lists the items whose parents include id, following the paging links. Each page's
        /// nextLink becomes the next URL, and the loop goes on while nextPageToken is non-empty. It
        /// stops early on an empty page. For example, pages of 100, 100 and 40 items, the last
        /// without a token, yield 240 items before filtering.
        /// </summary>
        internal async Task<List<FileInfoItem>> GetChildrenList(string id, CancellationToken cancellationToken)
        {
            var targetUrl = $"{DRIVE_URL_V2}/files?q='{id}'+in+parents";
            List<FileInfoItem> allItems = new List<FileInfoItem>();
            bool more = true;
            while (more)
            {
                var page = Newtonsoft.Json.JsonConvert.DeserializeObject<GoogleFilesList>(await ReadAsStringAsync(targetUrl, cancellationToken).ConfigureAwait(false));
                if (page.items == null || page.items.Count < 1)
                {
                    break;
                }
                allItems.AddRange(page.items);
                targetUrl = page.nextLink;
                more = !string.IsNullOrEmpty(page.nextPageToken);
            }

            // Hidden and trashed items are dropped after all pages are collected.
            return new List<FileInfoItem>(allItems.Where(e => !e.labels.hidden && !e.labels.trashed));
        }

        /// <summary>
        /// The response for a single item is deserialized into FileInfoItem with no check on its
        /// MIME type.
        /// </summary>
        internal async Task<FileInfoItem> GetItem(string id, CancellationToken cancelToken)
        {
            var targetUrl = DRIVE_URL_V2 + $"/files/{id}";
            return Newtonsoft.Json.JsonConvert.DeserializeObject<FileInfoItem>(await ReadAsStringAsync(targetUrl, cancelToken).ConfigureAwait(false));
        }

        /// <summary>
        /// An empty or null key returns an empty list without any request. Otherwise every file
        /// visible to the account is listed, in pages of up to 1000. FetchAllChildren then walks
        /// the tree below folderId in memory, and the result is filtered by a case-insensitive
        /// title substring. For example, the key "Rep" matches both "report.pdf" and "MyREPO".
        /// </summary>
        internal async Task<List<FileInfoItem>> Search(string searchKey, string folderId, CancellationToken cancelToken)
        {
            if (string.IsNullOrEmpty(searchKey))
            {
                return new List<FileInfoItem>();
            }

            List<FileInfoItem> allItems = new List<FileInfoItem>();
            var targetUrl = $"{DRIVE_URL_V2}/files?maxResults=1000";
            bool more = true;
            while (more)
            {
                var page = Newtonsoft.Json.JsonConvert.DeserializeObject<GoogleFilesList>(await ReadAsStringAsync(targetUrl, cancelToken).ConfigureAwait(false));
                if (page.items == null || page.items.Count < 1)
                {
                    break;
                }
                allItems.AddRange(page.items);
                targetUrl = page.nextLink;
                more = !string.IsNullOrEmpty(page.nextPageToken);
            }

            List<FileInfoItem> foundItems = new List<FileInfoItem>();
            FetchAllChildren(folderId, allItems, ref foundItems);

            var searchKeyToLower = searchKey.ToLowerInvariant();
            return new List<FileInfoItem>(foundItems.Where(e => (!e.labels.hidden && !e.labels.trashed && e.title.ToLowerInvariant().Contains(searchKeyToLower))));
        }

        /// <summary>
        /// Recurses depth-first. Each level scans the full allItems list for entries whose parents
        /// contain id. An item whose parents include two folders in the subtree is added once for
        /// each such parent.
        /// </summary>
        private void FetchAllChildren(string id, List<FileInfoItem> allItems, ref List<FileInfoItem> foundItems)
         {
            var children = new List<FileInfoItem>();
            foreach (var item in allItems)
            {
                if (item.parents.Where(e => string.Equals(id, e.id)).Count() > 0)
                {
                    children.Add(item);
                }
            }

            foundItems.AddRange(children);

            foreach(var child in children)
            {
                // Only children whose MIME type ends in "folder" are descended into.
                if (child.mimeType.EndsWith("folder"))
                {
                    var id_ = child.id;
                    FetchAllChildren(id_, allItems, ref foundItems);
                }
            }
        }

        #region private
        /// <summary>
        /// Only forwards to the base class's RefreshAccessToken.
        /// </summary>
        private async Task GetAccessToken(CancellationToken cancellationToken)
        {
            await RefreshAccessToken(cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Reads the /about resource, from which GetUserInfo takes the user fields.
        /// </summary>
        private async Task<Result<GoogleDriveAbout>> GetAbout(CancellationToken cancelToken)
        {
            try
            {
                var targetUrl = DRIVE_URL_V2 + "/about";
                var ret = Newtonsoft.Json.JsonConvert.DeserializeObject<GoogleDriveAbout>(await ReadAsStringAsync(targetUrl, cancelToken).ConfigureAwait(false));
                return new Result<GoogleDriveAbout>(ResultCode.Success, ret, null);
            }
            catch (ServiceException ex)
            {
                return new Result<GoogleDriveAbout>(ex.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<GoogleDriveAbout>(ex);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Maps the about user's displayName, emailAddress and permissionId. A missing user leaves
        /// all three null through the ?. operator while still reporting Success.
        /// </summary>
        public async Task<Result<ServiceUserInfo>> GetUserInfo(CancellationToken cancelToken)
        {
            try
            {
                var result = await GetAbout(cancelToken).ConfigureAwait(false);
                if (result.ResultCode != ResultCode.Success)
                    return new Result<ServiceUserInfo>(result.ResultCode, result.Ex);

                var account = result.ResultObj.user;
                var user = new ServiceUserInfo()
                {
                    DisplayName = account?.displayName,
                    Email = account?.emailAddress,
                    ID = account?.permissionId
                };

                return new Result<ServiceUserInfo>(ResultCode.Success, user, null);
            }
            catch (ServiceException se)
            {
                return new Result<ServiceUserInfo>(se.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<ServiceUserInfo>(ex);
            }
        }

        /// <summary>
        /// "root" is the Drive API alias for the top folder, so no stored ID is needed.
        /// </summary>
        public async Task<Result<IWebStorageFolder>> GetRoot(CancellationToken cancellationToken)
        {
            return await GetFolder("root", cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Whatever item the ID names is wrapped as a folder; its MIME type is not checked here.
        /// </summary>
        public async Task<Result<IWebStorageFolder>> GetFolder(string id, CancellationToken cancellationToken)
        {
            try
            {
                var item = await GetItem(id, cancellationToken).ConfigureAwait(false);
                return new Result<IWebStorageFolder>(ResultCode.Success, new GoogleDriveFolderContent(item, this), null);
            }
            catch (ServiceException se)
            {
                return new Result<IWebStorageFolder>(se.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<IWebStorageFolder>(ex);
            }
        }

        /// <summary>
        /// As with GetFolder, the item is wrapped as a file without checking its MIME type.
        /// </summary>
        public async Task<Result<IWebStorageFile>> GetFile(string id, CancellationToken cancellationToken)
        {
            try
            {
                var item = await GetItem(id, cancellationToken).ConfigureAwait(false);
                return new Result<IWebStorageFile>(ResultCode.Success, new GoogleDriveFileContent(item, this), null);
            }
            catch (ServiceException se)
            {
                return new Result<IWebStorageFile>(se.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<IWebStorageFile>(ex);
            }
        }
    }
}
