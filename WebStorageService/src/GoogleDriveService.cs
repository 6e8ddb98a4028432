/*
 * Google Drive storage client built on StorageServiceBase, which supplies the HTTP calls, OAuth
 * sign-in and token refresh. The public methods never throw: they turn a ServiceException into its
 * code and any other exception into a failed Result. The internal helpers do throw, and they are
 * called by GoogleDriveFolderContent and GoogleDriveFileContent, which are given this instance.
 * Listing and search follow Drive v2 paging through nextLink until a page is empty or carries no
 * nextPageToken. Every endpoint is built from ServerAddress, so one setting redirects both the
 * Drive and sign-in traffic.
 */
using AuthController;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace WebStorageService
{
    class GoogleDriveService : StorageServiceBase, IWebStorageService, IWebService
    {
        #region Public API
        /// <summary>
        /// Hands the base sign-in flow this service and the drive.file scope; the callback receives
        /// the token result.
        /// </summary>
        public void InitializeAsync(object ui, Action<Result<TokenInfo>> initializeCallback)
        {
            InitializeAsync(this, AUTH_SCOPE, ui, initializeCallback);
        }

        /// <summary>
        /// Stops an authorization that InitializeAsync has started.
        /// </summary>
        public void CancelInitializeAsync()
        {
            CancelAuthorize();
        }

        /// <summary>
        /// These setters only forward to the base class, which keeps the pages shown after success,
        /// failure (NG) or cancellation of sign-in.
        /// </summary>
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
        protected override async Task<Result<string>> GetFolderPageUrl(IWebStorageFolder folder)
        {
            // The ID is escaped so characters such as '/' or spaces cannot change the URL path; no
            // request is made.
            return await Task.Run(()=> { return new Result<string>(ResultCode.Success, "https://drive.google.com/drive/u/0/folders/" + Uri.EscapeDataString(folder.ID)); }).ConfigureAwait(false);
        }
        public async Task<Result<ServiceUserInfo>> GetUserInfo(CancellationToken cancelToken)
        {
            try {
                // A failed GetAbout passes its code and exception through unchanged.
                Result<GoogleDriveAbout> about = await GetAbout(cancelToken).ConfigureAwait(false);
                if (about.ResultCode != ResultCode.Success) {
                    return new Result<ServiceUserInfo>(about.ResultCode, about.Ex);
                }
                // user may be null, and the null-conditionals then leave every field of the result
                // null rather than throwing.
                GoogleDriveUserInfo info = about.ResultObj.user;
                ServiceUserInfo retInfo = new ServiceUserInfo {
                    DisplayName = info?.displayName,
                    Email = info?.emailAddress,
                    ID = info?.permissionId
                };
                return new Result<ServiceUserInfo>(ResultCode.Success, retInfo);
            }
            catch (ServiceException ex) {
                return new Result<ServiceUserInfo>(ex.Code);
            }
            catch (Exception ex) {
                return new Result<ServiceUserInfo>(ex);
            }
        }
        public async Task<Result<IWebStorageFolder>> GetRoot(CancellationToken cancellationToken)
        {
            // No request is made: "root" is the Drive alias for the account's top folder, so a
            // bare item holding only that id is enough.
            return await Task.Run(() => {
                FileInfoItem item = new FileInfoItem {
                    id = "root"
                };
                return new Result<IWebStorageFolder>(ResultCode.Success, new GoogleDriveFolderContent(item, this));
            });
        }
        public async Task<Result<IWebStorageFolder>> GetFolder(string id, CancellationToken cancellationToken)
        {
            try {
                // The item is fetched by id and wrapped as a folder; its mime type is not checked
                // here.
                FileInfoItem item = await GetItem(id, cancellationToken).ConfigureAwait(false);
                return new Result<IWebStorageFolder>(ResultCode.Success, new GoogleDriveFolderContent(item, this));
            } catch (ServiceException ex) {
                return new Result<IWebStorageFolder>(ex.Code);
            } catch (Exception ex) {
                return new Result<IWebStorageFolder>(ex);
            }
        }
        public async Task<Result<IWebStorageFile>> GetFile(string id, CancellationToken cancellationToken)
        {
            try {
                FileInfoItem item = await GetItem(id, cancellationToken).ConfigureAwait(false);
                return new Result<IWebStorageFile>(ResultCode.Success, new GoogleDriveFileContent(item, this));
            }
            catch (ServiceException ex) {
                return new Result<IWebStorageFile>(ex.Code);
            }
            catch (Exception ex) {
                return new Result<IWebStorageFile>(ex);
            }
        }
        #endregion
        public GoogleDriveService(WebStorageServiceInfo info, ProxySettings proxySettings = null) : base(info, proxySettings)
        { }
        public GoogleDriveService(WebStorageServiceInfo info, IWebProxy webProxy) : base(info, webProxy)
        { }
        internal async Task<Stream> DownloadFromUrl(string url, CancellationToken cancellationToken)
        {
            using (Stream original = await ReadAsStreamAsync(url, cancellationToken).ConfigureAwait(false)) {
                // The buffer is sized from original.Length, so the source stream must report a
                // length; a MemoryStream over a fixed array cannot grow beyond it.
                MemoryStream ret = new MemoryStream(new byte[original.Length]);
                original.CopyTo(ret);
                // Rewound, so the caller reads from the start.
                ret.Position = 0;
                return ret;
            }
        }
        internal async Task<long> DownloadTo(Stream stream, string url, CancellationToken cancellationToken)
        {
            using (Stream original = await ReadAsStreamAsync(url, cancellationToken).ConfigureAwait(false)) {
                // The copy runs synchronously, and the returned count is the source stream's
                // reported Length.
                original.CopyTo(stream);
                return original.Length;
            }
        }
        internal async Task<FileInfoItem> UploadFrom(Stream stream, GoogleDriveCreateFolderRequest metadata, string folderId, CancellationToken cancellationToken)
        {
            // The metadata is serialized and the file bytes are read once, here; contentGetter
            // then builds a fresh multipart/related body from them on each call, with the JSON
            // metadata first and the bytes second.
            string metaDetaString = JsonConvert.SerializeObject(metadata);
            byte[] byteArray = LoadFile(stream);

            Func<HttpContent> contentGetter = () => {
                MultipartContent httpContent = new MultipartContent("related");

                HttpContent jsonContent = new StringContent(metaDetaString, Encoding.UTF8, "application/json");

                ByteArrayContent bytesContent = new ByteArrayContent(byteArray);
                // The file part is labelled with the metadata's mimeType.
                bytesContent.Headers.Add("Content-Type", metadata.mimeType);

                httpContent.Add(jsonContent);
                httpContent.Add(bytesContent);

                return httpContent;
            };
            // Delete previously uploaded files with the same name
            List<FileInfoItem> existingFiles = await GetChildrenList(folderId, cancellationToken).ConfigureAwait(false);

            // Only the first child whose originalFilename equals the title, compared
            // case-sensitively, is replaced; items without originalFilename never match.
            FileInfoItem existingFile = existingFiles?.FirstOrDefault(x => !string.IsNullOrEmpty(x.originalFilename) && x.originalFilename.Equals(metadata.title));
            if (existingFile != null) {
                // The delete goes to the v3 files endpoint by id; if it fails, a ServiceException
                // is thrown and the upload is not attempted.
                using (HttpResponseMessage response = await DeleteAsync(DRIVE_URL_V3_FILES + existingFile.id, contentGetter, cancellationToken).ConfigureAwait(false)) {
                    if (!response.IsSuccessStatusCode) {
                        throw new ServiceException(ResultCode.Error_ServerError, "");
                    }
                }
            }

            // The multipart upload goes to the v2 upload endpoint, and the response body is read
            // as the new file's metadata.
            using (HttpResponseMessage response = await PostAsync(DRIVE_UPLOAD_V2 + "uploadType=multipart", contentGetter, cancellationToken).ConfigureAwait(false)) {
                return JsonConvert.DeserializeObject<FileInfoItem>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }
        internal async Task<FileInfoItem> CreateFolder(GoogleDriveCreateFolderRequest metadata, CancellationToken cancellationToken)
        {
            string metaDataString = JsonConvert.SerializeObject(metadata);
            // Only the JSON metadata is posted, with no file content; the reply is parsed as the
            // created item.
            using (HttpResponseMessage response = await PostAsync(DRIVE_URL_V2 + "/files", () => {
                return new StringContent(metaDataString, Encoding.UTF8, "application/json");
            }, cancellationToken).ConfigureAwait(false)) {
                return JsonConvert.DeserializeObject<FileInfoItem>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }

        internal async Task<List<FileInfoItem>> GetChildrenList(string id, CancellationToken cancellationToken)
        {
            // The Drive query "'id' in parents" selects direct children only; the id is inserted
            // into the query unescaped.
            string url = string.Format(DRIVE_URL_V2 + "/files?q= '" + id + "' in parents");
            List<FileInfoItem> allItems = new List<FileInfoItem>();
            bool hasData = true;
            // Paging ends on an empty page or when nextPageToken is absent. For example, with
            // three pages where only the first two carry a token, all three are added and the loop
            // stops. Hidden and trashed items are removed only after every page is gathered.
            while (hasData) {
                string data = await ReadAsStringAsync(url, cancellationToken).ConfigureAwait(false);
                GoogleFilesList list = JsonConvert.DeserializeObject<GoogleFilesList>(data);

                if (list.items == null || list.items.Count < 1) {
                    break;
                }
                // Adding founded items to list
                allItems.AddRange(list.items);
                // Set next page link
                url = list.nextLink;
                // if there is no nextPageToken field - there is no more files, so stop cycle
                hasData = !string.IsNullOrEmpty(list.nextPageToken);
            }
            // Removing hidden or trashed items
            return new List<FileInfoItem>(allItems.Where(e => !e.labels.hidden && !e.labels.trashed));
        }
        internal async Task<FileInfoItem> GetItem(string id, CancellationToken cancelToken)
        {
            // A single v2 metadata read by id; a failed read surfaces as whatever
            // ReadAsStringAsync throws.
            string url = DRIVE_URL_V2 + "/files/" + id;
            string item = await ReadAsStringAsync(url, cancelToken).ConfigureAwait(false);
            return JsonConvert.DeserializeObject<FileInfoItem>(item);
        }
        internal async Task<List<FileInfoItem>> Search(string searchKey, string folderId, CancellationToken cancelToken)
        {
            // A null or empty key returns an empty list without any request.
            if (string.IsNullOrEmpty(searchKey)) {
                return new List<FileInfoItem>();
            }
            List<FileInfoItem> allItems = new List<FileInfoItem>();
            // Every file visible to the account is listed, up to 1000 per page, and the filtering
            // happens locally afterwards.
            string url = string.Format(DRIVE_URL_V2 + "/files?maxResults=1000");
            bool hasData = true;
            while (hasData) {
                string data = await ReadAsStringAsync(url, cancelToken).ConfigureAwait(false);
                GoogleFilesList list = JsonConvert.DeserializeObject<GoogleFilesList>(data);

                if (list.items == null || list.items.Count < 1) {
                    break;
                }
                // Adding founded items to list
                allItems.AddRange(list.items);
                // Set next page link
                url = list.nextLink;
                // if there is no nextPageToken field - there is no more files, so stop cycle
                hasData = !string.IsNullOrEmpty(list.nextPageToken);
            }
            List<FileInfoItem> foundItems = new List<FileInfoItem>();

            // Narrows the full listing to the descendants of folderId, at any depth.
            FetchAllChildren(folderId, allItems, ref foundItems);

            // The match is a case-insensitive substring test on title using invariant lowercasing;
            // "Rep" matches "report.PDF".
            string key = searchKey.ToLowerInvariant();
            return new List<FileInfoItem>(foundItems.Where((e) => {
                if (!e.labels.hidden &&
                    !e.labels.trashed &&
                    e.title.ToLowerInvariant().Contains(key)) {
                    return true;
                }
                return false;
            }));
        }
        /// <summary>
        /// Depth-first walk over the already fetched list. Each level scans allItems for items
        /// whose parents include id, adds them, then recurses into those whose mimeType ends with
        /// "folder". For example, if folder A holds folder B and B holds file c, the first pass
        /// adds B and recursing into B adds c.
        /// </summary>
        void FetchAllChildren(string id, List<FileInfoItem> allItems, ref List<FileInfoItem> foundItems)
        {
            var tmpList = new List<FileInfoItem>();
            // Search direct children
            foreach (FileInfoItem i in allItems) {
                if (i.parents.Where(e => string.Equals(id, e.id)).Count() > 0) {
                    tmpList.Add(i);
                }
            }
            // Add to list of founded items
            foundItems.AddRange(tmpList);
            // Recursive push all children
            foreach (FileInfoItem i in tmpList) {
                if (i.mimeType.EndsWith("folder")) {
                    FetchAllChildren(i.id, allItems, ref foundItems);
                }
            }
        }
        /// <summary>
        /// Delegates to the base refresh.
        /// </summary>
        async Task GetAccessToken(CancellationToken cancellationToken)
        {
            await RefreshAccessToken(cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Reads the v2 about resource, which carries the user block used by GetUserInfo.
        /// </summary>
        async Task<Result<GoogleDriveAbout>> GetAbout(CancellationToken cancelToken)
        {
            try {
                string url = DRIVE_URL_V2 + "/about";
                string user = await ReadAsStringAsync(url, cancelToken).ConfigureAwait(false);
                GoogleDriveAbout retInfo = JsonConvert.DeserializeObject<GoogleDriveAbout>(user);
                return new Result<GoogleDriveAbout>(ResultCode.Success, retInfo);
            } catch (ServiceException ex) {
                return new Result<GoogleDriveAbout>(ex.Code);
            } catch (Exception ex) {
                return new Result<GoogleDriveAbout>(ex);
            }
        }

        /// <summary>
        /// Base address of the Drive and sign-in servers; the ELRAVO_GOOGLEDRIVE_SERVER environment variable or this setting points both elsewhere.
        /// </summary>
        internal static string ServerAddress { get; set; } = Environment.GetEnvironmentVariable("ELRAVO_GOOGLEDRIVE_SERVER");
        /// <summary>
        /// These URL properties are evaluated on every access, so a later change to ServerAddress
        /// affects them.
        /// </summary>
        static string DRIVE_URL_V2 => (ServerAddress ?? "https://www.googleapis.com") + "/drive/v2";
        static string DRIVE_UPLOAD_V2 => (ServerAddress ?? "https://www.googleapis.com") + "/upload/drive/v2/files?";
        static string DRIVE_URL_V3_FILES => (ServerAddress ?? "https://www.googleapis.com") + "/drive/v3/files/";
        /// <summary>
        /// This is a scope identifier, not an endpoint, so ServerAddress does not change it;
        /// drive.file limits access to the files this app creates or opens.
        /// </summary>
        static readonly string AUTH_SCOPE = "https://www.googleapis.com/auth/drive.file";
        /// <summary>
        /// Unlike the Drive URLs, the two sign-in URLs are fixed when the instance is constructed,
        /// so a change to ServerAddress only affects instances created afterwards.
        /// </summary>
        protected override string ACCESS_TOKEN_URL { get; } = (ServerAddress ?? "https://accounts.google.com") + "/o/oauth2/token";
        protected override string AUTHORIZE_URL { get; } = (ServerAddress ?? "https://accounts.google.com") + "/o/oauth2/auth";
        protected override bool DontUseWebView { get; } = true;
    }
}
