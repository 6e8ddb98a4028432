/*
 * Presents one Dropbox file entry as an IWebStorageFile. Its metadata properties read straight
 * from the wrapped DropboxItem, and content, thumbnail and parent requests are handed to the
 * shared DropboxService using the item's id or display path. A ServiceException becomes a Result
 * carrying its code, and any other exception becomes a Result wrapping it, so these methods report
 * failure through the Result rather than by throwing.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using AuthController;

namespace WebStorageService
{
    class DropboxFileContent : IWebStorageFile
    {
        private DropboxItem item;
        private DropboxService service;

        public DropboxFileContent(DropboxItem item, DropboxService service)
        {
            this.item = item;
            this.service = service;
        }

        /// <summary>
        /// Taken from client_modified, while LastModifiedDate below reads server_modified instead.
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                return item.client_modified;
            }
        }

        public string ID
        {
            get
            {
                return item.id;
            }
        }

        public DateTime LastModifiedDate
        {
            get
            {
                return item.server_modified;
            }
        }

        public string Name
        {
            get
            {
                return item.name;
            }
        }

        public long Size
        {
            get
            {
                return item.size;
            }
        }

        public string Mime
        {
            get
            {
                // Dropboxはクラウド上のデータにMIMEを持たない
                return "";
            }
        }

        /// <summary>
        /// The service buffers the whole download before writing to outputStream, and the returned
        /// length is the number of bytes written.
        /// </summary>
        public async Task<Result<long>> DownloadTo(Stream outputStream, CancellationToken cancellationToken)
        {
            try
            {
                var length = await service.DownloadTo(outputStream, item.id, cancellationToken).ConfigureAwait(false);
                return new Result<long>(ResultCode.Success, length, null);
            }
            catch (ServiceException ex)
            {
                return new Result<long>(ex.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<long>(ex);
            }
        }

        public Task<Result<Stream>> GetIcon(CancellationToken cancellationToken)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The parent is found from path_display by cutting off its last segment, and the service
        /// already returns a Result here.
        /// </summary>
        public async Task<Result<IWebStorageFolder>> GetParentFolder(CancellationToken cancellationToken)
        {
            return await service.GetParentFolder(item.path_display, cancellationToken);
        }

        public async Task<Result<Stream>> GetThumbnail(CancellationToken cancellationToken)
        {
            try
            {
                // The stream is a MemoryStream filled before the HTTP response is disposed, so the
                // caller can read it at any later time.
                var stream = await service.GetThumbnail(item.id, 64, 64, "jpeg", cancellationToken);
                return new Result<Stream>(ResultCode.Success, stream, null);
            }
            catch (ServiceException ex)
            {
                return new Result<Stream>(ex.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<Stream>(ex);
            }
        }

    }
}
