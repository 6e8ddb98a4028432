/*
 * Adapts Drive metadata records (FileInfoItem) to the app's storage abstractions: a folder
 * wrapper, a file wrapper and a search-result pager, plus plain JSON-shaped request and listing
 * classes. The folder wrapper loads its children through the shared GoogleDriveService once and
 * keeps them in a cache. GetChildren and GetChildCount both read that cache, UploadFrom may append
 * to it, and Refresh clears it. Listings and search hits are split into folders and files by
 * whether the MIME type ends in "folder". Most public operations catch ServiceException and turn
 * it into a result with its code; any other exception becomes a result that carries the exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace WebStorageService
{
    /// <summary>
    /// Wraps one Drive folder item. The child list is cached on first use and cleared by Refresh.
    /// </summary>
    class GoogleDriveFolderContent : IWebStorageFolder, IWebContent
    {
        /// <summary>
        /// Metadata for this folder. Refresh swaps it for a freshly fetched record, so ID, Name and
        /// the dates show the last successful reload.
        /// </summary>
        private FileInfoItem item;
        private GoogleDriveService service;
        /// <summary>
        /// Null means the child listing is not loaded yet. GetChildrenList fills it, UploadFrom
        /// appends to it when it is loaded, and Refresh sets it back to null. GetChildren and
        /// GetChildCount share this one list.
        /// </summary>
        private List<FileInfoItem> childrenList;
        public GoogleDriveFolderContent(FileInfoItem item, GoogleDriveService service)
        {
            this.item = item;
            this.service = service;
        }
        public string ID {
            get {
                return item.id;
            }
        }

        public string Name {
            get {
                return item.title;
            }
        }
        public DateTime CreatedDate {
            get {
                return item.createdDate;
            }
        }

        public DateTime LastModifiedDate {
            get {
                return item.modifiedDate;
            }
        }

        /// <summary>
        /// Pages through the cached listing. For example, with 12 children, offset 10 and length 5,
        /// only indices 10 and 11 are visited. Folders and files go into separate lists, and each
        /// list keeps the listing order.
        /// </summary>
        public async Task<Result<StorageItems>> GetChildren(int offset, int length, CancellationToken cancellationToken)
        {
            try {
                Result<List<FileInfoItem>> children = await GetChildrenList(cancellationToken).ConfigureAwait(false);
                if (children.ResultCode == ResultCode.Success) {
                    var storageItems = new StorageItems();
                    // Reads the cached field that GetChildrenList filled in just above. An offset
                    // past the end, or a length of zero or less, gives an empty result.
                    for (int i = offset; i < offset + length && i < childrenList.Count; i++) {
                        // This local shadows the item field. It is the child record, not this
                        // folder's own metadata.
                        FileInfoItem item = childrenList[i];
                        // Anything whose MIME type ends in "folder" becomes a folder wrapper;
                        // everything else is treated as a file.
                        if (item.mimeType.EndsWith("folder")) {
                            IWebStorageFolder folder = new GoogleDriveFolderContent(item, service);
                            storageItems.Folders.Add(folder);
                        } else {
                            IWebStorageFile file = new GoogleDriveFileContent(item, service);
                            storageItems.Files.Add(file);
                        }
                    }
                    return new Result<StorageItems>(ResultCode.Success, storageItems);
                }
                // GetChildrenList catches its own exceptions, so a failed load arrives here as a
                // result code and exception, not as a throw.
                return new Result<StorageItems>(children.ResultCode, children.Ex);
            } catch (ServiceException ex) {
                return new Result<StorageItems>(ex.Code);
            } catch (Exception ex) {
                return new Result<StorageItems>(ex);
            }
        }

        public async Task<Result<Stream>> GetIcon(CancellationToken cancellationToken)
        {
            try {
                // This is not null-checked, unlike the file icon. A missing iconLink fails inside
                // the download and comes back as an error result.
                Stream res = await service.DownloadFromUrl(item.iconLink, cancellationToken).ConfigureAwait(false);
                return new Result<Stream>(ResultCode.Success, res);
            } catch (Exception ex) {
                return new Result<Stream>(ex);
            }
        }

        public async Task<Result<IWebStorageFolder>> GetParentFolder(CancellationToken cancellationToken)
        {
            // Only the first parent is followed. A root or parentless item comes back as an
            // error result.
            try {
                return await service.GetFolder(item.parents[0].id, cancellationToken).ConfigureAwait(false);
            } catch (ServiceException ex) {
                return new Result<IWebStorageFolder>(ex.Code);
            } catch (Exception ex) {
                return new Result<IWebStorageFolder>(ex);
            }
        }

        /// <summary>
        /// Builds upload metadata with this folder as the only parent. The title and MIME type come
        /// from metaData, and the description is fixed. The returned record is wrapped as a file
        /// without checking its MIME type.
        /// </summary>
        public async Task<Result<IWebStorageFile>> UploadFrom(Stream inputStream, MetaData metaData, CancellationToken cancellationToken)
        {
            try {
                GoogleDriveCreateFolderRequest newFile = new GoogleDriveCreateFolderRequest {
                    parents = new List<Parents> {
                        new Parents {
                            id = item.id
                        }
                    },
                    description = "Uploaded from App",
                    mimeType = metaData.MimeType,
                    title = metaData.FileName
                };
                // The upload first deletes any same-named file in this folder, so re-uploading a
                // name replaces the file rather than duplicating it.
                FileInfoItem file = await service.UploadFrom(inputStream, newFile, item.id, cancellationToken).ConfigureAwait(false);
                // The new file is appended to the cache only if the cache is already loaded. If
                // the upload replaced a file, the replaced entry stays in the cache until Refresh.
                childrenList?.Add(file);
                return new Result<IWebStorageFile>(ResultCode.Success, new GoogleDriveFileContent(file, service));
            } catch (ServiceException ex) {
                return new Result<IWebStorageFile>(ex.Code);
            } catch (Exception ex) {
                return new Result<IWebStorageFile>(ex);
            }
        }

        /// <summary>
        /// Counts the cached listing rather than asking the service for a count, so folders and
        /// files are counted together. A folder made by CreateFolder is not counted until Refresh
        /// reloads the list.
        /// </summary>
        public async Task<Result<int>> GetChildCount(CancellationToken cancellationToken)
        {
            try {
                Result<List<FileInfoItem>> children = await GetChildrenList(cancellationToken).ConfigureAwait(false);
                if (children.ResultCode == ResultCode.Success) {
                    return new Result<int>(ResultCode.Success, children.ResultObj.Count);
                }
                return new Result<int>(children.ResultCode, children.Ex);
            } catch (ServiceException ex) {
                return new Result<int>(ex.Code);
            } catch (Exception ex) {
                return new Result<int>(ex);
            }
        }

        /// <summary>
        /// The Drive folder MIME type set below also ends in "folder", so GetChildren and search
        /// paging classify the new item as a folder.
        /// </summary>
        public async Task<Result<IWebStorageFolder>> CreateFolder(string folderName, CancellationToken cancellationToken)
        {
            try {
                GoogleDriveCreateFolderRequest newFolder = new GoogleDriveCreateFolderRequest {
                    parents = new List<Parents> {
                        new Parents {
                            id = item.id
                        }
                    },
                    description = "Uploaded from App",
                    mimeType = "application/vnd.google-apps.folder",
                    title = folderName
                };
                FileInfoItem folder = await service.CreateFolder(newFolder, cancellationToken).ConfigureAwait(false);
                // The new folder is not added to the cached child list, so it appears only after
                // Refresh.
                return new Result<IWebStorageFolder>(ResultCode.Success, new GoogleDriveFolderContent(folder, service));
            } catch (ServiceException ex) {
                return new Result<IWebStorageFolder>(ex.Code);
            } catch (Exception ex) {
                return new Result<IWebStorageFolder>(ex);
            }
        }

        /// <summary>
        /// Drops the child cache before reloading the item, so a failed reload still forces a fresh
        /// listing next time.
        /// </summary>
        public async Task<bool> Refresh(CancellationToken cancelToken)
        {
            try {
                childrenList = null;
                FileInfoItem newItem = await service.GetItem(item.id, cancelToken).ConfigureAwait(false);
                // The field is replaced only after GetItem succeeds. On failure the old metadata
                // stays, but the cache has already been dropped.
                item = newItem;
                return true;
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Passes this folder's id to the service along with the key. The returned list is wrapped
        /// as is, and paging over it is left to GoogleDriveSearchResult.
        /// </summary>
        public async Task<Result<IWebStorageSearchResult>> Search(string searchKey, CancellationToken cancellationToken)
        {
            try {
                List<FileInfoItem> list = await service.Search(searchKey, item.id, cancellationToken).ConfigureAwait(false);
                return new Result<IWebStorageSearchResult>(ResultCode.Success, new GoogleDriveSearchResult(list, searchKey, service));
            } catch (ServiceException ex) {
                return new Result<IWebStorageSearchResult>(ex.Code);
            } catch (Exception ex) {
                return new Result<IWebStorageSearchResult>(ex);
            }
        }

        #region Locals

        /// <summary>
        /// With refresh left false, the service is called only when nothing is cached.
        /// </summary>
        private async Task<Result<List<FileInfoItem>>> GetChildrenList(CancellationToken cancellationToken, bool refresh = false)
        {
            try {
                if (childrenList == null || refresh) {
                    // The result goes into a local first. If the service call throws, the
                    // assignment never happens, so the cache keeps its earlier value: null, or the
                    // old list when refresh is true.
                    var tmp = await service.GetChildrenList(item.id, cancellationToken).ConfigureAwait(false);
                    childrenList = tmp;
                    return new Result<List<FileInfoItem>>(ResultCode.Success, childrenList);
                }
                // Hands back the cached list instance itself, not a copy. Callers and later
                // UploadFrom appends therefore work on the same list.
                return await Task.FromResult(new Result<List<FileInfoItem>>(ResultCode.Success, childrenList)).ConfigureAwait(false);
            } catch (ServiceException ex) {
                return new Result<List<FileInfoItem>>(ex.Code);
            } catch (Exception ex) {
                return new Result<List<FileInfoItem>>(ex);
            }
        }

        #endregion Locals

        /// <summary>
        /// Nothing here catches exceptions, so a failure in OpenFolderPage surfaces through the
        /// returned task instead of as an error result.
        /// </summary>
        public async Task<Result<bool>> OpenPage()
        {
            return await service.OpenFolderPage(this).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Wraps one non-folder Drive item. It exposes its metadata and fetches content, icon and
    /// thumbnail streams through the shared service.
    /// </summary>
    class GoogleDriveFileContent : IWebStorageFile, IWebContent
    {
        private FileInfoItem item;
        private GoogleDriveService service;
        /// <summary>
        /// These four MIME types mark native Drive formats. DownloadTo exports them as PDF instead
        /// of using downloadUrl.
        /// </summary>
        protected readonly static string MIME_GOOGLE_DRAWING = "application/vnd.google-apps.drawing";
        protected readonly static string MIME_GOOGLE_DOCS = "application/vnd.google-apps.document";
        protected readonly static string MIME_GOOGLE_SLIDES = "application/vnd.google-apps.presentation";
        protected readonly static string MIME_GOOGLE_SHEETS = "application/vnd.google-apps.spreadsheet";


        public GoogleDriveFileContent(FileInfoItem item, GoogleDriveService service)
        {
            this.item = item;
            this.service = service;
        }

        public DateTime CreatedDate {
            get {
                return item.createdDate;
            }
        }

        public DateTime LastModifiedDate {
            get {
                return item.modifiedDate;
            }
        }

        public string ID {
            get {
                return item.id;
            }

        }

        public string Name {
            get {
                return item.title;
            }
        }

        public long Size {
            get {
                return item.fileSize;
            }
        }

        public string Mime {
            get {
                return item.mimeType;
            }
        }

        /// <summary>
        /// Returns the byte count that the service reports for the copy into outputStream. An
        /// exception other than ServiceException gives ResultCode.Error along with the exception.
        /// </summary>
        public async Task<Result<long>> DownloadTo(Stream outputStream, CancellationToken cancellationToken)
        {
            try {
                if (MIME_GOOGLE_DOCS.Equals(item.mimeType)
                    || MIME_GOOGLE_DRAWING.Equals(item.mimeType)
                    || MIME_GOOGLE_SHEETS.Equals(item.mimeType)
                    || MIME_GOOGLE_SLIDES.Equals(item.mimeType)) {
                    // Native Drive documents, drawings, sheets and slides have no binary download,
                    // so they are exported through the PDF link instead.
                    long len = await service.DownloadTo(outputStream, item.exportLinks.Pdf, cancellationToken).ConfigureAwait(false);
                    return new Result<long>(ResultCode.Success, len);
                }
                // Any MIME type not in the four native types above, including other native Drive
                // types, goes through downloadUrl.
                long length = await service.DownloadTo(outputStream, item.downloadUrl, cancellationToken).ConfigureAwait(false);
                return new Result<long>(ResultCode.Success, length);
            } catch (ServiceException ex) {
                return new Result<long>(ex.Code);
            } catch (Exception ex) {
                return new Result<long>(ResultCode.Error, ex);
            }
        }

        public async Task<Result<Stream>> GetIcon(CancellationToken cancellationToken)
        {
            try {
                // When iconLink is null, the result is Error rather than an empty stream.
                if (item.iconLink != null) {
                    Stream stream = await service.DownloadFromUrl(item.iconLink, cancellationToken).ConfigureAwait(false);
                    return new Result<Stream>(ResultCode.Success, stream);
                }
                return await Task.FromResult<Result<Stream>>(new Result<Stream>(ResultCode.Error)).ConfigureAwait(false);
            } catch (ServiceException ex) {
                return new Result<Stream>(ex.Code);
            } catch (Exception ex) {
                return new Result<Stream>(ex);
            }
        }

        /// <summary>
        /// As with folders, only the first parent is followed. A file without parents ends up in
        /// the general exception branch.
        /// </summary>
        public async Task<Result<IWebStorageFolder>> GetParentFolder(CancellationToken cancellationToken)
        {
            try {
                return await service.GetFolder(item.parents[0].id, cancellationToken).ConfigureAwait(false);
            } catch (ServiceException ex) {
                return new Result<IWebStorageFolder>(ex.Code);
            } catch (Exception ex) {
                return new Result<IWebStorageFolder>(ex);
            }
        }

        /// <summary>
        /// Returns Error when there is neither a thumbnail link nor hasThumbnail. In that case no
        /// service call is made.
        /// </summary>
        public async Task<Result<Stream>> GetThumbnail(CancellationToken cancellationToken)
        {
            try {
                // A remote thumbnail link takes priority. The embedded image bytes are used only
                // when there is no link and hasThumbnail is set.
                if (!string.IsNullOrEmpty(item.thumbnailLink)) {
                    Stream stream = await service.DownloadFromUrl(item.thumbnailLink, cancellationToken).ConfigureAwait(false);
                    return new Result<Stream>(ResultCode.Success, stream);
                } else if (item.hasThumbnail) {
                    // Wraps the embedded bytes without a network call. The caller owns the
                    // returned stream.
                    Stream stream = new MemoryStream(item.thumbnail.image);
                    return await Task.FromResult<Result<Stream>>(new Result<Stream>(ResultCode.Success, stream)).ConfigureAwait(false);
                }
                return await Task.FromResult(new Result<Stream>(ResultCode.Error)).ConfigureAwait(false);
            } catch (ServiceException ex) {
                return new Result<Stream>(ex.Code);
            } catch (Exception ex) {
                return new Result<Stream>(ResultCode.Error, ex);
            }
        }
    }

    /// <summary>
    /// Holds already filtered search hits. Paging works the same way as the folder listing.
    /// </summary>
    class GoogleDriveSearchResult : IWebStorageSearchResult, ISearchResult
    {
        private string _searchKey;
        private List<FileInfoItem> _items;
        private GoogleDriveService _service;

        /// <summary>
        /// Counts every hit, folders and files together, matching the index range that
        /// GetStorageItems pages over.
        /// </summary>
        public int Count {
            get {
                return _items.Count;
            }
        }

        public string SearchKey {
            get {
                return _searchKey;
            }
        }

        /// <summary>
        /// Same split as the folder listing. For example, offset 0 and length 20 over 3 hits
        /// returns all 3. There is no try/catch, and the work finishes synchronously before the
        /// completed task is returned.
        /// </summary>
        public async Task<StorageItems> GetStorageItems(int offset, int length, CancellationToken cancelToken)
        {
            var storageItems = new StorageItems();
            for (int i = offset; i < offset + length && i < _items.Count; i++) {
                FileInfoItem item = _items[i];
                if (item.mimeType.EndsWith("folder")) {
                    IWebStorageFolder folder = new GoogleDriveFolderContent(item, _service);
                    storageItems.Folders.Add(folder);
                } else {
                    IWebStorageFile file = new GoogleDriveFileContent(item, _service);
                    storageItems.Files.Add(file);
                }
            }
            return await Task.FromResult(storageItems);
        }
        /// <summary>
        /// Keeps the caller's list by reference, so Count and paging follow any later change to
        /// that list.
        /// </summary>
        public GoogleDriveSearchResult(List<FileInfoItem> items, string searchKey, GoogleDriveService service)
        {
            _items = items;
            _searchKey = searchKey;
            _service = service;
        }
    }

    /// <summary>
    /// This metadata shape is used both for new folders and for uploaded files. Its property names
    /// follow the v2 JSON field names.
    /// </summary>
    class GoogleDriveCreateFolderRequest
    {
        /// <summary>
        /// Neither CreateFolder nor UploadFrom in this file sets id.
        /// </summary>
        public string id { get; set; }
        public string title { get; set; }
        public string mimeType { get; set; }
        public string description { get; set; }
        public List<Parents> parents { get; set; }
    }

    /// <summary>
    /// Shaped by property name after a JSON file-listing response. Each entry holds only ids and
    /// links, not full file metadata.
    /// </summary>
    class FileList
    {
        public string kind { get; set; }
        public string etag { get; set; }
        public string selfLink { get; set; }
        public List<Item> items { get; set; }
    }

    /// <summary>
    /// A minimal listing entry: its kind, id and the links to itself and its children.
    /// </summary>
    class Item
    {
        public string kind { get; set; }
        public string id { get; set; }
        public string selfLink { get; set; }
        public string childLink { get; set; }
    }
}
