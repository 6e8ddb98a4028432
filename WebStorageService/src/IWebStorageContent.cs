/*
 * Describes the files and folders of a cloud storage service. A folder is the navigating handle:
 * it pages its children as StorageItems, uploads streams as new files, creates subfolders, walks
 * up to its parent and searches. A file exposes metadata, a thumbnail and a download into a
 * caller's stream.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace WebStorageService
{
    public interface IWebStorageFile : IWebContent
    {
        Task<Result<long>> DownloadTo(Stream outputStream, CancellationToken cancellationToken);
        Task<Result<Stream>> GetThumbnail(CancellationToken cancellationToken);
        long Size { get; }
        DateTime CreatedDate { get; }
        DateTime LastModifiedDate { get; }
        string Mime { get; }
    }
    public interface IWebStorageFolder : IWebContent
    {
        /// <summary>
        /// Pages the folder's children by offset and length; GetChildCount gives the total for
        /// planning the windows.
        /// </summary>
        Task<Result<StorageItems>> GetChildren(int offset, int length, CancellationToken cancellationToken);
        /// <summary>
        /// MetaData describes the new file; the result hands back the created file as an
        /// IWebStorageFile.
        /// </summary>
        Task<Result<IWebStorageFile>> UploadFrom(Stream inputStream, MetaData metaData, CancellationToken cancellationToken);
        Task<Result<int>> GetChildCount(CancellationToken cancellationToken);
        Task<Result<IWebStorageFolder>> CreateFolder(string folderName, CancellationToken cancellationToken);
        Task<Result<IWebStorageFolder>> GetParentFolder(CancellationToken cancellationToken);
        DateTime CreatedDate { get; }
        DateTime LastModifiedDate { get; }

        /// <summary>
        /// get metata info from server
        /// </summary>
        Task<bool> Refresh(CancellationToken cancelToken);
        Task<Result<IWebStorageSearchResult>> Search(string searchKey, CancellationToken cancellationToken);

        /// <summary>
        /// Open current folder specified in web ui
        /// </summary>
        Task<Result<bool>> OpenPage();
    }
}
