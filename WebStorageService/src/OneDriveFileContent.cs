/*
 * Wraps one item record and the shared service object to expose a file. Metadata properties read
 * straight from the record, while download, parent lookup and thumbnail calls are forwarded to the
 * service. Download and thumbnail turn a ServiceException into a Result carrying its code, and any
 * other exception into a Result carrying the exception, so callers check ResultCode instead of
 * catching.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using WebStorageService.OneDrive;

namespace WebStorageService
{
    internal class OneDriveFileContent : IWebStorageFile
    {
        ItemInfoResponse item;
        OneDriveService service;

        public OneDriveFileContent(ItemInfoResponse item, OneDriveService service)
        {
            this.item = item;
            this.service = service;
        }

        public DateTime CreatedDate => item.CreatedDateTime;

        public DateTime LastModifiedDate => item.LastModifiedDateTime;

        public string ID => item.Id;

        public string Name => item.Name;

        public long Size => item.SizeInBytes;

        /// <summary>
        /// Only file items report a generic binary MIME type; any other kind gets an empty string.
        /// </summary>
        public string Mime => item.Kind == ItemInfo.FileFolderKind.File ? "application/octet-stream" : "";

        public async Task<Result<long>> DownloadTo(Stream outputStream, CancellationToken cancellationToken)
        {
            try
            {
                // The count is whatever the service reports for writing the item's download URL
                // content into outputStream.
                long count = await service.DownloadTo(outputStream, item.DownloadUrl, cancellationToken).ConfigureAwait(false);

                return new Result<long>(ResultCode.Success, count);
            }
            catch (ServiceException ex)
            {
                return new Result<long>(ex.Code);
            }
            catch (Exception ex)
            {
                return new Result<long>(ex);
            }
        }

        public async Task<Result<IWebStorageFolder>> GetParentFolder(CancellationToken cancellationToken)
        {
            // There is no catch here, so any exception thrown by the service call reaches the
            // caller instead of becoming a Result.
            return await service.GetFolder(item.ParentReference.Id, cancellationToken).ConfigureAwait(false);
        }

        public async Task<Result<Stream>> GetThumbnail(CancellationToken cancellationToken)
        {
            try
            {
                // Passes 400 and then 300 to the service as the size arguments.
                var thumb = await service.GetThumbnail(item.Id, 400, 300, cancellationToken).ConfigureAwait(false);

                return new Result<Stream>(ResultCode.Success, thumb);
            }
            catch (ServiceException ex)
            {
                return new Result<Stream>(ex.Code);
            }
            catch (Exception ex)
            {
                return new Result<Stream>(ex);
            }
        }
    }
}
