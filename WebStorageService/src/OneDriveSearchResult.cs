/*
 * Holds the item list returned by a search, together with its key and the shared service, and
 * pages through it on demand. Each GetStorageItems call builds new folder or file wrappers for the
 * requested window, so no wrappers are cached. Count reports the full list length rather than a
 * page size.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WebStorageService.OneDrive;

namespace WebStorageService
{
    class OneDriveSearchResult : IWebStorageSearchResult
    {
        string _searchKey;
        List<ItemInfoResponse> _items;
        OneDriveService _service;

        public int Count => _items.Count;

        public string SearchKey => _searchKey;

        public async Task<StorageItems> GetStorageItems(int offset, int length, CancellationToken cancelToken)
        {
            StorageItems items = new StorageItems();

            // Same window rule as folder paging: offset 2 and length 3 over 4 items give indices 2
            // and 3, and an offset past the end gives an empty result.
            for(int i = offset; i < offset + length && i < _items.Count; i++)
            {
                var item = _items[i];
                if (item.Kind == OneDrive.ItemInfo.FileFolderKind.Folder)
                {
                    IWebStorageFolder folder = new OneDriveFolderContent(item, _service);
                    items.Folders.Add(folder);
                }
                else
                {
                    IWebStorageFile file = new OneDriveFileContent(item, _service);
                    items.Files.Add(file);
                }
            }

            return await Task.FromResult(items).ConfigureAwait(false);
        }

        public OneDriveSearchResult(List<ItemInfoResponse> items, string searchKey, OneDriveService service)
        {
            _items = items;
            _searchKey = searchKey;
            _service = service;
        }
    }
}
