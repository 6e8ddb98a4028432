/*
 * Wraps one Drive folder's metadata item as an IWebStorageFolder. The children are fetched once
 * through GetChildrenList and cached in childrenList. GetChildren pages through that cache,
 * GetChildCount counts it, and Refresh clears it and reloads the folder's own item so that the
 * next call fetches again. UploadFrom and CreateFolder build a GoogleDriveCreateFolderRequest
 * whose only parent is this folder's id, then wrap the item the service returns. Failures become
 * Results in the same way as in the file wrapper.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WebStorageService
{
    class GoogleDriveFolderContent : IWebStorageFolder
    {
        /// <summary>
        /// This item is replaced by freshly fetched metadata in Refresh, so ID, Name and the dates
        /// can change after a refresh.
        /// </summary>
        private FileInfoItem item;
        private GoogleDriveService service;
        /// <summary>
        /// Stays null until the first fetch and goes back to null in Refresh. It holds the children
        /// the service returned after its hidden and trashed filter.
        /// </summary>
        private List<FileInfoItem> childrenList;

        public GoogleDriveFolderContent(FileInfoItem item, GoogleDriveService service)
        {
            this.item = item;
            this.service = service;
        }

        public string ID => item.id;
        public string Name => item.title;
        public DateTime CreatedDate => item.createdDate;
        public DateTime LastModifiedDate => item.modifiedDate;

        /// <summary>
        /// Returns the slice [offset, offset+length) clipped to the cached list. For example, with
        /// 5 children, offset 3 and length 10 the loop visits indexes 3 and 4. A negative offset
        /// makes the indexer throw, which ends as an error Result. If offset+length overflows int,
        /// the sum turns negative and the result is empty.
        /// </summary>
        public async Task<Result<StorageItems>> GetChildren(int offset, int length, CancellationToken cancellationToken)
        {
            try
            {
                var ret = await GetChildrenList(cancellationToken).ConfigureAwait(false);
                if (ret.ResultCode != ResultCode.Success)
                    return new Result<StorageItems>(ret.ResultCode, ret.Ex);

                var result = new StorageItems();
                // The loop reads the childrenList field, which the GetChildrenList call above has
                // just filled.
                for (int i=offset; i<offset+length && i<childrenList.Count; i++)
                {
                    var item = childrenList[i];
                    // The suffix test sends "application/vnd.google-apps.folder" to the folder
                    // wrapper; every other MIME type becomes a file wrapper.
                    if (item.mimeType.EndsWith("folder"))
                    {
                        IWebStorageFolder folder = new GoogleDriveFolderContent(item, service);
                        result.Folders.Add(folder);
                    }
                    else
                    {
                        IWebStorageFile file = new GoogleDriveFileContent(item, service);
                        result.Files.Add(file);
                    }
                }

                return new Result<StorageItems>(ResultCode.Success, result, null);
            }
            catch (ServiceException se)
            {
                return new Result<StorageItems>(se.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<StorageItems>(ex);
            }
        }

        /// <summary>
        /// No null check is made on iconLink here. Unlike the other methods, a ServiceException is
        /// not reduced to its code; every exception goes into the Result as it is.
        /// </summary>
        public async Task<Result<System.IO.Stream>> GetIcon(CancellationToken cancellationToken)
        {
            try
            {
                System.IO.Stream stream = await service.DownloadFromUrl(item.iconLink, cancellationToken).ConfigureAwait(false);
                return new Result<System.IO.Stream>(ResultCode.Success, stream, null);
            }
            catch (Exception ex)
            {
                return new Result<System.IO.Stream>(ex);
            }
        }

        public async Task<Result<IWebStorageFolder>> GetParentFolder(CancellationToken cancellationToken)
        {
            try
            {
                // Only the first parent is used; an item with no parents yields a failed Result.
                return await service.GetFolder(item.parents[0].id, cancellationToken).ConfigureAwait(false);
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
        /// The file's title and MIME type come from the caller's MetaData, and its only parent is
        /// this folder. The cached children list is left unchanged, so the new file appears in
        /// GetChildren only after Refresh.
        /// </summary>
        public async Task<Result<IWebStorageFile>> UploadFrom(System.IO.Stream inputStream, MetaData metaData, CancellationToken cancellationToken)
        {
            try
            {
                GoogleDriveCreateFolderRequest googleDriveItem = new GoogleDriveCreateFolderRequest()
                {
                    parents = new List<Parents>() { new Parents() { id = item.id } },
                    description = "Uploaded from App",
                    mimeType = metaData.MimeType,
                    title = metaData.FileName
                };

                var result = await service.UploadFrom(inputStream, googleDriveItem, cancellationToken).ConfigureAwait(false);
                return new Result<IWebStorageFile>(ResultCode.Success, new GoogleDriveFileContent(result, service), null);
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

        /// <summary>
        /// The count covers the whole cached list, not a page. It triggers the fetch if nothing is
        /// cached yet.
        /// </summary>
        public async Task<Result<int>> GetChildCount(CancellationToken cancellationToken)
        {
            try
            {
                var ret = await GetChildrenList(cancellationToken).ConfigureAwait(false);
                if (ret.ResultCode != ResultCode.Success)
                    return new Result<int>(ret.ResultCode, ret.Ex);

                return new Result<int>(ResultCode.Success, ret.ResultObj.Count, null);
            }
            catch (ServiceException se)
            {
                return new Result<int>(se.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<int>(ex);
            }
        }

        /// <summary>
        /// The folder MIME type in the request is what makes Drive create a folder rather than a
        /// file. As with uploads, the children cache is not updated.
        /// </summary>
        public async Task<Result<IWebStorageFolder>> CreateFolder(string folderName, CancellationToken cancellationToken)
        {
            try
            {
                GoogleDriveCreateFolderRequest googleDriveItem = new GoogleDriveCreateFolderRequest()
                {
                    parents = new List<Parents>() { new Parents() { id = item.id } },
                    description = "Uploaded from App",
                    mimeType = "application/vnd.google-apps.folder",
                    title = folderName
                };

                var result = await service.CreateFolder(googleDriveItem, cancellationToken).ConfigureAwait(false);
                return new Result<IWebStorageFolder>(ResultCode.Success, new GoogleDriveFolderContent(result, service), null);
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
        /// The cache is cleared before the fetch, so even when GetItem fails the next children call
        /// fetches again. On failure the old item is kept and false is returned.
        /// </summary>
        public async Task<bool> Refresh(CancellationToken cancelToken)
        {
            try
            {
                childrenList = null;
                var i = await service.GetItem(item.id, cancelToken).ConfigureAwait(false);
                item = i;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The search covers the whole subtree below this folder, not just its direct children; see
        /// GoogleDriveService.Search.
        /// </summary>
        public async Task<Result<IWebStorageSearchResult>> Search(string searchKey, CancellationToken cancellationToken)
        {
            try
            {
                var result = await service.Search(searchKey, item.id, cancellationToken).ConfigureAwait(false);
                return new Result<IWebStorageSearchResult>(ResultCode.Success, new GoogleDriveSearchResult(result, searchKey, service), null);
            }
            catch (ServiceException se)
            {
                return new Result<IWebStorageSearchResult>(se.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<IWebStorageSearchResult>(ex);
            }
        }

        /// <summary>
        /// The list is fetched when nothing is cached or when refresh is true. The single |
        /// evaluates both operands, but with bools the outcome matches ||.
        /// </summary>
        private async Task<Result<List<FileInfoItem>>> GetChildrenList(CancellationToken cancellationToken, bool refresh = false)
        {
            try
            {
                if (childrenList == null |  refresh)
                {
                    var list = await service.GetChildrenList(item.id, cancellationToken).ConfigureAwait(false);
                    childrenList = list;
                    return new Result<List<FileInfoItem>>(ResultCode.Success, childrenList, null);
                }

                // A cache hit returns the stored list without any network call.
                return await Task.FromResult(new Result<List<FileInfoItem>>(ResultCode.Success, childrenList, null)).ConfigureAwait(false);
            }
            catch (ServiceException se)
            {
                return new Result<List<FileInfoItem>>(se.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<List<FileInfoItem>>(ex);
            }
        }

        /// <summary>
        /// Passes this folder to the service, which handles opening the page.
        /// </summary>
        public async Task<Result<bool>> OpenPage()
        {
            return await service.OpenFolderPage(this).ConfigureAwait(false);
        }

    }
}
