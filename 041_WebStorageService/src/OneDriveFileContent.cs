/*
 * Exposes one OneDrive file item through IWebStorageFile, reading its metadata straight from the
 * ItemInfoResponse held at construction and sending content calls to the shared OneDriveService.
 * Download and thumbnail calls turn a ServiceException into a Result that carries its code, and
 * wrap any other exception, so callers read ResultCode instead of catching. GetParentFolder
 * catches nothing itself.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using WebStorageService.OneDrive;
using System.Net.Http.Headers;
using System.IO;

namespace WebStorageService
{
    class OneDriveFileContent : IWebStorageFile
    {
        private ItemInfoResponse item;
        private OneDriveService service;

        public OneDriveFileContent(ItemInfoResponse item, OneDriveService service)
        {
            this.item = item;
            this.service = service;
        }

        #region IWebStorageContent

        public System.DateTime CreatedDate
        {
            get { return item.CreatedDateTime; }
        }

        public System.DateTime LastModifiedDate
        {
            get { return item.LastModifiedDateTime; }
        }

        public string ID
        {
            get { return item.Id; }
        }

        public string Name
        {
            get { return item.Name; }
        }

        #endregion

        /// <summary>
        /// Streams the file from item.DownloadUrl into outputStream. The byte count the service
        /// reports becomes the success value. The caller keeps ownership of the stream and is
        /// responsible for positioning and closing it.
        /// </summary>
        public async Task<Result<Int64>> DownloadTo(Stream outputStream, CancellationToken cancellationToken)
        {
            try
            {
                var size = await service.DownloadTo(outputStream, item.DownloadUrl, cancellationToken).ConfigureAwait(false);
                return new Result<long>(ResultCode.Success, size);
            }
            catch (ServiceException se)
            {
                return new Result<long>(se.Code);
            }
            catch (Exception ex)
            {
                return new Result<long>(ex);
            }
        }

        public long Size
        {
            get { return item.SizeInBytes; }
        }

        /// <summary>
        /// Only items of File kind report the generic binary type. Any other kind yields an empty
        /// string, not null.
        /// </summary>
        public string Mime
        {
            get
            {
                if (item.Kind == ItemInfo.FileFolderKind.File)
                {
                    return "application/octet-stream";
                }
                return "";   
            }
        }

        /// <summary>
        /// Looks the parent up by ParentReference.Id through the service. The service's Result is
        /// passed through unchanged.
        /// </summary>
        async public Task<Result<IWebStorageFolder>> GetParentFolder(CancellationToken cancellationToken)
        {
            return await service.GetFolder(item.ParentReference.Id, cancellationToken).ConfigureAwait(false);
        }


        /// <summary>
        /// Asks the service for this item's thumbnail with the arguments 400 and 300. The returned
        /// stream is handed to the caller inside the Result.
        /// </summary>
        public async Task<Result<Stream>> GetThumbnail(CancellationToken cancellationToken)
        {
            try
            {
                var thumbnail = await service.GetThumbnail(item.Id, 400, 300, cancellationToken).ConfigureAwait(false);

                return new Result<Stream>(ResultCode.Success, thumbnail);
            }
            catch (ServiceException se)
            {
                return new Result<Stream>(se.Code);
            }
            catch (Exception ex)
            {
                return new Result<Stream>(ex);
            }
        }
    }


}
