/*
 * Holds the matches collected by DropboxService.Search for one query. On request it turns any
 * slice of them into folder and file objects without further server calls.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WebStorageService
{
    class DropboxSearchResult : IWebStorageSearchResult
    {
        private string _searchKey;
        private DropboxService _service;
        private List<DropboxMatchItem> _items;

        public DropboxSearchResult(List<DropboxMatchItem> items, string searchKey, DropboxService service)
        {
            _items = items;
            _searchKey = searchKey;
            _service = service;
        }

        public int Count
        {
            get
            {
                return _items.Count;
            }
        }

        public string SearchKey
        {
            get
            {
                return _searchKey;
            }
        }

        public async Task<StorageItems> GetStorageItems(int offset, int length, CancellationToken cancelToken)
        {
            var result = new StorageItems();
            // Same paging rule as DropboxFolderContent.GetChildren: a slice beyond Count is cut
            // short, and an offset at or past Count gives empty lists.
            for (int i = offset; i < offset + length && i < _items.Count; i++)
            {
                var item = _items[i].metadata;
                // Each match wraps its item in metadata. The tag folder gives a folder and every
                // other tag a file.
                if (item.tag.Equals("folder"))
                {
                    result.Folders.Add(new DropboxFolderContent(item, _service));
                }
                else
                {
                    result.Files.Add(new DropboxFileContent(item, _service));
                }
            }
            return await Task.FromResult(result).ConfigureAwait(false);
        }
    }
}
