/*
 * Wraps one Drive file's metadata item together with its service so it can serve as an
 * IWebStorageFile. The property getters read the item directly. The async methods hand all network
 * work to GoogleDriveService. Every failure comes back as a Result: a ServiceException keeps only
 * its code, and any other exception is passed into the Result, so callers never see a throw.
 * Google-native documents have no raw bytes to fetch and are downloaded as PDF exports.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace WebStorageService
{
    class GoogleDriveFileContent : IWebStorageFile
    {
        /// <summary>
        /// Items with any of these four MIME types are downloaded through the item's PDF export
        /// link instead of downloadUrl.
        /// </summary>
        protected static readonly string MIME_GOOGLE_DRAWING = "application/vnd.google-apps.drawing";
        protected static readonly string MIME_GOOGLE_DOCS = "application/vnd.google-apps.document";
        protected static readonly string MIME_GOOGLE_SLIDES = "application/vnd.google-apps.presentation";
        protected static readonly string MIME_GOOGLE_SHEETS = "application/vnd.google-apps.spreadsheet";

        private FileInfoItem item;
        private GoogleDriveService service;

        public GoogleDriveFileContent(FileInfoItem item, GoogleDriveService service)
        {
            this.item = item;
            this.service = service;
        }
        
        public DateTime CreatedDate => item.createdDate;
        public DateTime LastModifiedDate => item.modifiedDate;
        public string ID => item.id;
        public string Name => item.title;
        public long Size => item.fileSize;
        public string Mime => item.mimeType;

        /// <summary>
        /// The returned count is whatever service.DownloadTo reports, which is the length of the
        /// response stream after copying. The caller's stream is written to but not rewound or
        /// disposed.
        /// </summary>
        public async Task<Result<long>> DownloadTo(System.IO.Stream outputStream, CancellationToken cancellationToken)
        {
            try
            {
                // Only these exact MIME strings take the export path; every other type, including
                // other Google types, falls through to downloadUrl.
                if (MIME_GOOGLE_DOCS.Equals(item.mimeType) || 
                    MIME_GOOGLE_DRAWING.Equals(item.mimeType) || 
                    MIME_GOOGLE_SHEETS.Equals(item.mimeType) || 
                    MIME_GOOGLE_SLIDES.Equals(item.mimeType))
                {
                    var streamSize = await service.DownloadTo(outputStream, item.exportLinks.Pdf, cancellationToken).ConfigureAwait(false);
                    return new Result<long>(ResultCode.Success, streamSize, null);
                }

                var size = await service.DownloadTo(outputStream, item.downloadUrl, cancellationToken).ConfigureAwait(false);
                return new Result<long>(ResultCode.Success, size, null);
            }
            catch (ServiceException se)
            {
                // The exception object is dropped; only its code reaches the caller.
                return new Result<long>(se.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<long>(ResultCode.Error, ex);
            }
        }

        public async Task<Result<System.IO.Stream>> GetIcon(CancellationToken cancellationToken)
        {
            try
            {
                // A null iconLink produces an Error Result with no exception. An empty string
                // still goes on to the download.
                if (item.iconLink != null)
                {
                    System.IO.Stream stream = await service.DownloadFromUrl(item.iconLink, cancellationToken).ConfigureAwait(false);
                    return new Result<System.IO.Stream>(ResultCode.Success, stream, null);
                }
                return await Task.FromResult(new Result<System.IO.Stream>(ResultCode.Error, null)).ConfigureAwait(false);
            }
            catch (ServiceException se)
            {
                return new Result<System.IO.Stream>(se.Code, null);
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

        public async Task<Result<System.IO.Stream>> GetThumbnail(CancellationToken cancellationToken)
        {
            try
            {
                // A non-empty thumbnailLink wins over embedded thumbnail bytes. Only if there is
                // no link and hasThumbnail is set are the inline image bytes wrapped in a
                // MemoryStream. If neither applies, the result is an Error with no exception.
                if (!string.IsNullOrEmpty(item.thumbnailLink))
                {
                    System.IO.Stream stream = await service.DownloadFromUrl(item.thumbnailLink, cancellationToken).ConfigureAwait(false);
                    return new Result<System.IO.Stream>(ResultCode.Success, stream, null);
                }
                else if (item.hasThumbnail)
                {
                    var ms = new System.IO.MemoryStream(item.thumbnail.image);
                    return await Task.FromResult(new Result<System.IO.Stream>(ResultCode.Success, ms, null)).ConfigureAwait(false);
                }
                return await Task.FromResult(new Result<System.IO.Stream>(ResultCode.Error, null)).ConfigureAwait(false);
            }
            catch (ServiceException se)
            {
                return new Result<System.IO.Stream>(se.Code, null);
            }
            catch (Exception ex)
            {
                return new Result<System.IO.Stream>(ResultCode.Error, ex);
            }
        }
    }
}
