/*
 * Presents one Dropbox folder as an IWebStorageFolder. The folder's first listing is fetched from
 * DropboxService and cached in childrenList, so GetChildCount and GetChildren share one server
 * call and page through the same entries. UploadFrom adds the new file to that cache when one
 * exists, and Refresh drops the cache and reloads the folder's own item. Paths for new folders,
 * uploads, search and the parent lookup all come from the item's path_display, and failures come
 * back as Result values.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using AuthController;

namespace WebStorageService
{
    class DropboxFolderContent : IWebStorageFolder
    {
        protected DropboxService service;
        /// <summary>
        /// Null until the first GetChildrenList call. Refresh sets it back to null, which forces
        /// the next listing to go to the server.
        /// </summary>
        private DropboxItemsList childrenList = null;
        private DropboxItem item;
        internal string PathDisplay => item.path_display;


        public DropboxFolderContent(DropboxItem item, DropboxService service)
        {
            this.service = service;
            this.item = item;
        }

        /// <summary>
        /// Both date properties report the current local time at each read, not a value kept for
        /// the folder.
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                return DateTime.Now;
            }
        }

        public virtual string ID
        {
            get
            {
                return item.id;
            }
        }

        public DateTime LastModifiedDate
        {
            get
            {
                return DateTime.Now;
            }
        }

        public virtual string Name
        {
            get
            {
                return item.name;
            }
        }

        public virtual async Task<Result<IWebStorageFolder>> CreateFolder(string folderName, CancellationToken cancellationToken)
        {
            try
            {
                // For a folder at /Photos and folderName Trips this gives /Photos/Trips. The root
                // item's path_display is empty, giving /Trips, and a path_display of exactly root
                // is treated the same way.
                var newFolderPath = (item.path_display.Equals("root") ? "" : item.path_display) + "/" + folderName;
                // The service asks for autorename, so on a name clash the server may pick another
                // name; the returned item, not folderName, carries the name actually used. The new
                // folder is not put into childrenList.
                var folderItem = await service.CreateFolder(newFolderPath, cancellationToken).ConfigureAwait(false);
                var folder = new DropboxFolderContent(folderItem, service);
                return new Result<IWebStorageFolder>(ResultCode.Success, folder, null);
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
        /// Counts the cached entries, loading them on the first call. A failed load passes its
        /// result code and exception through.
        /// </summary>
        public virtual async Task<Result<int>> GetChildCount(CancellationToken cancellationToken)
        {
            try
            {
                var childrenResult = await GetChildrenList(cancellationToken).ConfigureAwait(false);
                if (childrenResult.ResultCode == ResultCode.Success)
                {
                    return new Result<int>(ResultCode.Success, childrenResult.ResultObj.entries.Count, null);
                }
                else
                {
                    return new Result<int>(childrenResult.ResultCode, childrenResult.Ex);
                }
            }
            catch (Exception ex)
            {
                return new Result<int>(ex);
            }
        }

        public virtual async Task<Result<StorageItems>> GetChildren(int offset, int length, CancellationToken cancellationToken)
        {
            try
            {
                var childrenResult = await GetChildrenList(cancellationToken).ConfigureAwait(false);
                if (childrenResult.ResultCode == ResultCode.Success)
                {
                    var result = new StorageItems();
                    // Stops at whichever comes first, offset + length or the end of the list. With
                    // 4 entries, offset 2 and length 5 yield entries 2 and 3 only.
                    for (int i = offset; i < offset + length && i < childrenResult.ResultObj.entries.Count; i++)
                    {
                        var item = childrenResult.ResultObj.entries[i];
                        // Only the tag folder gives a folder; every other tag becomes a file.
                        if (item.tag.Equals("folder"))
                        {
                            result.Folders.Add(new DropboxFolderContent(item, service));
                        }
                        else
                        {
                            result.Files.Add(new DropboxFileContent(item, service));
                        }
                    }
                    return new Result<StorageItems>(ResultCode.Success, result, null);
                }
                else
                {
                    return new Result<StorageItems>(childrenResult.ResultCode, childrenResult.Ex);
                }
            }
            catch (Exception ex)
            {
                return new Result<StorageItems>(ex);
            }
        }

        public virtual Task<Result<Stream>> GetIcon(CancellationToken cancellationToken)
        {
            throw new NotImplementedException();
        }

        public virtual async Task<Result<IWebStorageFolder>> GetParentFolder(CancellationToken cancellationToken)
        {
            return await service.GetParentFolder(item.path_display, cancellationToken).ConfigureAwait(false);
        }

        public virtual async Task<Result<IWebStorageFile>> UploadFrom(Stream inputStream, MetaData metaData, CancellationToken cancellationToken)
        {
            try
            {
                // FileName is set to the full path for the upload only, and the caller's value is
                // restored afterwards.
                var fileName = metaData.FileName;
                // With path_display /Docs and FileName a.txt the upload path is /Docs/a.txt; at
                // the root it is /a.txt.
                metaData.FileName = item.path_display + "/" + fileName;
                DropboxItem file;
                try
                {
                    file = await service.UploadFrom(inputStream, metaData, cancellationToken).ConfigureAwait(false);
                }
                finally
                {
                    metaData.FileName = fileName;
                }
                // The tag is set so that GetChildren, which tests tag, lists this cached entry as
                // a file.
                file.tag = "file";
                // Only a cache that is already loaded is extended. If it is still null, the next
                // listing fetches the folder from the server and includes the file there.
                childrenList?.entries?.Add(file);
                return new Result<IWebStorageFile>(ResultCode.Success, new DropboxFileContent(file, service), null);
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

        private async Task<Result<DropboxItemsList>> GetChildrenList(CancellationToken cancellationToken, bool refresh = false)
        {
            try
            {
                // The single | evaluates both operands and gives the same result as || here. A
                // cached list is returned without contacting the server.
                if (childrenList == null | refresh)
                {
                        childrenList = await service.GetChildrenList(item.path_display, cancellationToken).ConfigureAwait(false);
                        return new Result<DropboxItemsList>(ResultCode.Success, childrenList, null);
                }
                else
                {
                    return await Task.FromResult(new Result<DropboxItemsList>(ResultCode.Success, childrenList, null)).ConfigureAwait(false);
                }
            }
            catch (ServiceException ex)
            {
                return new Result<DropboxItemsList>(ex.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<DropboxItemsList>(ex);
            }
        }

        /// <summary>
        /// The cache is cleared before the request, so even when GetItem fails the next listing is
        /// reloaded. Any exception gives false instead of a Result. For the root folder the id root
        /// is answered locally without a request.
        /// </summary>
        public virtual async Task<bool> Refresh(CancellationToken cancelToken)
        {
            try
            {
                childrenList = null;
                var item = await service.GetItem(this.item.id,cancelToken).ConfigureAwait(false);
                this.item = item;
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        public virtual async Task<Result<IWebStorageSearchResult>> Search(string searchKey, CancellationToken cancellationToken)
        {
            try
            {
                // Matches file names under this folder's path, and the service collects every page
                // of matches before returning. All exceptions, ServiceException included, are
                // wrapped as exceptions in the Result.
                var results = await service.Search(searchKey, item.path_display, DropboxService.SearchMode.filename, cancellationToken).ConfigureAwait(false);
                return new Result<IWebStorageSearchResult>(ResultCode.Success, new DropboxSearchResult(results, searchKey, service), null);
            }
            catch (Exception ex)
            {
                return new Result<IWebStorageSearchResult>(ex);
            }
        }

        public async Task<Result<bool>> OpenPage()
        {
            return await service.OpenFolderPage(this).ConfigureAwait(false);
        }
    }
}
