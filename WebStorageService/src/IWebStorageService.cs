/*
 * Storage service entry point: start from the root folder, or go straight to a folder or file by
 * its ID. The search result type pages its matches as StorageItems.
 */
using System.Threading.Tasks;
using System.Threading;

namespace WebStorageService
{
    public interface IWebStorageService : IWebService
    {
        Task<Result<IWebStorageFolder>> GetRoot(CancellationToken cancellationToken);
        Task<Result<IWebStorageFolder>> GetFolder(string ID, CancellationToken cancellationToken);
        Task<Result<IWebStorageFile>> GetFile(string ID, CancellationToken cancellationToken);
    }
    public interface IWebStorageSearchResult : ISearchResult
    {
        Task<StorageItems> GetStorageItems(int offset, int length, CancellationToken cancelToken);
    }
}
