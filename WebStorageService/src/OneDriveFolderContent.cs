/*
 * Presents one folder item as IWebStorageFolder, holding its record, the shared service and a
 * lazily filled cache of its children. GetChildren loads the child list once through
 * GetChildrenList, then pages through that cached list and wraps each entry as a folder or file
 * object. Refresh clears the cache and reloads the folder's own record, and GetChildCount relies
 * on that for a fresh count. UploadFrom appends the new item to the cache if one exists, so a
 * later page includes it without a reload. Most operations turn exceptions into Result values
 * rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using WebStorageService.OneDrive;

namespace WebStorageService
{
    internal class OneDriveFolderContent : IWebStorageFolder
    {
        ItemInfoResponse item;
        OneDriveService service;
        /// <summary>
        /// Null means not yet loaded or cleared by Refresh; GetChildrenList fills it, and
        /// GetChildren and UploadFrom share it.
        /// </summary>
        List<ItemInfoResponse> childrenList;

        public OneDriveFolderContent(ItemInfoResponse item, OneDriveService service)
        {
            this.item = item;
            this.service = service;
        }

        public string ID => item.Id;

        public string Name => item.Name;

        public DateTime CreatedDate => item.CreatedDateTime;

        public DateTime LastModifiedDate => item.LastModifiedDateTime;

        public async Task<Result<IWebStorageFolder>> CreateFolder(string folderName, CancellationToken cancellationToken)
        {
            try
            {
                OneDriveCreateFolderRequest request = new OneDriveCreateFolderRequest { name = folderName, folder = new FolderFacet() };
                // A slash is appended to the parent id, so an id "abc" is sent as "abc/". The
                // created folder is not added to childrenList, so GetChildren shows it only after
                // the cache is reloaded.
                var createdItem = await service.CreateFolder(item.Id + "/", request, cancellationToken).ConfigureAwait(false);

                return new Result<IWebStorageFolder>(ResultCode.Success, new OneDriveFolderContent(createdItem, service));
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

        public async Task<Result<int>> GetChildCount(CancellationToken cancellationToken)
        {
            // Refresh replaces item with a freshly fetched record so that ChildCount is current.
            // Its bool result is ignored, so if the fetch fails the previous count is returned
            // with Success.
            await Refresh(cancellationToken);

            return await Task.FromResult(new Result<int>(ResultCode.Success, item.Folder.ChildCount));
        }

        public async Task<Result<StorageItems>> GetChildren(int offset, int length, CancellationToken cancellationToken)
        {
            try
            {
                // Passing false reuses the cached list when one exists and calls the service only
                // on the first load.
                var x = await GetChildrenList(cancellationToken, false).ConfigureAwait(false);
                if (x.ResultCode == ResultCode.Success)
                {
                    StorageItems storageItems = new StorageItems();

                    // The loop stops at the window end or the list end. With 5 children, offset 3
                    // and length 10 give indices 3 and 4. An offset at or past Count gives an
                    // empty StorageItems with Success.
                    for (int i = offset; i < offset + length && i < childrenList.Count; i++)
                    {
                        // This local shadows the field item, which stays the folder's own record.
                        var item = childrenList[i];
                        if (item.Kind == ItemInfo.FileFolderKind.Folder)
                        {
                            IWebStorageFolder folder = new OneDriveFolderContent(item, service);
                            storageItems.Folders.Add(folder);
                        }
                        else
                        {
                            IWebStorageFile file = new OneDriveFileContent(item, service);
                            storageItems.Files.Add(file);
                        }
                    }

                    return new Result<StorageItems>(ResultCode.Success, storageItems);
                }
                else
                    return new Result<StorageItems>(x.ResultCode, x.Ex);
            }
            catch (ServiceException ex)
            {
                return new Result<StorageItems>(ex.Code);
            }
            catch (Exception ex)
            {
                return new Result<StorageItems>(ex);
            }
        }

        public async Task<Result<IWebStorageFolder>> GetParentFolder(CancellationToken cancellationToken)
        {
            return await service.GetFolder(item.ParentReference.Id, cancellationToken).ConfigureAwait(false);
        }

        public async Task<Result<IWebStorageFile>> UploadFrom(Stream inputStream, MetaData metaData, CancellationToken cancellationToken)
        {
            try
            {
                var createdItem = await service.UploadFrom(inputStream, item.Id, metaData.FileName, cancellationToken).ConfigureAwait(false);

                // With no cached list, nothing is added, because the next GetChildrenList call
                // loads the list from the service.
                childrenList?.Add(createdItem);

                return new Result<IWebStorageFile>(ResultCode.Success, new OneDriveFileContent(createdItem, service));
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

        private async Task<Result<List<ItemInfoResponse>>> GetChildrenList(CancellationToken cancellationToken, bool refresh = false)
        {
            try
            {
                // The non-short-circuit | evaluates both bools; for bools the outcome matches ||.
                if (childrenList == null | refresh)
                {
                    var x = await service.GetChildrenList(item.Id, cancellationToken).ConfigureAwait(false);
                    // The service's list is cached and returned as the same object, so later
                    // UploadFrom additions appear in it.
                    childrenList = x;
                    return new Result<List<ItemInfoResponse>>(ResultCode.Success, childrenList);
                }

                // Cached path: no service call is made, and the existing list is returned wrapped
                // as Success.
                return await Task.FromResult(new Result<List<ItemInfoResponse>>(ResultCode.Success, childrenList)).ConfigureAwait(false);            
            }
            catch (ServiceException ex)
            {
                return new Result<List<ItemInfoResponse>>(ex.Code);
            }
            catch (Exception ex)
            {
                return new Result<List<ItemInfoResponse>>(ex);
            }
        }

        public async Task<bool> Refresh(CancellationToken cancelToken)
        {
            try
            {
                // The cache is cleared before the fetch, so the next GetChildren reloads its
                // children even if the item fetch below fails.
                childrenList = null;
                var x = await service.GetItem(item.Id, cancelToken).ConfigureAwait(false);
                item = x;
               return true;
            }
            catch(Exception)
            {
                // Any exception, including one from cancellation, yields false and leaves item
                // holding its previous record.
                return false;
            }
        }

        public async Task<Result<IWebStorageSearchResult>> Search(string searchKey, CancellationToken cancellationToken)
        {
            try
            {
                // A null or empty ParentId passes null as the search scope; otherwise the search
                // is scoped to this folder's id.
                var items = await service.Search(searchKey, string.IsNullOrEmpty(item.ParentId) ? null : item.Id, cancellationToken).ConfigureAwait(false);

                return new Result<IWebStorageSearchResult>(ResultCode.Success, new OneDriveSearchResult(items, searchKey, service));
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

        public async Task<Result<bool>> OpenPage()
        {
            // This hands the folder object itself to the service; there is no catch, so exceptions
            // propagate.
            return await service.OpenFolderPage(this).ConfigureAwait(false);
        }
    }
}
