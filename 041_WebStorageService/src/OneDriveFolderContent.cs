/*
 * Exposes a OneDrive folder through IWebStorageFolder, and wraps each child as a new folder or
 * file object that shares the same OneDriveService. The child list is fetched once through
 * GetChildrenList and kept in childrenList. GetChildren pages over that cache. Refresh clears the
 * cache and reloads the item, so the next listing fetches again. Service failures come back as
 * Results: a ServiceException gives its code, and any other exception is wrapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WebStorageService.OneDrive;
using System.IO;
using System.Threading;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace WebStorageService
{
    class OneDriveFolderContent : IWebStorageFolder
    {
        private ItemInfoResponse item;
        private OneDriveService service;

        public OneDriveFolderContent(ItemInfoResponse item, OneDriveService service)
        {
            this.item = item;
            this.service = service;
        }

        #region IWebStorageContent

        public string ID
        {
            get { return item.Id; }
        }

        public string Name
        {
            get { return item.Name; }
        }

        public System.DateTime CreatedDate
        {
            get { return item.CreatedDateTime; }
        }

        public System.DateTime LastModifiedDate
        {
            get { return item.LastModifiedDateTime; }
        }

        #endregion

        #region IWebStorageFolder

        public async Task<Result<IWebStorageFolder>> CreateFolder(string folderName, CancellationToken cancellationToken)
        {
            // The request body holds only the new name and an empty FolderFacet. The facet object
            // marks the item as a folder.
            var createFolderRequset = new OneDriveCreateFolderRequest() { name = folderName, folder = new FolderFacet() };
            try
            {
                // The parent is addressed as this folder's Id followed by "/". The created item is
                // wrapped with the same service.
                var folder = await service.CreateFolder(item.Id + "/", createFolderRequset, cancellationToken).ConfigureAwait(false);
                var internalFolder = new OneDriveFolderContent(folder, service);
                return new Result<IWebStorageFolder>(ResultCode.Success, internalFolder);
            }
            catch (ServiceException se)
            {
                return new Result<IWebStorageFolder>(se.Code);
            }
            catch (Exception ex)
            {
                return new Result<IWebStorageFolder>(ex);
            }
        }

        public async Task<Result<Int32>> GetChildCount(CancellationToken cancellationToken)
        {
            // The count comes from the cached item metadata, not from a server call. It stays
            // stale after uploads or new folders until Refresh replaces item.
            return await Task.FromResult<Result<int>>( new Result<int>(ResultCode.Success, (int)item.Folder.ChildCount));
        }


        /// <summary>
        /// Pages over the cached child list, loading it first if needed. Example: offset 10 and
        /// length 5 over 12 children yields indexes 10 and 11. An offset past the end yields an
        /// empty StorageItems.
        /// </summary>
        async public Task<Result<StorageItems>> GetChildren(Int32 offset, Int32 length, CancellationToken cancellationToken)
        {
            try
            {
                var childrenData = await GetChildrenList(cancellationToken).ConfigureAwait(false);
                if (childrenData.ResultCode == ResultCode.Success)
                {
                    var storageItems = new StorageItems();
                    // The loop reads the field childrenList, which GetChildrenList has just filled
                    // on the success path.
                    for(int i = offset; (i < offset + length) && (i < childrenList.Count); i++)
                    {
                        var itemInfo = childrenList[i];
                        // Only Folder kind becomes a folder object. Every other kind is treated as
                        // a file.
                        if (itemInfo.Kind == ItemInfo.FileFolderKind.Folder)
                        {
                            IWebStorageFolder folder = new OneDriveFolderContent(itemInfo, service);
                            storageItems.Folders.Add(folder);
                        }
                        else
                        {
                            IWebStorageFile file = new OneDriveFileContent(itemInfo, service);
                            storageItems.Files.Add(file);
                        }
                    }
                    return new Result<StorageItems>(ResultCode.Success, storageItems);
                }
                else
                {
                    // Forwards both the failure code and any exception from the listing attempt.
                    return new Result<StorageItems>(childrenData.ResultCode, childrenData.Ex);
                }
            }
            catch (ServiceException se)
            {
                return new Result<StorageItems>(se.Code);
            }
            catch (Exception ex)
            {
                return new Result<StorageItems>(ex);
            }
        }

        /// <summary>
        /// Throws synchronously instead of returning a failed Result, so callers must catch
        /// NotSupportedException.
        /// </summary>
        public Task<Result<Stream>> GetIcon(CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        async public Task<Result<IWebStorageFolder>> GetParentFolder(CancellationToken cancellationToken)
        {
            return await service.GetFolder(item.ParentReference.Id, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Uploads into this folder by its Id. Only metaData.FileName is sent as the item name. The
        /// uploaded item is wrapped as a file object.
        /// </summary>
        public async Task<Result<IWebStorageFile>> UploadFrom(Stream inputStream, MetaData metaData, CancellationToken cancellationToken)
        {
            try
            {
                var uploadedItem = await service.UploadFrom(inputStream, item.Id, metaData.FileName, cancellationToken).ConfigureAwait(false);
                var internalFile = new OneDriveFileContent(uploadedItem, service);
                return new Result<IWebStorageFile>(ResultCode.Success, internalFile);
            }
            catch (ServiceException se)
            {
                return new Result<IWebStorageFile>(se.Code);
            }
            catch (Exception ex)
            {
                return new Result<IWebStorageFile>(ex);
            }
        }
        #endregion

        /// <summary>
        /// Returns the cached list unless it is still null or refresh is true. An empty list counts
        /// as loaded and is reused. A failed fetch leaves the cache null, so the next call retries.
        /// </summary>
        private async Task<Result<List<ItemInfoResponse>>> GetChildrenList(CancellationToken cancellationToken, bool refresh = false)
        {
            try
            {
                if (this.childrenList == null || refresh)
                {
                    var childrenList = await service.GetChildrenList(item.Id, cancellationToken).ConfigureAwait(false);
                    this.childrenList = childrenList;
                    return new Result<List<ItemInfoResponse>>(ResultCode.Success, this.childrenList);
                }
                else
                {
                    return await Task.FromResult<Result<List<ItemInfoResponse>>>(new Result<List<ItemInfoResponse>>(ResultCode.Success, this.childrenList)).ConfigureAwait(false);
                }
            }
            catch (ServiceException se)
            {
                return new Result<List<ItemInfoResponse>>(se.Code);
            }
            catch (Exception ex)
            {
                return new Result<List<ItemInfoResponse>>(ex);
            }
        }

        /// <summary>
        /// Cache of this folder's children. Null means the children have not been loaded since
        /// construction or the last Refresh.
        /// </summary>
        private List<ItemInfoResponse> childrenList;

        /// <summary>
        /// The cache is cleared before the network call, so the next GetChildren refetches even if
        /// reloading the item fails. On any exception, item keeps its old value and the method
        /// returns false instead of a Result.
        /// </summary>
        public async Task<bool> Refresh(CancellationToken cancelToken)
        {
            try
            {
                childrenList = null;
                item = await service.GetItem(item.Id, cancelToken).ConfigureAwait(false);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public async Task<Result<IWebStorageSearchResult>> Search(string searchKey, CancellationToken cancellationToken)
        {
            try
            {
                // A folder with an empty ParentId passes a null scope to the service. Any other
                // folder passes its own Id as the scope.
                var searchResult = await service.Search(searchKey, string.IsNullOrEmpty(item.ParentId) ? null : item.Id, cancellationToken).ConfigureAwait(false);
                var iSearchResult = new WebStorageService.OneDriveSearchResult(searchResult, searchKey, service);
                return new Result<IWebStorageSearchResult>(ResultCode.Success, iSearchResult);
            }
            catch (ServiceException ex)
            {
                return new Result<IWebStorageSearchResult>(ex.Code);
            }
            catch (Exception ex)
            {
                return new Result<IWebStorageSearchResult>(ex);
            }
        }

        /// <summary>
        /// Hands this folder object to the service, which produces the Result.
        /// </summary>
        public async Task<Result<bool>> OpenPage()
        {
            return await service.OpenFolderPage(this).ConfigureAwait(false);
        }
    }
}
