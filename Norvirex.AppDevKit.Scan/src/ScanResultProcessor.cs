using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System.IO;
using System.Linq;
using Norvirex.Imaging;
using Norvirex.Common.DeviceControl;
using Norvirex.Common.Device;
using Norvirex.AppDevKit.Common;
using Norvirex.IO;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Class that defines methods to access the scan result.
    /// </summary>
    internal class ScanResultProcessor
    {
        ///<summary>JPEG image save quality</summary>
        private const int JPEG_SAVE_QUALITY = 100;
        ///<summary>No JPEG image save quality</summary>
        private const int NO_JPEG_IMAGE_SAVE_QUALITY = 50;
        /// <summary>
        /// The ticket is read per page and, for a PDF with a custom size, its CustomSize unit is
        /// briefly switched to mm and restored, so it must not be shared with a thread that reads
        /// it at the same time.
        /// </summary>
        private ScanTicket _ticket;
        private ScanResultCallback _callback;
        /// <summary>
        /// Set true only by Start and false only by Terminate; GetBrScanImage keeps
        /// waiting for pages while it is true.
        /// </summary>
        private bool _inProcessing = false;
        private IBrDirectoryInfo _cacheDir;
        private object _lockObj = new object();
        /// <summary>
        /// Queue of serialized pages, guarded by _lockObj; each entry is also passed to File.Delete
        /// once it is taken, so the serialized form is treated as a file path.
        /// </summary>
        private List<string> _images = new List<string>();
        /// <summary>
        /// Set whenever a page is queued or processing ends; the worker resets it after waking and
        /// then re-checks the queue, so a signal raised between its check and its wait is not lost.
        /// </summary>
        private ManualResetEvent _event = new ManualResetEvent(false);
        private Task _currentTask;
        private ImageProcessingState _resultState;
        /// <summary>
        /// Pages collected for the single PDF written when the save method is AllPagesToOneFile;
        /// the worker replaces this list at start and clears it after the PDF is written.
        /// </summary>
        private List<PDFCreator.PageData> _pdfPageData = new List<PDFCreator.PageData>();
        private IBrImageFactory _imageFactory;
        /// <summary>
        /// Starts signalled, so processing runs at once unless Pause is called first.
        /// </summary>
        private ManualResetEvent _StartImageProcessingEvent;

        /// <summary>
        /// Enumeration used for internal image processing status.
        /// </summary>
        private enum ImageProcessingState
        {
            ///<summary>Process was successful.</summary>
            Success,
            ///<summary>Pages were saved in one PDF.</summary>
            SuccessfullyConvertedButStoredForOnePDF,
            ///<summary>Process failed because the format conversion failed.</summary>
            ErrorConvertImage,
            ///<summary>Process failed because the file to be saved is already present etc.</summary>
            ErrorSaveFileExists,
            ///<summary>Unknown error occurred.</summary>
            ErrorUnknown
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ticket">Scan ticket</param>
        /// <param name="callback">Scan callback</param>
        public ScanResultProcessor(ScanTicket ticket, ScanResultCallback callback)
        {
            _ticket = ticket;
            _callback = callback;
            _inProcessing = false;
            _currentTask = null;
            _imageFactory = Norvirex.Environment.Current.ImageFactory;
            _cacheDir = Norvirex.Environment.Current.FileSystem.CreateBrDirectoryInfo(ticket.CacheDir);
            _resultState = ImageProcessingState.Success;

            // Created signalled; Pause resets it and Restart sets it again.
            _StartImageProcessingEvent = new ManualResetEvent(true);
        }

        /// <summary>
        /// Start of the scan processing
        /// </summary>
        public void Start()
        {
            // _inProcessing is set here before the task starts, outside a single lock with the
            // check, so two Start calls in quick succession can both see false and start two tasks.
            if (!_inProcessing)
            {
                lock (_lockObj)
                {
                    _inProcessing = true;
                }
                _currentTask = Task.Factory.StartNew(ImageProcessTask);
            }
        }

        /// <summary>
        /// Only delays the worker's single wait before the first page; once pages are being taken,
        /// a Pause has no effect.
        /// </summary>
        public void Pause()
        {
            _StartImageProcessingEvent.Reset();
        }

        public void Restart()
        {
            _StartImageProcessingEvent.Set();
        }

        /// <summary>
        /// Terminates the scanning processing and gets the transfer result.
        /// </summary>
        /// <returns>Transfer result. If the conversion to the format specfied by the ticket failed,
        /// return ErrorConvert. If the file specified to be saved is already present, return ErrorBasefileexist.</returns>
        public ScanState Terminate()
        {
            // Releases a paused worker first; otherwise it would stay blocked on the start event
            // and the Wait below would never return.
            Restart();

            lock (_lockObj)
            {
                _inProcessing = false;
                // Wakes a worker waiting on an empty queue so it sees _inProcessing false and
                // ends; pages still queued are processed before it exits.
                _event.Set();
            }

            // ImageProcessTask() has returned to gets the data of image  
            if (_currentTask != null)
            {
                // _resultState is written in the task's finally block, so it has to be read only
                // after the task has finished.
                _currentTask.Wait();
                _currentTask = null;
            }

            // Several pages share this one result: a failure stops the loop, but success on an
            // earlier page has already gone to the callback.
            return ConvertResult(_resultState);
        }

        /// <summary>
        /// Sets the scanned image data.
        /// </summary>
        /// <param name="image">Scanned image data.</param>
        public void AddImage(BrScanImage image)
        {
            lock (_lockObj)
            {
                // The page is queued in serialized form and released at once, so the live scan
                // buffer is not held while earlier pages are processed.
                _images.Add(image.Serialize("BrScanImage"));
                image.Dispose();
                System.GC.Collect();
                // ImageProcessTask() is allowed to process image (because event at waiting for the exit)
                _event.Set();
            }
        }

        /// <summary>
        /// Notifies that an error has occurred in the scanning process.
        /// </summary>
        public void NotifyErrorOccurred()
        {
            lock (_lockObj)
            {
                // Queues a page with no data; CreateBitmapFromScanImage returns null for it and
                // Process reports ErrorUnknown, which ends the loop with an error result.
                _images.Add(new BrScanImage() { Data = null }.Serialize("BrScanImage"));
                // ImageProcessTask() is allowed to process image (because event at waiting for the exit)
                _event.Set();
            }
        }

        /// <summary>
        /// Gets the scanned image data.
        /// </summary>
        /// <returns>Scanned image data.</returns>
        private BrScanImage GetBrScanImage()
        {
            // Waiting to be added to the list of scanned image data
            while (_images.Count < 1 && _inProcessing)
            {
                // The loop condition reads the queue count and the flag outside the lock; the
                // reset is done under the lock so it cannot erase a Set made by AddImage between
                // the wake-up and the reset.
                _event.WaitOne();
                lock (_lockObj)
                {
                    _event.Reset();
                }
            }

            lock (_lockObj)
            {
                BrScanImage image = null;
                // Returns null when the queue is empty after processing ended; the caller takes
                // null as the end of the pages.
                if (_images.Count > 0)
                {
                    string serialized = _images[0];

                    image = BrScanImage.Deserialize(serialized);

                    // Removing the backing file is best effort; a failure here must not lose the
                    // page that was already deserialized.
                    try
                    {
                        File.Delete(serialized);
                    }
                    catch { }

                    _images.Remove(serialized);
                }

                System.GC.Collect();
                return image;
            }
        }

        /// <summary>
        /// Processing the scan image.
        /// </summary>
#pragma warning disable 168
        private void ImageProcessTask()
        {
            ImageProcessingState resultState = ImageProcessingState.Success;
            try
            {
                // Waits here only once, before the first page; pages taken later do not wait on
                // this event again.
                _StartImageProcessingEvent.WaitOne();
                _pdfPageData = new List<PDFCreator.PageData>();

                bool pdfProcessReqeusted = false;
                {
                    var image = GetBrScanImage();
                    while (image != null)
                    {
                        var result = Process(image, _ticket);
                        image.Dispose();
                        System.GC.Collect();
                        // The next page is fetched before the callback so the state can report
                        // Executing while more pages follow and Success on the last one, which
                        // also holds the callback back until the next page arrives or processing
                        // ends.
                        image = GetBrScanImage(); // Waiting for data ...

                        if (result.Item1 == ImageProcessingState.Success)
                        {
                            ScannedImage scannedImage = result.Item2;
                            _callback.ScanResultCallback(
                                new ScanServiceResult()
                                {
                                    State = (image != null) ? ScanState.InProcessing : ScanState.Success
                                },
                                scannedImage);
                        }
                        else if (result.Item1 == ImageProcessingState.SuccessfullyConvertedButStoredForOnePDF)
                        {
                            // Nothing goes to the callback for these pages; one result is sent
                            // after the loop for the combined PDF.
                            pdfProcessReqeusted = true;
                        }
                        else
                        {
                            resultState = result.Item1;
                            break;
                        }
                    }
                }

                if (pdfProcessReqeusted)
                {
                    // Empty here means no page in the run reached the shared PDF list, which is
                    // reported as a conversion failure.
                    if (_pdfPageData.Count > 0)
                    {
                        // The combined PDF is named as page 1, so the Serial rule gives suffix
                        // _0001.
                        string resultFileName = null;
                        if (resultState == ImageProcessingState.Success)
                            resultFileName = MakeFileNameForSaveInCache(_ticket, 1);
                        if (!string.IsNullOrEmpty(resultFileName))
                        {
                            IBrFileInfo pdfFile = CreateSaveFileInCache(resultFileName);
                            // Pages are sorted by PageNumber before writing, so the order in which
                            // they were collected does not matter.
                            var creator = new PDFCreator(_pdfPageData.OrderBy(e => e.PageNumber).ToList());
                            creator.Save(pdfFile);

                            ScannedImage scannedImage = new ScannedImage()
                            {
                                ImagePath = new System.IO.FileInfo(pdfFile.GetAbsolutePath()),
                                PageIndex = 1, // 常に 1 ページ目
                                OriginalMemory = null
                            };

                            _callback.ScanResultCallback(new ScanServiceResult() { State = ScanState.Success }, scannedImage);
                            resultState = ImageProcessingState.Success;
                        }
                        else if (resultState == ImageProcessingState.Success)
                        {
                            resultState = ImageProcessingState.ErrorSaveFileExists;
                        }

                        // remove temporary image file !
                        foreach (var page in _pdfPageData)
                        {
                            // Removes the per-page temporary JPEGs that fed the combined PDF,
                            // whether or not the PDF was written.
                            var file = page.ImageFile;
                            if (file.Exists())
                            {
                                file.Delete();
                            }
                        }
                        _pdfPageData.Clear();
                    }
                    else
                    {
                        resultState = ImageProcessingState.ErrorConvertImage;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends the run as ErrorUnknown; pages already sent to the callback
                // stay sent.
                resultState = ImageProcessingState.ErrorUnknown;
            }
            finally
            {
                _resultState = resultState;
            }
        }
#pragma warning restore 168

        /// <summary>
        /// Returns the page state and, for Native transfer or a saved file, the ScannedImage; it is
        /// null when pages are only kept for the combined PDF or on failure.
        /// </summary>
        private Tuple<ImageProcessingState, ScannedImage> Process(BrScanImage image, ScanTicket ticket)
        {
            var result = ImageProcessingState.Success;
            bool thisPageIsBlank = false;
            ScannedImage scannedImage = null;
            try
            {
                int pageIndex = image.PageIndex;
                using (var brImage = CreateBitmapFromScanImage(image))
                {
                    if (brImage != null)
                    {
                        bool isBackPage = false;
                        // In short-edge duplex scanning, even page indexes are taken as back sides and
                        // turned 180 degrees in AdjustImage; for example page 2 is the back of page 1.
                        if (ticket.ScanDuplex == Duplex.TwoSidedLandscape
                            && pageIndex % 2 == 0)
                        {
                            isBackPage = true;
                        }
                        // The blank result is only copied to IsBlank of a saved file; it does not
                        // drop the page.
                        BrScanIP_Processor(brImage, ticket, ticket?.AdvancedSetting?.AutoDiscardBlank ?? false, out thisPageIsBlank, ticket?.AdvancedSetting?.Smoothing.execute ?? false, out bool _);
                        // Auto Deskew will be performed only if Border_detection is implemented by device's scan hardware.
                        if (image.CornerInfo != null || isBackPage || NeedImageAdjustment(ticket))
                        {
                            AdjustImage(brImage, image.CornerInfo, isBackPage, ticket);
                        }

                        // Native transfer returns 24-bit RGB pixels; transfer modes other than
                        // Native and File return a null ScannedImage with Success.
                        if (ticket.TransferMode == DataTransferMode.Native)
                        {
                            BrPixels pixels = brImage.GetPixels(BrPixels.BrColorFormat.RGB888);
                            ScannedImage.ScanImageMemoryFormat originalMemory = new ScannedImage.ScanImageMemoryFormat();
                            originalMemory.WidthPixel    = pixels.Width;
                            originalMemory.HeightPixel   = pixels.Height;
                            originalMemory.XOffsetPixel  = 0;
                            originalMemory.YOffsetPixel  = 0;
                            originalMemory.BitDepth = 24;
                            originalMemory.BytesPerRow   = pixels.BytesPerRow;
                            originalMemory.Data = pixels.PixelsData;
                            scannedImage = new ScannedImage()
                            {
                                ImagePath = null,
                                PageIndex = pageIndex,
                                OriginalMemory = originalMemory
                            };
                        }
                        else if (ticket.TransferMode == DataTransferMode.File)
                        {
                            string fileName = MakeFileNameForSaveInCache(ticket, pageIndex);
                            if (!string.IsNullOrEmpty(fileName))
                            {
                                IBrFileInfo savedFile = null;

                                if (ticket.FileTransferSetting.TransferFileType == FileType.JPEG)
                                {
                                    savedFile = CreateSaveFileInCache(fileName);
                                    // Binary and dithered gray pages are saved at quality 50,
                                    // every other format at 100.
                                    int qty = ((image.Format == BrScanCommandParameters.BrScanImageDataFormat.Binary)
                                            || (image.Format == BrScanCommandParameters.BrScanImageDataFormat.DitheredGray))
                                                    ? NO_JPEG_IMAGE_SAVE_QUALITY : JPEG_SAVE_QUALITY;
                                    brImage.SaveTo(savedFile, BrImageFormat.JPEG, qty);
                                }
                                else if (ticket.FileTransferSetting.TransferFileType == FileType.PNG)
                                {
                                    savedFile = CreateSaveFileInCache(fileName);
                                    brImage.SaveTo(savedFile, BrImageFormat.PNG, 80);
                                }
                                else if (ticket.FileTransferSetting.TransferFileType == FileType.BMP)
                                {
                                    savedFile = CreateSaveFileInCache(fileName);
                                    brImage.SaveTo(savedFile, BrImageFormat.BMP, 80);
                                }
                                else if (ticket.FileTransferSetting.TransferFileType == FileType.TIFF)
                                {
                                    savedFile = CreateSaveFileInCache(fileName);
                                    brImage.SaveTo(savedFile, BrImageFormat.TIFF, 80);
                                }
                                else if (ticket.FileTransferSetting.TransferFileType == FileType.PDF)
                                {
                                    BasicScan.Paper paper = null;
                                    if (image.documentSize != BrMediaSize.Custom
                                        && ScanCommandBasicScan.DocumentSizeDataTable.ContainsKey(image.documentSize))
                                    {
                                        paper = ScanCommandBasicScan.DocumentSizeDataTable[image.documentSize];
                                        // A landscape ISO B5 page from the flatbed or Auto source
                                        // gets its page size swapped so the PDF page matches the
                                        // image.
                                        if (image.documentSize == BrMediaSize.ISOB5
                                            && image.Width > image.Height
                                            && (ticket.PaperSource == ScanPaperSource.FB
                                                || ticket.PaperSource == ScanPaperSource.Auto))
                                        {
                                            paper = new BasicScan.Paper(paper.Height, paper.Width);
                                        }
                                    }
                                    else if (image.documentSize == BrMediaSize.Custom
                                             && ticket.DocumentSize.CustomSize != null)
                                    {
                                        MeasurementUnit originalUnit = ticket.DocumentSize.CustomSize.Unit;
                                        // The custom size is read in mm, and the /1000.0 passes it
                                        // to Paper in metres; for example 210 mm becomes 0.21.
                                        ticket.DocumentSize.CustomSize.Unit = MeasurementUnit.mm;
                                        paper = new BasicScan.Paper(ticket.DocumentSize.CustomSize.Width / 1000.0,
                                                                    ticket.DocumentSize.CustomSize.Height / 1000.0);
                                        ticket.DocumentSize.CustomSize.Unit = originalUnit;
                                    }

                                    if (paper != null)
                                    {
                                        // replace width & height value according to the image orientation
                                        if (ticket.AdvancedSetting != null &&
                                            (ticket.AdvancedSetting.Degree == RotateDegree.Clockwise90
                                            || ticket.AdvancedSetting.Degree == RotateDegree.Clockwise270))
                                        {
                                            // A 90 or 270 degree rotation swaps the image sides,
                                            // so the page size is swapped to match.
                                            paper = new BasicScan.Paper(paper.Height, paper.Width);
                                        }

                                        // Each PDF page is first written as a JPEG under a random
                                        // cache name; it is deleted once the PDF holding it is
                                        // written.
                                        IBrFileInfo tempFile = CreateSaveFileInCache(System.IO.Path.GetRandomFileName());
                                        int qty = (image.Format == BrScanCommandParameters.BrScanImageDataFormat.Binary
                                                || image.Format == BrScanCommandParameters.BrScanImageDataFormat.DitheredGray)
                                                    ? NO_JPEG_IMAGE_SAVE_QUALITY : JPEG_SAVE_QUALITY;
                                        brImage.SaveTo(tempFile, BrImageFormat.JPEG, qty);

                                        var pageData = new PDFCreator.PageData()
                                        {
                                            ImageFile = tempFile,
                                            ImageWidth = brImage.Width,
                                            ImageHeight = brImage.Height,
                                            PageWidth = paper.Width,
                                            PageHeight = paper.Height,
                                            PageNumber = image.PageIndex,
                                        };
                                        // Disposed early because only the JPEG file is needed from
                                        // here on; brImage is not used again after this point.
                                        brImage.Dispose();

                                        if (ticket.FileTransferSetting.SaveMethod != FileTransfer.MultiplePagesSave.AllPagesToOneFile)
                                        {
                                            savedFile = CreateSaveFileInCache(fileName);
                                            var creator = new PDFCreator(new List<PDFCreator.PageData>() { pageData });
                                            creator.Save(savedFile);

                                            if (tempFile.Exists())
                                            {
                                                tempFile.Delete();
                                            }
                                        }
                                        else
                                        {
                                            _pdfPageData.Add(pageData);
                                            // savedFile stays null on this path, so no
                                            // ScannedImage is built and the page waits for the
                                            // combined PDF.
                                            result = ImageProcessingState.SuccessfullyConvertedButStoredForOnePDF;
                                        }
                                    }
                                    else
                                    {
                                        result = ImageProcessingState.ErrorConvertImage;
                                    }
                                }

                                if(savedFile != null)
                                {
                                    scannedImage = new ScannedImage()
                                    {
                                        ImagePath = new System.IO.FileInfo(savedFile.GetAbsolutePath()),
                                        PageIndex = pageIndex,
                                        OriginalMemory = null,
                                        IsBlank = thisPageIsBlank
                                    };
                                }
                            }
                            else
                            {
                                // MakeFileNameForSaveInCache returns null only for the NotSave
                                // rule when the file already exists.
                                result = ImageProcessingState.ErrorSaveFileExists;
                            }

                        }
                    }
                    else
                    {
                        result = ImageProcessingState.ErrorUnknown;
                    }
                }
            }
#pragma warning disable 168
            catch (Exception e)
            {
                result = ImageProcessingState.ErrorConvertImage;
            }
#pragma warning restore 168

            return new Tuple<ImageProcessingState, ScannedImage>(result, scannedImage);
        }

        /// <summary>
        /// Create a <see cref="BrImage"/> from <see cref="BrScanImage"/>.
        /// </summary>
        /// <param name="image"> scanned image data</param>
        /// <returns> <see cref="BrImage"/> object, or null, if no sufficient data presented</returns>
        private IBrImage CreateBitmapFromScanImage(BrScanImage image)
        {
            IBrImage result = null;
            // Non-JPEG data goes through ConvertToBrPixels; any image with null Data returns null.
            if (image != null && image.Data != null && image.Format != BrScanCommandParameters.BrScanImageDataFormat.Jpeg)
            {
                BrPixels pixels = ConvertToBrPixels(image);

                // Without corner info the image is drawn onto a white canvas of the real scan
                // size, clipped to that size; for example a 2480x3600 capture on a 2480x3508
                // canvas keeps only the top 3508 rows.
                if (image.CornerInfo == null)
                {
                    result = _imageFactory.CreateWhiteImageObject(image.RealScanWidth, image.RealScanHeight);

                    using (var tempImage = _imageFactory.CreateImageObject(pixels))
                    {
                        int copyWidth = tempImage.Width;
                        int copyHeight = tempImage.Height;

                        if (copyWidth > result.Width)
                            copyWidth = result.Width;

                        if (copyHeight > result.Height)
                            copyHeight = result.Height;

                        var matrix = BrAffineMatrix.MakeIdentityMatrix(); // Unit Matrix
                        var imageRect = new BrRectangle(0, 0, copyWidth, copyHeight);

                        result.DrawTransformedImage(tempImage, matrix, imageRect);
                    }
                }
                else
                {
                    using (var tempImage = _imageFactory.CreateImageObject(pixels))
                    {
                        int width = tempImage.Width;
                        int Height = tempImage.Height;

                        result = _imageFactory.CreateWhiteImageObject(width, Height);

                        var matrix = BrAffineMatrix.MakeIdentityMatrix(); // Unit Matrix

                        result.DrawTransformedImage(tempImage, matrix);
                    }
                }
            }
            else if (image != null && image.Data != null && image.Format == BrScanCommandParameters.BrScanImageDataFormat.Jpeg)
            {
                if (image.CornerInfo == null)
                {
                    result = _imageFactory.CreateWhiteImageObject(image.RealScanWidth, image.RealScanHeight);
                    using (MemoryStream memResourcesReader = new MemoryStream(image.Data))
                    {
                        using (var tempImage = _imageFactory.CreateImageObject(memResourcesReader, image.Width, image.Height))
                        {
                            int copyWidth = tempImage.Width;
                            int copyHeight = tempImage.Height;

                            // A positive LineCount limits the rows taken from the decoded JPEG to
                            // the lines actually scanned.
                            if (image.LineCount > 0)
                                copyHeight = image.LineCount;

                            if (copyWidth > result.Width)
                                copyWidth = result.Width;

                            if (copyHeight > result.Height)
                                copyHeight = result.Height;

                            var matrix = BrAffineMatrix.MakeIdentityMatrix(); // Unit Matrix
                            var imageRect = new BrRectangle(0, 0, copyWidth, copyHeight);

                            result.DrawTransformedImage(tempImage, matrix, imageRect); ;
                        }
                    }
                }
                else
                {
                    using (MemoryStream memResourcesReader = new MemoryStream(image.Data))
                    {
                        using (var tempImage = _imageFactory.CreateImageObject(memResourcesReader, image.Width, image.Height))
                        {
                            int width = tempImage.Width;
                            int Height = tempImage.Height;

                            if (image.LineCount > 0)
                                Height = image.LineCount;

                            result = _imageFactory.CreateWhiteImageObject(width, Height);

                            var matrix = BrAffineMatrix.MakeIdentityMatrix(); // Unit Matrix

                            result.DrawTransformedImage(tempImage, matrix);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Convert <see cref="ImageProcessingState"/> to <see cref="ScanState"/>.
        /// </summary>
        /// <param name="state"> <see cref="ImageProcessingState"/></param>
        /// <returns> <see cref="ScanState"/></returns>
        private static ScanState ConvertResult(ImageProcessingState state)
        {
            // States not listed, such as ErrorUnknown, map to ErrorOthers.
            var result = ScanState.ErrorOthers;
            switch (state)
            {
                case ImageProcessingState.ErrorConvertImage:
                    result = ScanState.ErrorConvert;
                    break;

                case ImageProcessingState.ErrorSaveFileExists:
                    result = ScanState.ErrorFileWriteAlreadyExist;
                    break;

                case ImageProcessingState.Success:
                case ImageProcessingState.SuccessfullyConvertedButStoredForOnePDF:
                    result = ScanState.Success;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Convert a <see cref="BrScanImage"/> to <see cref="BrPixels"/>.
        /// </summary>
        /// <param name="image"> scanned image data</param>
        /// <returns> <see cref="BrPixels"/> object</returns>
        private static BrPixels ConvertToBrPixels(BrScanImage image)
        {
            BrPixels.BrColorFormat colorFormat;
            switch (image.Format)
            {
                case BrScanCommandParameters.BrScanImageDataFormat.Binary:
                    colorFormat = BrPixels.BrColorFormat.BW1;
                    break;

                case BrScanCommandParameters.BrScanImageDataFormat.DitheredGray:
                    colorFormat = BrPixels.BrColorFormat.DitheredGray;
                    break;

                case BrScanCommandParameters.BrScanImageDataFormat.Gray_8bit:
                    colorFormat = BrPixels.BrColorFormat.Gray8;
                    break;

                case BrScanCommandParameters.BrScanImageDataFormat.RGB_24bit:
                    colorFormat = BrPixels.BrColorFormat.RGB888;
                    break;

                case BrScanCommandParameters.BrScanImageDataFormat.BGR_24bit:
                    colorFormat = BrPixels.BrColorFormat.BGR888;
                    break;

                case BrScanCommandParameters.BrScanImageDataFormat.JpegRGB_24bit:
                    colorFormat = BrPixels.BrColorFormat.Jpeg;
                    break;

                default:
                    // Formats without a mapping, including plain Jpeg which never reaches here,
                    // throw; Process turns that into ErrorConvertImage.
                    throw new System.NotImplementedException(string.Format("Unexpected {0}: {1}", typeof(BrScanCommandParameters.BrScanImageDataFormat), image.Format));
            }

            // For JpegRGB_24bit the height is divided by a further 3; for example 3,000,000 bytes
            // with stride 1000 give 1000 rows instead of 3000.
            int height = (image.Format == BrScanCommandParameters.BrScanImageDataFormat.JpegRGB_24bit)
                //コンプライアンス未適合のドライバ対策。
                //JPEG データのサイズは(Width×Height×3)で確保されるべきだが、
                //ドライバが Width×Stride×3 で確保している恐れがあるので、
                //これでサイズが大きすぎる場合、Width×Height×3 に補正する。
                ? image.Data.Length / (image.Stride * 3)
                : image.Data.Length / image.Stride;

            return new BrPixels(image.Data, image.Width, height, image.Stride, colorFormat);
        }

        //////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Make the file name to save to cache directory.
        /// The image format, date, or serial number are added to the user specified file name.
        /// </summary>
        /// <param name="ticket">Scan ticket</param>
        /// <returns>File name</returns>
        public string MakeFileNameForSaveInCache(ScanTicket ticket, int pageIndex)
        {
            string baseName = ticket.FileTransferSetting.BaseFileName;
            // Any file type not listed below, including PNG, gets the .png extension.
            string ext = ".png";

            if (ticket.FileTransferSetting.TransferFileType == Norvirex.AppDevKit.Common.FileType.JPEG)
            {
                ext = ".jpg";
            }
            else if (ticket.FileTransferSetting.TransferFileType == Norvirex.AppDevKit.Common.FileType.BMP)
            {
                ext = ".bmp";
            }
            else if (ticket.FileTransferSetting.TransferFileType == Norvirex.AppDevKit.Common.FileType.PDF)
            {
                ext = ".pdf";
            }
            else if (ticket.FileTransferSetting.TransferFileType == Norvirex.AppDevKit.Common.FileType.TIFF)
            {
                ext = ".tiff";
            }

            // Get the current date and time
            DateTime dt = DateTime.Now;

            // Add the current date or time to the file name
            if (ticket.FileTransferSetting.NameRule == FileTransfer.FileNameRule.Date)
            {
                string date = dt.ToString("yyyyMMdd");
                baseName = baseName + "_" + date;
            }
            else if (ticket.FileTransferSetting.NameRule == FileTransfer.FileNameRule.Time)
            {
                string time = dt.ToString("yyyyMMddHHmmss");
                baseName = baseName + "_" + time;
            }
            else if (ticket.FileTransferSetting.NameRule == FileTransfer.FileNameRule.Serial)
            {
                // Serial pads the page index to four digits, for example page 7 gives base_0007;
                // the Date rule gives the same name to every page scanned that day, which then
                // relies on the duplicate rule.
                baseName = baseName + string.Format("_{0:D4}", pageIndex);
            }

            // file (no duplicate world)
            string sendfilename = baseName + ext;
            IBrFileInfo filepath = _cacheDir.GetFile(sendfilename);

            //Specify the file name to be saved
            if (ticket.FileTransferSetting.DuplicateRule == FileTransfer.NameDuplicateRule.AutoSerial)
            {
                //Specify the files of the same name have been already there is a method of saving in automatic serial number
                int filecnt = 1;
                // AutoSerial tries base(1), base(2) and so on until a free name is found; the
                // number is not padded.
                while ((null != filepath) && filepath.Exists())
                {

                    sendfilename = baseName + string.Format("({0})", filecnt++) + ext;
                    filepath = _cacheDir.GetFile(sendfilename);
                }
            }
            else if (ticket.FileTransferSetting.DuplicateRule == FileTransfer.NameDuplicateRule.NotSave)
            {
                //Specify the file is to abort the transfer is already present
                if ((null != filepath) && filepath.Exists())
                    return null;
            }
            else if (ticket.FileTransferSetting.DuplicateRule == FileTransfer.NameDuplicateRule.Overwrite)
            {
                //Specify the file is to overwrite the files of the same name already there
                if ((null != filepath) && filepath.Exists())
                    filepath.Delete();
            }

            // The name is only checked, not reserved; the file is created later by
            // CreateSaveFileInCache.
            return sendfilename;
        }

        /// <summary>
        /// Create a file to be saved.
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <returns>File to be saved</returns>
        private IBrFileInfo CreateSaveFileInCache(string fileName)
        {
            return _cacheDir.CreateNewFile(fileName);
        }

        /// <summary>
        /// Gets if the image poster is needed.
        /// </summary>
        /// <param name="ticket">Scan ticket</param>
        /// <returns>true:Need to perform image adjustment. false:Adjustment not required</returns>
        private static bool NeedImageAdjustment(ScanTicket ticket)
        {
            // The && terms bind tighter than ||, so this is true if rotation is requested or if
            // brightness or contrast is nonzero.
            if (ticket.AdvancedSetting != null && ticket.AdvancedSetting.Degree != RotateDegree.NoRotate
                || ticket.ImageQualitySetting != null && (ticket.ImageQualitySetting.Brightness != 0 || ticket.ImageQualitySetting.Contrast != 0)
            )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Perform adjustments based on a ticket image (skew correction, rotation, brightness, and contrast)
        /// </summary>
        /// <param name="brImage">Image to be adjusted</param>
        /// <param name="info"> (X, Y) coordinates of the upper left, upper right, and lower left corners of the paper</param>
        /// <param name="checkShortEdge">true:Specify whether to reverse vertically</param>
        /// <param name="ticket"><see cref="ScanTicket"/> with adjustment settings of image</param>
        private static void AdjustImage(IBrImage brImage, BrScanImage.ImageCornerInfo info, bool checkShortEdge, ScanTicket ticket)
        {
            var creator = new BrPageImageCreator();
            // Deskewing runs only when the corners form a proper box, with left of right and top
            // above bottom on both edges.
            if (info != null
                    && info.LeftTopX < info.RightTopX && info.LeftBottomX < info.RightBottomX
                    && info.LeftTopY < info.LeftBottomY && info.RightTopY < info.RightBottomY)
            {
                var corners = new BrPoint[3];
                corners[0] = new BrPoint(info.LeftTopX, info.LeftTopY);
                corners[1] = new BrPoint(info.RightTopX, info.RightTopY);
                corners[2] = new BrPoint(info.LeftBottomX, info.LeftBottomY);

                // Skew correction
                creator.DeskewImage(brImage, corners);
            }

            // The 180 degree turn for back sides comes before the user rotation, so both are
            // applied to a back side.
            if (checkShortEdge)
            {
                // Vertical Inversion
                creator.RotateImage(brImage, 180);
            }

            if (ticket.AdvancedSetting != null)
            {
                switch (ticket.AdvancedSetting.Degree)
                {
                    case RotateDegree.Clockwise90:
                        creator.RotateImage(brImage, 90);
                        break;

                    case RotateDegree.Clockwise180:
                        creator.RotateImage(brImage, 180);
                        break;

                    case RotateDegree.Clockwise270:
                        creator.RotateImage(brImage, 270);
                        break;
                }
            }

            if (ticket.ImageQualitySetting != null)
            {
                if (ticket.ImageQualitySetting.Brightness != 0 || ticket.ImageQualitySetting.Contrast != 0)
                {
                    var effect = new BrColorEffect();
                    effect.Brightness = ticket.ImageQualitySetting.Brightness;
                    effect.Contrast = ticket.ImageQualitySetting.Contrast;
                    brImage.ApplyColorEffect(effect);
                }
            }
        }

        /// <summary>
        /// BrScanIP Header Installation. Pass to processor every steps in some order.
        /// Like as the portable Auto Background Color Removal. The Auto level decision is executed on desktop.
        /// </summary>
        /// <param name="brImage">image to be processed</param>
        /// <param name="ticket">ScanTicket</param>
        /// <param name="DoBlankCheck">true : this image will be checked the blank or not, false : no</param>
        /// <param name="isBlankResult">result; true = image is blank , false = not blank.</param>
        /// <param name="DoBGCRemoval">true : Background Color Removal will be done, false : no</param>
        /// <param name="bGCRemovalResult">result; true = success, false = failed. meaning not needed.</param>
        public void BrScanIP_Processor(IBrImage brImage, ScanTicket ticket, bool DoBlankCheck, out bool isBlankResult, bool DoBGCRemoval, out bool bGCRemovalResult)
        {
            isBlankResult = false;
            bGCRemovalResult = false;

            // With neither step requested the image is not read at all.
            if (!DoBlankCheck && !DoBGCRemoval) return;

            BrPixels brPixels = brImage.GetPixels(BrPixels.BrColorFormat.RGB888);
            // Blank Check
            if (DoBlankCheck)
            {
                isBlankResult = IsBlank(brPixels, ticket);
            }

            // Auto Background Color Removal.
            // Should not be executed if this image is blank one.
            if (!isBlankResult)
            {
                if (DoBGCRemoval)
                {
                    bGCRemovalResult = BackGroundColorRemoval(brPixels, ticket);
                    // brImage takes the processed pixels; the pixel buffer is then dropped so it
                    // can be collected.
                    brImage.Replace(_imageFactory.CreateImageObject(brPixels));
                    brPixels.PixelsData = null; // Required to do.
                }
            }

            System.GC.Collect();
        }

        /// <summary>
        /// Blank Check
        /// </summary>
        /// <param name="brImage">input image</param>
        /// <param name="ticket">ScanTicket</param>
        /// <returns>Result; true = This image is Blank. false = not blank</returns>
        public static bool IsBlank(IBrImage brImage, ScanTicket ticket)
        {
            // Converts the image to RGB pixels and uses the pixel overload.
            return IsBlank(brImage.GetPixels(BrPixels.BrColorFormat.RGB888), ticket);
        }

        /// <summary>
        /// Blank Check
        /// </summary>
        /// <param name="brPixels">input image pixels</param>
        /// <param name="ticket">ScanTicket</param>
        /// <returns>Result; true = This image is Blank. false = not blank</returns>
        public static bool IsBlank(BrPixels brPixels, ScanTicket ticket) => false;

        /// <summary>
        /// Auto Background Color Removal
        /// </summary>
        public bool BackGroundColorRemoval(IBrImage brImage, ScanTicket ticket)
        {
            // execute on the color, and change the imagefactory image.
            BrPixels brPixels = brImage.GetPixels(BrPixels.BrColorFormat.RGB888);
            bool result = BackGroundColorRemoval(brPixels, ticket);
            brImage.Replace(_imageFactory.CreateImageObject(brPixels));
            brPixels.PixelsData = null; // Required to do.

            System.GC.Collect();

            // returns some status.
            return result;
        }

        /// <summary>
        /// Auto Background Color Removal
        /// </summary>
        /// <param name="brPixels">image to be processed</param>
        /// <param name="ticket">ScanTicket</param>
        /// <returns>Executed or not. true = executed.</returns>
        private static bool BackGroundColorRemoval(BrPixels brPixels, ScanTicket ticket) => false;
    }
}
