/*
 * Holds the items a search returned together with the search key, and exposes their count and
 * paged windows. Each window is converted into folder and file wrappers with the same rule as
 * folder listing: a MIME type ending in "folder" becomes a folder, and anything else becomes a
 * file.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WebStorageService
{
    class GoogleDriveSearchResult: IWebStorageSearchResult
    {
        string _searchKey;
        List<FileInfoItem> _items;
        GoogleDriveService _service;

        public int Count => _items.Count;
        public string SearchKey => _searchKey;

        /// <summary>
        /// Works entirely in memory over the stored list. As in folder listing, the window is
        /// clipped to the list's end; for example, offset 8 and length 5 over 10 items yields items
        /// 8 and 9.
        /// </summary>
        public async Task<StorageItems> GetStorageItems(int offset, int length, CancellationToken cancelToken)
        {
            StorageItems result = new StorageItems();
            for (int i = offset; i < offset + length && i < _items.Count; i++)
            {
                var item = _items[i];
                if (item.mimeType.EndsWith("folder"))
                {
                    IWebStorageFolder folder = new GoogleDriveFolderContent(item, _service);
                    result.Folders.Add(folder);
                }
                else
                {
                    IWebStorageFile file = new GoogleDriveFileContent(item, _service);
                    result.Files.Add(file);
                }
            }
            return await Task.FromResult(result);
        }

        public GoogleDriveSearchResult(List<FileInfoItem> items, string searchKey, GoogleDriveService service)
        {
            _items = items;
            _searchKey = searchKey;
            _service = service;
        }
    }
}
