/*
 * Holds the item list from one OneDrive search, along with the search key and the shared service.
 * It pages over that list on demand, wrapping each entry as a folder or file object that shares
 * the service. The list is captured at construction and never fetched again, so Count and every
 * page reflect the search as it was run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WebStorageService.OneDrive;
using System.Net.Http;
using System.Threading;
using System.Net.Http.Headers;

namespace WebStorageService
{
    class OneDriveSearchResult : IWebStorageSearchResult
    {
        private string _searchKey;
        private List<ItemInfoResponse> _items;
        private OneDriveService _service;

        public int Count { get { return _items.Count; } }

        public string SearchKey { get { return _searchKey; } }

        /// <summary>
        /// Does no network work and ignores cancelToken. It only slices the stored list. Example:
        /// offset 0 and length 20 over 7 items returns all 7. An offset at or past Count returns an
        /// empty StorageItems. Folder kind becomes a folder object and every other kind becomes a
        /// file.
        /// </summary>
        public async Task<StorageItems> GetStorageItems(int offset, int length, CancellationToken cancelToken)
        {
            var storageItems = new StorageItems();
            for (int i = offset; (i < offset + length) && (i < _items.Count); ++i)
            {
                var contentInfo = _items[i];
                if (contentInfo.Kind == ItemInfo.FileFolderKind.Folder)
                {
                    IWebStorageFolder folder = new OneDriveFolderContent(contentInfo, _service);
                    storageItems.Folders.Add(folder);
                }
                else
                {
                    IWebStorageFile file = new OneDriveFileContent(contentInfo, _service);
                    storageItems.Files.Add(file);
                }
            }

            return await Task.FromResult<StorageItems>(storageItems).ConfigureAwait(false);
        }

        public OneDriveSearchResult(List<ItemInfoResponse> items, string searchKey, OneDriveService service)
        {
            _items = items;
            _searchKey = searchKey;
            _service = service;
        }
    }
}
