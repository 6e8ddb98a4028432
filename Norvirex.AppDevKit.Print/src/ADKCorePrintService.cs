/*
 * Reads a device's print capabilities, renders JPEG preview sheets from image files, and sends
 * print data to a networked printer. GetPrintCapabilities must succeed first. It caches
 * _capabilities and the device spec, which the preview and print calls require and check tickets
 * against. Previews group images by ticket.Layout per sheet, write them into the cache directory
 * and report each sheet through a callback. Printing validates the job, then for each document
 * runs a builder thread that fills data blocks while a network client sends them. MarkTask allows
 * at most one preview and at most one print at a time, and Abort sets cancel flags that the worker
 * loops poll.
 */
using System;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Norvirex;
using Norvirex.AppDevKit.Common;
using Norvirex.Common;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection;
using Norvirex.Connection.Network;
using Norvirex.DataBuilder;
using Norvirex.Imaging;
using Norvirex.IO;
using Norvirex.Platform.Win32;

namespace Norvirex.AppDevKit.Print
{
    /// <summary>
    /// A service instance serves one device, held in _deviceInfo by the base class. Its state
    /// fields are written by the caller's thread and also read and written by the pool tasks that
    /// the async methods start, so a preview, a print and Abort can touch them at the same moment.
    /// </summary>
    internal class ADKCorePrintService : PrintService
    {
        /// <summary>
        /// Overall progress runs from PROGRESS_START to PROGRESS_END. PROGRESS_END is passed with
        /// every final print result, whether it reports success, failure or cancel, so the caller
        /// can treat 100 as the end of the job in every case.
        /// </summary>
        private static readonly int PROGRESS_START = 0;
        private static readonly int PROGRESS_END = 100;
        /// <summary>
        /// Guards only the two busy flags inside MarkTask. The cancel flags, the cached
        /// capabilities and the current client and builder task are read and written without taking
        /// this lock.
        /// </summary>
        private object _lockObj = new object();
        /// <summary>
        /// Set by the constructor for virtual or remote devices, by RestoreServiceImple, or by
        /// GetPrintCapabilities. Preview and print read its PrinterSpec directly, so one of those
        /// paths must have set it before they run.
        /// </summary>
        private BrDeviceSpec _ADKCoreDeviceSpec;
        /// <summary>
        /// A non-null value means capabilities can be used. The preview and print entry points
        /// throw InvalidOperationException while it is null, and every validation method reads its
        /// lists, so it is the gate for all later work on the device.
        /// </summary>
        private PrintCapabilities _capabilities;
        /// <summary>
        /// These busy flags are written only inside MarkTask under _lockObj. One flag per task kind
        /// lets a preview and a print run at the same time while each kind blocks a second call of
        /// itself.
        /// </summary>
        private bool _previewProcessing = false;
        private bool _printProcessing = false;
        /// <summary>
        /// Abort sets these flags, and each new preview or print run clears its own flag once its
        /// busy flag is taken. The worker loops poll them between documents and sheets, so a cancel
        /// takes effect at the next check, not in the middle of a render.
        /// </summary>
        private bool _cancelPreview = false;
        private bool _cancelPrint = false;
        /// <summary>
        /// These fields hold the current document's client and builder task only while that
        /// document is being sent, so Abort can reach them from another thread. StartPrint sets
        /// them in its using statements and clears both when its worker ends.
        /// </summary>
        private IFenveNiaClient _printClient;
        private PDLCreateTask _pdlCreateTask;

        /// <summary>
        /// caps is stored as given and may be null. For virtual and remote devices it is exactly
        /// what GetPrintCapabilities hands back, because those devices are never queried.
        /// </summary>
        internal ADKCorePrintService(DeviceInfo deviceInfo, PrintCapabilities caps = null) : base(deviceInfo)
        {
            _capabilities = caps;
            // Virtual and remote devices cannot be queried, so their spec is built from device
            // info up front.
            if (ADKCorePrintUtils.IsVirtualDevice(_deviceInfo) || ADKCorePrintUtils.IsRemoteDevice(_deviceInfo))
            {
                _ADKCoreDeviceSpec = ADKCorePrintUtils.CreateVirtualDeviceSpec(_deviceInfo);
            }
        }

        /// <summary>
        /// Rebuilds a service from capabilities produced by GetPrintCapabilities; the device spec
        /// comes from the serialized extra data, not from the device.
        /// </summary>
        internal static ADKCorePrintService RestoreServiceImple(PrintCapabilities capabilities)
        {
            PrintSerializableObject printSerialized = capabilities.SerializedData;
            // Both the serialized object and its persistent device string are required, since a
            // DeviceInfo cannot be rebuilt without them. The call throws instead of returning a
            // service that has no device behind it.
            if (printSerialized == null || string.IsNullOrEmpty(printSerialized.DevicePersistentInfo))
            {
                throw new InvalidOperationException("PrintCapabilities must be restored for appropriate SerializableObject, or which had been generated for DeviceInfo.");
            }

            // The object initializer runs after the constructor, so the deserialized spec replaces
            // any spec the constructor built for a virtual or remote device. The capabilities
            // passed in become the cached _capabilities, which lets preview and print run without
            // calling GetPrintCapabilities again.
            return new ADKCorePrintService(new DeviceInfo(printSerialized.DevicePersistentInfo), capabilities)
            {
                _ADKCoreDeviceSpec = SerializableObject.DeserializeFrom<BrDeviceSpec>(printSerialized.ExtraData)
            };
        }

        /// <summary>
        /// Virtual and remote devices return the capabilities given at construction without
        /// contacting a device; otherwise the device spec is read from stored master data first,
        /// then from the device itself over network or USB.
        /// </summary>
        public override PrintServiceResult GetPrintCapabilities(out PrintCapabilities capabilities)
        {
            if (ADKCorePrintUtils.IsVirtualDevice(_deviceInfo) || ADKCorePrintUtils.IsRemoteDevice(_deviceInfo))
            {
                capabilities = _capabilities;
                return new PrintServiceResult { State = PrintState.Success };
            }

            // check device connection state
            string currentIPAddress;
            // currentIPAddress is filled by the connection check and reused below when the spec
            // has to be fetched over the network. On failure the method returns at once, so no
            // lookup is tried against a device that was not found.
            PrintServiceResult validationResult = ValidateDeviceConnection(_deviceInfo, out currentIPAddress);
            if (validationResult.State != PrintState.Success)
            {
                capabilities = null;
                // Any failure also clears the cached capabilities, so preview and print calls that
                // require them throw until capabilities are read again.
                _capabilities = null;
                return validationResult;
            }

            // get printer info
            if (_deviceInfo.SupportedFunctions.Contains(SupportFunction.Print))
            {
                // Stored master data for the model name is tried first. The live device is queried
                // only when that data is missing or lacks a printer spec, which avoids a round
                // trip for models already known.
                _ADKCoreDeviceSpec = GetPrinterSpecFromMasterData(_deviceInfo);
                if (_ADKCoreDeviceSpec?.PrinterSpec == null)
                {
                    PrintServiceResult ret;
                    // Network devices are queried by address. Every other interface value, not
                    // only USB, falls through to the USB lookup because default shares that
                    // branch.
                    switch (_deviceInfo.ConnectionInfo.Interface)
                    {
                        case ConnectionType.Network: ret = GetPrinterSpecFromNetworkDevice(currentIPAddress, _deviceInfo, out _ADKCoreDeviceSpec); break;
                        case ConnectionType.USB: default: ret = GetPrinterSpecFromUSBDevice(_deviceInfo, out _ADKCoreDeviceSpec); break;
                    }

                    if(ret.State != PrintState.Success)
                    {
                        capabilities = null;
                        _capabilities = null;
                        return ret;
                    }
                }
            }

            // Devices that do not list Print support skip the lookup entirely. Unless a restore or
            // an earlier call set the spec, they end here with a connection failure result and the
            // cache cleared.
            if (_ADKCoreDeviceSpec == null)
            {
                capabilities = null;
                _capabilities = null;
                return new PrintServiceResult { State = PrintState.ErrorConnectionFailure, ErrorLocation = new StackTrace(), Detail = "Specified device is not supported by ADK print service." };
            }

            // check if simplexOnly device
            if(_ADKCoreDeviceSpec.PrinterSpec.SupportPrintDuplex && BrDeviceSpec.IsDuplexSupportDisabledDevice(_deviceInfo.ModelName))
            {
                // The change is made on the cached spec object itself, so the serialized data
                // built below also carries duplex as unsupported for such models.
                _ADKCoreDeviceSpec.PrinterSpec.SupportPrintDuplex = false;
            }

            // convert to capabilities
            var printCapabilities = ADKCorePrintUtils.SpecToCapabilities(_ADKCoreDeviceSpec);
            // A null result means the spec could not be turned into capabilities. Cached state is
            // cleared as on the other failure paths, but the spec field itself keeps the value
            // read above.
            if (printCapabilities == null)
            {
                capabilities = null;
                _capabilities = null;
                return new PrintServiceResult { State = PrintState.ErrorOthers, ErrorLocation = new StackTrace(), Detail = "The device is not supported." };
            }

            // The serialized data carries device info and spec so RestoreServiceImple can rebuild
            // this service from the capabilities later.
            printCapabilities.SerializedData = new PrintSerializableObject(_deviceInfo, printCapabilities, _ADKCoreDeviceSpec);
            capabilities = printCapabilities;
            _capabilities = printCapabilities;
            return new PrintServiceResult { State = PrintState.Success };
        }

        /// <summary>
        /// Turns the checker's status into a result. Validated maps to Success and DeviceNotFound
        /// to its own error; every other status falls to the default branch and is reported as a
        /// system interface failure, unlike ValidateConnection, which treats unknown statuses as
        /// success.
        /// </summary>
        private PrintServiceResult ValidateDeviceConnection(DeviceInfo deviceInfo, out string ipAddressWhenNetwork)
        {
            var status = DeviceConnectionChecker.IsDeviceConnected(deviceInfo, out ipAddressWhenNetwork);
            switch (status)
            {
                case DeviceConnectionChecker.DeviceValidationStatus.Validated: return new PrintServiceResult { State = PrintState.Success };
                case DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound: return new PrintServiceResult { State = PrintState.ErrorDeviceIsNotFound, ErrorLocation = new StackTrace(), Detail = "Connection to pointed device has not been found. Please check if device is connected, or power supply is made." };
                case DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure: default: return new PrintServiceResult { State = PrintState.ErrorSystemInterfaceAccessFailure, ErrorLocation = new StackTrace(), Detail = "System interface for connection to pointed device could not been accessed properly. Please check if system interface works normally." };
            }
        }

        /// <summary>
        /// Looks the spec up by model name alone, without touching the device. The result may be
        /// null or may lack a printer spec, and GetPrintCapabilities checks for both.
        /// </summary>
        private static BrDeviceSpec GetPrinterSpecFromMasterData(DeviceInfo info)
        {
            return BrDeviceSpec.StoredDeviceInfo(info.ModelName);
        }

        /// <summary>
        /// A failing result from the utility is passed on unchanged. On success a fresh result with
        /// only State set is returned, so any detail from the utility call is dropped. The spec out
        /// value is whatever the utility wrote, even on failure.
        /// </summary>
        private PrintServiceResult GetPrinterSpecFromNetworkDevice(string currentIPAddress, DeviceInfo info, out BrDeviceSpec spec)
        {
            var result = ADKCorePrintUtils.GetNetworkPrinterSpec(currentIPAddress, info.Category, info.ModelName, out spec, null);
            if (result.State != PrintState.Success)
            {
                return result;
            }

            return new PrintServiceResult() {State = PrintState.Success};
        }

        /// <summary>
        /// Mirrors the network lookup for USB: a failure is forwarded as is, and success returns a
        /// new result carrying only the Success state.
        /// </summary>
        private PrintServiceResult GetPrinterSpecFromUSBDevice(DeviceInfo info, out BrDeviceSpec spec)
        {
            // get information of printer
            var result = ADKCorePrintUtils.GetUSBPrinterSpec(info, out spec);
            if (result.State != PrintState.Success)
            {
                return result;
            }

            return new PrintServiceResult() {State = PrintState.Success};
        }

        /// <summary>
        /// Computes the paper size in micrometres and the printable area in pixels for a ticket.
        /// The finally block assigns rect on every path out of the try, so it is null whenever an
        /// exception was turned into ErrorInvalidParam.
        /// </summary>
        public override PrintServiceResult GetImagingInfo(PrintTicket ticket, out ImagingInfo rect)
        {
            if (ticket == null)
            {
                throw new ArgumentNullException("Argument must not be null");
            }

            ImagingInfo rslt = null;
            try
            {
                // PagePaper and the device spec are read without checks here. A missing one raises
                // inside the try and comes back as ErrorInvalidParam with the exception message as
                // Detail.
                var paper = ADKCorePrintUtils.GetPrintPaper(ticket.PagePaper.SizeType);
                // The printable area depends on printer type and on whether the ticket is
                // borderless.
                var printableArea = paper.GetPrintableArea(_ADKCoreDeviceSpec.PrinterSpec.PrinterType, ticket.PagePaper.Borderless ? FenveNiaMargin.FenveNiaMarginNone : FenveNiaMargin.FenveNiaMarginDefault);
                // Paper dimensions are multiplied by 1000 into micrometres, so they are treated as
                // millimetres. For example, a 210 by 297 paper becomes 210000 by 297000. The casts
                // to int drop any fraction.
                var mediaSize = new RectSize()
                {
                    Unit = MeasurementUnit.MicroMeter,
                    Width = (int)(paper.Width * 1000),
                    Height = (int)(paper.Height * 1000),
                };

                var resolution = ticket.PageInputResolution;
                // Printable area times dpi gives pixels, so the area is in inches. For example, 8
                // by 10.5 inches at 300 by 300 dpi gives 2400 by 3150 pixels. The casts truncate,
                // so a partial pixel is dropped.
                var outRectSize = new ImagingInfo.PixelArea()
                {
                    Width = (int)(printableArea.Width * resolution.XDpi),
                    Height = (int)(printableArea.Height * resolution.YDpi),
                };

                rslt = new ImagingInfo(mediaSize, resolution, outRectSize);
                return new PrintServiceResult() { State = PrintState.Success };
            }
            catch (System.Exception ex)
            {
                // StackTrace built from the exception records where it was thrown rather than this
                // catch block, so ErrorLocation points at the failing call.
                return new PrintServiceResult() { State = PrintState.ErrorInvalidParam, Detail = ex.Message, ErrorLocation = new StackTrace(ex) };
            }
            finally
            {
                rect = rslt;
            }
        }

        /// <summary>
        /// Arguments are checked on the caller's thread and throw there. Rendering then runs on a
        /// pool thread. Any exception inside it becomes an ErrorOthers result, sent through the
        /// preview callback with a null image instead of faulting the returned task.
        /// </summary>
        public override async Task StartCreatePrintPreview(PrintJob job, int previewWidthMax, int previewHeightMax, PrintPreviewCallback callback)
        {
            if (_capabilities == null)
            {
                throw new InvalidOperationException("This api might not be supported for your device.");
            }

            if (job == null || callback == null)
            {
                throw new ArgumentNullException("Argument must not be null.");
            }

            if (previewWidthMax <= 0 || previewHeightMax <= 0)
            {
                throw new ArgumentException("Preview max must be positive.");
            }

            // Every preview JPEG is written into this directory, so it must already exist. It is
            // not created here.
            if (job.CacheDir == null || !job.CacheDir.Exists)
            {
                throw new ArgumentException("Valid argument directory for cache must be passed.");
            }

            if (job.DefaultTicket == null || job.Documents == null || job.Documents.Count < 1)
            {
                throw new ArgumentException("Valid argument member must be set.");
            }

            // Only one preview may run at a time; a second call throws instead of waiting, and the
            // flag is cleared in the finally below.
            if (!MarkTask(ExecutionTask.CreatePreview, true))
            {
                throw new InvalidOperationException("This api could not be called again during previous call processing.");
            }

            try
            {
                // The flag is reset only after MarkTask succeeds, so a rejected second call cannot
                // clear a cancel meant for the running preview.
                _cancelPreview = false;

                var cacheDir = Environment.Current.FileSystem.CreateBrDirectoryInfo(job.CacheDir);
                // ConfigureAwait(false) lets the failure callback and the finally block after the
                // await run on a pool thread instead of the caller's synchronization context.
                var brResult = await Task.Run(() =>
                {
                    try
                    {
                        // One creator renders every sheet of the run, across all documents.
                        BrPageImageCreator creator = new BrPageImageCreator();
                        // Sheet indices start at 1 and keep counting across documents, so the
                        // second document's first sheet follows the first document's last.
                        int nextSendingPageIndex = 1;
                        // The sheets drawn, without the blank side a duplex print adds to an odd count.
                        int totalPages = job.Documents.Sum(doc => CountPrintPages(doc, job.DefaultTicket));
                        // The total is sent before any sheet is rendered. After a cancel, fewer
                        // sheets than this total are reported.
                        callback.PrintTotalPagesCallback(new PrintServiceResult() { State = PrintState.InProcessing }, totalPages);
                        // This is the print data format the printer would use for the job's
                        // encoding. Here it only goes into the render parameters as pdlType.
                        var bridgeFunc = GetPDLForPrinting(job.Encoding, _ADKCoreDeviceSpec.PrinterSpec);
                        var imageRandomName = Path.GetRandomFileName();
                        foreach (var printDoc in job.Documents)
                        {
                            if (_cancelPreview)
                            {
                                break;
                            }

                            // A document's own ticket replaces the job default as a whole; no
                            // fields are merged between them.
                            var ticket = printDoc.Ticket != null ? printDoc.Ticket : job.DefaultTicket;
                            var mediaSize = ADKCorePrintUtils.ToBrMediaSize(ticket.PagePaper.SizeType);
                            // Custom sizes have no fixed inch size to fit the preview box against,
                            // so they are rejected. The throw ends the whole run through the catch
                            // below as an ErrorOthers result.
                            if (mediaSize == BrMediaSize.Custom)
                            {
                                throw new ArgumentException("Not supported media size.");
                            }

                            var inchSize = BrInchSize.GetInchSize(mediaSize);
                            double widthMaxInPixels;
                            double resolution;
                            // When the preview box is taller in proportion than the paper, width
                            // is the limiting side; otherwise height is. Example: a 400x800 box on
                            // 8.5x11 paper is width-bound, giving about 47 pixels per inch.
                            if ((double)previewHeightMax / (double)previewWidthMax > inchSize.Height / inchSize.Width)
                            {
                                widthMaxInPixels = (double)previewWidthMax / inchSize.Width;
                                // resolution is the scale from input dpi down to preview pixels
                                // per inch; e.g. 47 / 300 dpi is about 0.157.
                                resolution = widthMaxInPixels / ticket.PageInputResolution.XDpi;
                            }
                            else
                            {
                                // Height-bound example: a 400 by 400 box on 8.5 by 11 paper gives
                                // 400 / 11, about 36 pixels per inch, and 36 / 300 dpi, about
                                // 0.12.
                                widthMaxInPixels = (double)previewHeightMax / inchSize.Height;
                                resolution = widthMaxInPixels / ticket.PageInputResolution.YDpi;
                            }

                            // Item2 tells the renderer whether the pages on a sheet must be placed
                            // in reverse for this orientation. Item1 is not read here.
                            var angleAndNeedPageReverse = ADKCorePrintUtils.ToFenveNiaOrientationAndNeedReverse(ticket.PageOrientation);
                            var needPageReverse = angleAndNeedPageReverse.Item2;
                            var contentType = BrContentType.TextAndPhoto;
                            FenveNiaColorMatching colorBalance;
                            // Colour matching follows CopyPrint on the job's default ticket, even
                            // when the document has its own ticket.
                            if(job.DefaultTicket.CopyPrint)
                            {
                                colorBalance = FenveNiaColorMatching.Copy;
                            }
                            else
                            {
                                colorBalance = FenveNiaColorMatching.Auto;
                            }

                            // The pixels-per-inch value, truncated to int, is passed as the
                            // resolution. Duplex, copy count and collation come from the job, and
                            // the output tray is fixed to the standard bin for previews.
                            var pParams = ADKCorePrintUtils.GetFenveNiaParameters(
                                ticket: ticket,
                                resolution: (int)widthMaxInPixels,
                                duplex: job.PrintDuplex,
                                contentType: contentType,
                                copy: job.Copy,
                                isCollate: job.Collate,
                                colorBalance: colorBalance,
                                jpcSpec: _ADKCoreDeviceSpec.PrinterSpec.BRJPCSpec,
                                pdlType: bridgeFunc,
                                paperEjectionTray: BrPaperEjectionTray.StandardBin,
                                useStandardOutputBinWhenFull: false,
                                useSlowDryingMode: false
                            );

                            var pageParams = new BrPageImageParams(pParams, _ADKCoreDeviceSpec);
                            // outputOrientation is passed to the renderer by ref, so it may change
                            // it. It is set once per document and carries any change over to the
                            // next sheet of that document.
                            var outputOrientation = pParams.pageOrientation;
                            // Holds the index of the next image in the document. Both the sheet
                            // loop and the image loop advance through it.
                            int outPageNumbersPerSide = 0;
                            int documentCounter = printDoc.Document.Count;
                            // Images are taken in groups of ticket.Layout per sheet; the inner
                            // loop shares outPageNumbersPerSide with this loop so each image is
                            // used exactly once and the last sheet may hold fewer.
                            while (outPageNumbersPerSide < documentCounter)
                            {
                                var paperLayout = (int)ticket.Layout;
                                List<FileInfo> sourceImages = new List<FileInfo>();
                                List<IBrFileInfo> paperImageFiles = new List<IBrFileInfo>();
                                for (int i = 0; i < paperLayout && outPageNumbersPerSide < documentCounter; outPageNumbersPerSide++, i++)
                                {
                                    var imageFile = printDoc.Document[outPageNumbersPerSide];
                                    // One unsupported file fails the whole run, not just this
                                    // sheet, because the exception reaches the outer catch.
                                    if (!CheckFileExtSupport(imageFile.Name))
                                    {
                                        throw new ArgumentException("Not supported file type.");
                                    }

                                    sourceImages.Add(imageFile);
                                    paperImageFiles.Add(Environment.Current.FileSystem.CreateBrFileInfo(imageFile));
                                }

                                PrintPreviewImage previewResult;
                                int textAlignmentDegreeParam;
                                // The final argument scales the input images down to preview size.
                                // textAlignmentDegreeParam receives the angle that is later stored
                                // as TopSideAngle.
                                using (var output = creator.CreatePrintableImage(paperImageFiles, pageParams, out textAlignmentDegreeParam, ref outputOrientation, true, needPageReverse, true, resolution))
                                {
                                    // The random name from before the loop plus the sheet index
                                    // keeps preview files from separate calls and sheets from
                                    // clashing in the cache directory.
                                    var savePath = cacheDir.CreateNewFile("PreviewImage_" + imageRandomName + "_" + nextSendingPageIndex.ToString() + ".jpg");
                                    // The JPEG is saved at quality 100. The rendered image is
                                    // disposed when the using block ends, after its width and
                                    // height have been copied into the result.
                                    output.SaveTo(savePath, BrImageFormat.JPG, 100);
                                    previewResult = new PrintPreviewImage()
                                    {
                                        WidthPixel = output.Width,
                                        HeightPixel = output.Height,
                                        PageIndex = nextSendingPageIndex,
                                        PreviewFileType = FileType.JPG,
                                        PreviewImage = new FileInfo(savePath.GetAbsolutePath()),
                                        SourceImages = sourceImages,
                                        TopSideAngle = (RotateDegree)textAlignmentDegreeParam
                                    };
                                }

                                // A cancel during rendering drops this sheet's callback, so the
                                // caller never gets a preview after asking to stop.
                                if (_cancelPreview)
                                {
                                    break;
                                }

                                // The last sheet is reported as Success and earlier ones as
                                // InProcessing; a failure is reported afterwards as a single
                                // callback with a null image.
                                callback.PrintPreviewCallback(new PrintServiceResult() { State = (nextSendingPageIndex < totalPages ? PrintState.InProcessing : PrintState.Success) }, previewResult);
                                // The index is advanced only after a sheet is reported, so
                                // PageIndex values reach the caller in order with no gaps.
                                nextSendingPageIndex++;
                            }
                        }

                        // A cancel seen at any point, including one that arrives after the last
                        // sheet was reported, turns the whole run into ErrorCancel.
                        if (_cancelPreview)
                        {
                            return new PrintServiceResult() { State = PrintState.ErrorCancel, Detail = "Service is aborted.", ErrorLocation = new StackTrace() };
                        }

                        return new PrintServiceResult() { State = PrintState.Success };
                    }
                    catch (System.Exception ex)
                    {
                        return new PrintServiceResult() { State = PrintState.ErrorOthers, Detail = ex.Message, ErrorLocation = new StackTrace(ex) };
                    }
                }).ConfigureAwait(false);

                // Only failures and cancels are reported here, because on success the callback for
                // the final sheet has already carried the Success state.
                if (brResult.State != PrintState.Success)
                {
                    callback.PrintPreviewCallback(brResult, null);
                }
            }
            finally
            {
                // Image rendering can leave large buffers, so a collection is forced before the
                // busy flag is cleared, even when the task failed.
                GC.Collect();
                MarkTask(ExecutionTask.CreatePreview, false);
            }
        }

        /// <summary>
        /// Renders one preview sheet synchronously from up to ticket.Layout images into a JPEG in
        /// cacheDir. It does not use MarkTask or check the cancel flags. Argument errors throw;
        /// ticket values outside the capabilities return ErrorInvalidParam with every failed field
        /// listed in Detail.
        /// </summary>
        public override PrintServiceResult CreatePrintPreview(DirectoryInfo cacheDir, List<FileInfo> pages, PrintTicket ticket, int previewWidthMax, int previewHeightMax, out PrintPreviewImage image)
        {
            if (_capabilities == null)
            {
                throw new InvalidOperationException("This api might not be supported for your device.");
            }

            if (cacheDir == null || pages == null || ticket == null)
            {
                throw new ArgumentNullException("Arguments must not be null.");
            }

            if(!cacheDir.Exists)
            {
                throw new ArgumentException("Valid argument directory for cache must be passed.");
            }

            if (previewWidthMax <= 0 || previewHeightMax <= 0)
            {
                throw new ArgumentException("Preview max must be positive.");
            }

            if(ticket.PagePaper == null || ticket.PageScale == null)
            {
                throw new ArgumentException("PrintTicket must have value.");
            }

            // A single preview sheet takes between 1 and ticket.Layout images.
            if (pages.Count < 1 || pages.Count > (int)ticket.Layout)
            {
                throw new ArgumentException("Passed images are inconsistent with ticket.");
            }

            // The out value is set only after the argument checks, because every failing check
            // above throws instead of returning.
            image = null;

            string validationDetail = "";
            // Only the ticket is checked here. Job parameters and the capability constraints are
            // checked only when printing.
            if (!ValidatePrintTicket(ticket, ref validationDetail))
            {
                return new PrintServiceResult() { State = PrintState.ErrorInvalidParam, Detail = validationDetail, ErrorLocation = new StackTrace() };
            }

            BrPageImageCreator creator = new BrPageImageCreator();
            var cacheDirInterface = Environment.Current.FileSystem.CreateBrDirectoryInfo(cacheDir);
            var mediaSize = ADKCorePrintUtils.ToBrMediaSize(ticket.PagePaper.SizeType);
            if(mediaSize == BrMediaSize.Custom)
            {
                throw new ArgumentException("Not supported media size.");
            }

            var inchSize = BrInchSize.GetInchSize(mediaSize);
            double widthMaxInPixels = 0;
            double resolution;
            // This is the same fit rule as in StartCreatePrintPreview: whichever side is tighter
            // against the preview box sets the pixels per inch.
            if ((double)previewHeightMax / (double)previewWidthMax > inchSize.Height / inchSize.Width)
            {
                widthMaxInPixels = (double)previewWidthMax / inchSize.Width;
                resolution = widthMaxInPixels / ticket.PageInputResolution.XDpi;
            }
            else
            {
                widthMaxInPixels = (double)previewHeightMax / inchSize.Height;
                resolution = widthMaxInPixels / ticket.PageInputResolution.YDpi;
            }

            var angleAndNeedPageReverse = ADKCorePrintUtils.ToFenveNiaOrientationAndNeedReverse(ticket.PageOrientation);
            var needPageReverse = angleAndNeedPageReverse.Item2;
            List<IBrFileInfo> imageFiles = new List<IBrFileInfo>();
            foreach (var page in pages)
            {
                // Every file is checked before rendering starts, so an unsupported one throws
                // before anything is written to the cache directory.
                if (!CheckFileExtSupport(page.Name))
                {
                    throw new ArgumentException("Not supported file type.");
                }

                imageFiles.Add(Environment.Current.FileSystem.CreateBrFileInfo(page));
            }

            var contentType = BrContentType.TextAndPhoto;
            // The values are fixed because this preview belongs to no job: no duplex, one copy, no
            // collation, auto colour and an unknown print data format.
            var pParams = ADKCorePrintUtils.GetFenveNiaParameters(
                ticket: ticket,
                resolution: (int)widthMaxInPixels,
                duplex: Duplex.Off,
                contentType: contentType,
                copy: 1,
                isCollate: false,
                colorBalance: FenveNiaColorMatching.Auto,
                jpcSpec: _ADKCoreDeviceSpec.PrinterSpec.BRJPCSpec,
                pdlType: FenveNiaerPDL.FenveNiaerPDLUnknown,
                paperEjectionTray: BrPaperEjectionTray.StandardBin,
                useStandardOutputBinWhenFull: false,
                useSlowDryingMode: false
            );

            var outputOrientation = pParams.pageOrientation;
            var pageParams = new BrPageImageParams(pParams, _ADKCoreDeviceSpec);
            int textAlignmentDegreeParam;
            using (var output = creator.CreatePrintableImage(imageFiles, pageParams, out textAlignmentDegreeParam, ref outputOrientation, true, needPageReverse, true, resolution))
            {
                var imageRandomName = Path.GetRandomFileName();
                var savePath = cacheDirInterface.CreateNewFile("PreviewImage_" + imageRandomName + ".jpg");
                output.SaveTo(savePath, BrImageFormat.JPG, 100);
                // PageIndex is always 1 for this single sheet. SourceImages holds the caller's own
                // list, not a copy of it.
                image = new PrintPreviewImage()
                {
                    WidthPixel = output.Width,
                    HeightPixel = output.Height,
                    PageIndex = 1,
                    PreviewFileType = FileType.JPG,
                    PreviewImage = new FileInfo(savePath.GetAbsolutePath()),
                    SourceImages = pages,
                    TopSideAngle = (RotateDegree)textAlignmentDegreeParam
                };
            }

            return new PrintServiceResult() { State = PrintState.Success };
        }

        /// <summary>
        /// Arguments are checked synchronously and throw. Connection checks, job validation and
        /// sending then run on a pool thread. Every outcome there, including an exception, is
        /// reported through PrintResultCallback with progress 100, so the awaited task does not
        /// fault from work inside the worker.
        /// </summary>
        public override async Task StartPrint(PrintJob job, PrintResultCallback callback)
        {
            if (_capabilities == null)
            {
                throw new InvalidOperationException("This api might not be supported for your device.");
            }

            if (job == null || callback == null)
            {
                throw new ArgumentNullException("Argument must not be null.");
            }

            if (job.CacheDir == null || !job.CacheDir.Exists)
            {
                throw new ArgumentException("Valid argument directory for cache must be passed.");
            }

            if (job.DefaultTicket == null || job.Documents == null || job.Documents.Count < 1)
            {
                throw new ArgumentException("Valid argument member must be set.");
            }

            // Only network printing is accepted here, since CreatePrintClient builds a client only
            // for the network interface and returns null otherwise.
            if (_deviceInfo.ConnectionInfo.Interface != ConnectionType.Network)
            {
                throw new InvalidOperationException("This connection is not supported.");
            }

            if (!MarkTask(ExecutionTask.Printing, true))
            {
                throw new InvalidOperationException("This api could not be called again during previous call processing.");
            }

            try
            {
                _cancelPrint = false;
                const int PROCESS_COUNT_OF_CREATING_PDL = 40;
                await Task.Run(() =>
                {
                    try
                    {
                        // Virtual and remote devices have no device to send to, so printing
                        // reports completion at once without validating the job.
                        if (ADKCorePrintUtils.IsVirtualDevice(_deviceInfo) || ADKCorePrintUtils.IsRemoteDevice(_deviceInfo))
                        {
                            // Completion is reported with progress 100 and no total page count is
                            // sent first, so callers see only the final callback for these
                            // devices.
                            callback.PrintResultCallback(new PrintServiceResult() { State = PrintState.Success }, PROGRESS_END);
                            return;
                        }

                        string currentIPAddress;
                        // The connection is checked again here, apart from GetPrintCapabilities,
                        // so a device that has gone away since then is reported before any data is
                        // built. The address returned is the one connected to later.
                        var vs = ValidateConnection(_deviceInfo, out currentIPAddress);
                        if(vs.State != PrintState.Success)
                        {
                            callback.PrintResultCallback(vs, PROGRESS_END);
                            return;
                        }

                        // Every ticket and job check runs and appends to detail, so the caller
                        // gets all failures at once rather than only the first.
                        string detail = "";
                        if (!ValidateJobAndPrintTickets(job, ref detail))
                        {
                            callback.PrintResultCallback(new PrintServiceResult { State = PrintState.ErrorInvalidParam, Detail = detail, ErrorLocation = new StackTrace() }, PROGRESS_END);
                            return;
                        }

                        var bridgeFunc = GetPDLForPrinting(job.Encoding, _ADKCoreDeviceSpec.PrinterSpec);
                        // Total pages counts every copy, and the progress bands use it as the
                        // divisor, so a zero page count would make the progress share infinite.
                        int totalPages = CountPrintPages(job) * job.Copy;
                        callback.PrintTotalPagesCallback(new PrintServiceResult() { State = PrintState.InProcessing }, totalPages);
                        // Two progress sources feed one counter. The data builder reports through
                        // the first callback, and the sending client reports through the second
                        // one by way of the proxy.
                        PrintProgressCallback createPrintDataProgressCallback = new PrintProgressCallback();
                        PrintProgressCallback printProgressCallback = new PrintProgressCallback();
                        // Uses the default per-page mode: progress is split by page, and values
                        // for pages the sender has not reached are held back until the page
                        // counter gets there.
                        PrintProgressCounter progressCounter = new PrintProgressCounter(callback);
                        // Building print data is reported in the 0..40 band and sending in the
                        // 40..100 band of overall progress.
                        progressCounter.RegisterCallback(createPrintDataProgressCallback, PROGRESS_START, PROCESS_COUNT_OF_CREATING_PDL, totalPages);
                        progressCounter.RegisterCallback(printProgressCallback, PROCESS_COUNT_OF_CREATING_PDL, PROGRESS_END, totalPages);
                        var cacheDir = Environment.Current.FileSystem.CreateBrDirectoryInfo(job.CacheDir);
                        // Documents are built and sent one after another, each with its own
                        // builder thread, client and connection.
                        foreach (var printDoc in job.Documents)
                        {
                            if (_cancelPrint)
                            {
                                break;
                            }

                            var ticket = printDoc.Ticket != null ? printDoc.Ticket : job.DefaultTicket;
                            var layout = ticket.Layout;
                            List<IBrFileInfo> imageFiles = new List<IBrFileInfo>();
                            foreach (var image in printDoc.Document)
                            {
                                var imageFileProxy = Environment.Current.FileSystem.CreateBrFileInfo(image);
                                imageFiles.Add(imageFileProxy);
                            }

                            var pages = CountPrintPages(printDoc, job.DefaultTicket);

                            var contentType = BrContentType.TextAndPhoto;
                            FenveNiaColorMatching colorBalance;
                            if (job.DefaultTicket.CopyPrint)
                            {
                                colorBalance = FenveNiaColorMatching.Copy;
                            }
                            else
                            {
                                colorBalance = FenveNiaColorMatching.Auto;
                            }

                            // Print data uses the larger of the two input resolutions as a single
                            // value.
                            int resolution = Math.Max(ticket.PageInputResolution.XDpi, ticket.PageInputResolution.YDpi);
                            // The output bin comes from the job unless the capabilities list no
                            // bins, in which case the standard bin is used. Slow drying comes from
                            // the ticket that applies to this document.
                            var pParams = ADKCorePrintUtils.GetFenveNiaParameters(
                                ticket: ticket,
                                resolution: resolution,
                                duplex: job.PrintDuplex,
                                contentType: contentType,
                                copy: job.Copy,
                                isCollate: job.Collate,
                                colorBalance: colorBalance,
                                jpcSpec: _ADKCoreDeviceSpec.PrinterSpec.BRJPCSpec,
                                pdlType: bridgeFunc,
                                paperEjectionTray: _capabilities.OutputBins.Count == 0 ? BrPaperEjectionTray.StandardBin : ParamConverter.Convert<BrPaperEjectionTray, PrintOutputBin>(ParamConverter.OutputBinDict, job.OutputBin),
                                useStandardOutputBinWhenFull: job.UseStandardOutputBinWhenFull,
                                useSlowDryingMode: ticket.LabelSlowDryingPrint
                            );

                            // The factory chooses a builder for the spec and parameters and wires
                            // build progress to createPrintDataProgressCallback. The builder's
                            // image list is then set from the document's files, which assumes the
                            // builder derives from BrPDLBuilderBase.
                            var pdlBuilder = CreatePrintPDLBuilder(_ADKCoreDeviceSpec, pParams, createPrintDataProgressCallback, cacheDir);
                            ((BrPDLBuilderBase)pdlBuilder).ImageFiles = ADKCorePrintUtils.ToIBrFileInfoList(printDoc.Document);

                            // The proxy forwards send progress and alive calls to
                            // printProgressCallback and adds no extra actions.
                            var proxy = new BrProcessCallbackProxy(printProgressCallback, null, null);
                            var counter = new BrPageCounter();
                            // Each counted page moves the progress counter to that page, which can
                            // flush held-back progress, and then the caller gets the page index
                            // with InProcessingPageSent.
                            counter.PageCounted += (object s, BrPageCounter.PageCountedEventArgs e) =>
                            {
                                progressCounter.UpdatePageIndex(e.PageIndex);
                                callback.PrintPageIndexCallback(new PrintServiceResult() { State = PrintState.InProcessingPageSent }, e.PageIndex);
                            };

                            // Cancellation is checked again after the builder is set up and before
                            // any data is sent for this document.
                            if (_cancelPrint)
                            {
                                break;
                            }

                            // Both fields are set so Abort can reach the running builder and
                            // client; the builder thread is joined when the using block disposes
                            // the task, so the next document does not start while data for this
                            // one is still being built.
                            using (_pdlCreateTask = new PDLCreateTask(pdlBuilder, counter))
                            using (_printClient = CreatePrintClient(_deviceInfo, _pdlCreateTask.PDLBlocks, proxy))
                            {
                                // Returning here still disposes the builder task at the end of the
                                // using block, which waits for its thread to finish.
                                if (_printClient == null)
                                {
                                    callback.PrintResultCallback(new PrintServiceResult { State = PrintState.ErrorOthers, Detail = "The connection is not supported.", ErrorLocation = new StackTrace() }, PROGRESS_END);
                                    return;
                                }

                                // The cast assumes every client from CreatePrintClient also
                                // implements IBrSocketClient; currentIPAddress comes from
                                // ValidateConnection above.
                                if (!((IBrSocketClient)_printClient).Connect(currentIPAddress))
                                {
                                    callback.PrintResultCallback(new PrintServiceResult { State = PrintState.ErrorConnectionFailure, Detail = "Connecting failed.", ErrorLocation = new StackTrace() }, PROGRESS_END);
                                    return;
                                }

                                // Send reads the data blocks while the builder thread is still
                                // filling them, so building and sending overlap.
                                var result = _printClient.Send();
                                // A failed send ends the whole job, so later documents are not
                                // sent. The send state is turned into a print state by
                                // ConvertToPrintState.
                                if (result != FenveNiaState.Success)
                                {
                                    callback.PrintResultCallback(new PrintServiceResult { State = ConvertToPrintState(result), Detail = "Printing has failed.", ErrorLocation = new StackTrace() }, PROGRESS_END);
                                    return;
                                }
                            }
                        }

                        // Cancel is checked once more after the loop. A cancel that arrives during
                        // the last document therefore still ends as ErrorCancel even when Send
                        // returned Success.
                        if (_cancelPrint)
                        {
                            callback.PrintResultCallback(new PrintServiceResult { State = PrintState.ErrorCancel }, PROGRESS_END);
                            return;
                        }

                        // wait for 5 seconds before exit, in case that print data has not been transfered to USB port from PC local buffer.
                        if (_deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
                        {
                            Task.Delay(5000).Wait();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        var result = new PrintServiceResult { State = PrintState.ErrorOthers, Detail = ex.Message, ErrorLocation = new StackTrace(ex) };
                        callback.PrintResultCallback(result, PROGRESS_END);
                        return;
                    }
                    finally
                    {
                        // The fields are cleared on every exit path so a later Abort does not act
                        // on a finished job's builder or client.
                        _printClient = null;
                        _pdlCreateTask = null;
                    }

                    // Reached only when the worker did not return early, so Success is reported
                    // once and only for a job that got through every document.
                    var sendResult = new PrintServiceResult { State = PrintState.Success };
                    callback.PrintResultCallback(sendResult, PROGRESS_END);
                }).ConfigureAwait(false);
            }
            finally
            {
                // The busy flag is cleared after the worker task has finished, whatever result it
                // reported, so a new print can start.
                MarkTask(ExecutionTask.Printing, false);
            }
        }

        private FenveNiaPDLBuilderBase CreatePrintPDLBuilder(BrDeviceSpec deviceSpec, FenveNiaParameters pParams, PrintProgressCallback imageCallback, IBrDirectoryInfo cacheDir)
        {
            return FenveNiaPDLBuilderFactory.createPDLBuilder(deviceSpec, pParams, imageCallback, cacheDir);
        }

        /// <summary>
        /// Only cancel, remote close and busy have their own state; every other send result becomes
        /// ErrorOthers.
        /// </summary>
        private static PrintState ConvertToPrintState(FenveNiaState state)
        {
            var result = PrintState.ErrorOthers;
            switch (state)
            {
                case FenveNiaState.Cancelled: result = PrintState.ErrorCancel; break;
                case FenveNiaState.RemoteClosed: result = PrintState.ErrorConnectionFailure; break;
                case FenveNiaState.PrinterBusy: result = PrintState.ErrorPrinterBusy; break;
            }

            return result;
        }

        /// <summary>
        /// The requested encoding is used only when the printer lists that format; otherwise, and
        /// for Auto, the printer's default format is kept. For the generic encoding PJL is
        /// preferred over PDS.
        /// </summary>
        private static FenveNiaerPDL GetPDLForPrinting(PrintEncoding encoding, FenveNiaerSpec printerSpec)
        {
            FenveNiaerPDL def = printerSpec.DefaultPDLType;
            switch (encoding)
            {
                case PrintEncoding.PostScript:
                    if (printerSpec.SupportPDLTypes.Contains(FenveNiaerPDL.FenveNiaerPDLScript))
                    {
                        def = FenveNiaerPDL.FenveNiaerPDLScript;
                    }

                    break;
                case PrintEncoding.PCLBaseMonochromeLaserSpecific:
                    if (printerSpec.SupportPDLTypes.Contains(FenveNiaerPDL.FenveNiaerPDLHBP))
                    {
                        def = FenveNiaerPDL.FenveNiaerPDLHBP;
                    }

                    break;
                case PrintEncoding.PWGRaster:
                    if (printerSpec.SupportPDLTypes.Contains(FenveNiaerPDL.FenveNiaerPDLUFRST))
                    {
                        def = FenveNiaerPDL.FenveNiaerPDLUFRST;
                    }

                    break;
                case PrintEncoding.BrGeneric:
                    // Jpeg data is chosen when the printer lists it, UFR when only that is listed,
                    // and otherwise the default format stays.
                    if (printerSpec.SupportPDLTypes.Contains(FenveNiaerPDL.FenveNiaerPDLJpeg))
                    {
                        def = FenveNiaerPDL.FenveNiaerPDLJpeg;
                    }
                    else if (printerSpec.SupportPDLTypes.Contains(FenveNiaerPDL.FenveNiaerPDLUFR))
                    {
                        def = FenveNiaerPDL.FenveNiaerPDLUFR;
                    }

                    break;
                case PrintEncoding.Auto: default: break;
            }

            return def;
        }

        /// <summary>
        /// Unlike ValidateDeviceConnection, any status other than not found or unexpected failure
        /// counts as success.
        /// </summary>
        private PrintServiceResult ValidateConnection(DeviceInfo deviceInfo, out string hostName)
        {
            // The out value is the address StartPrint later passes to the client's Connect.
            var status = DeviceConnectionChecker.IsDeviceConnected(deviceInfo, out hostName);
            if (status == DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound)
            {
                return new PrintServiceResult { State = PrintState.ErrorDeviceIsNotFound, ErrorLocation = new StackTrace(), Detail = "Connection to pointed device has not been found. Please check if device is connected, or power supply is made." };
            }
            else if (status == DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure)
            {
                return new PrintServiceResult { State = PrintState.ErrorSystemInterfaceAccessFailure, ErrorLocation = new StackTrace(), Detail = "System interface for connection to pointed device could not been accessed properly. Please check if system interface works normally." };
            }

            return new PrintServiceResult() { State = PrintState.Success };
        }

        /// <summary>
        /// Only network devices get a client, which sends the data as an LPR job; other interfaces
        /// get null, which StartPrint reports as unsupported.
        /// </summary>
        private IFenveNiaClient CreatePrintClient(DeviceInfo deviceInfo, BrPDLDataBlocks pdl, IBrProcessCallback sendCallback)
        {
            if (deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
            {
                // Each client gets a fresh LPR context. The receive-job command reads from the
                // shared data blocks and reports send progress to sendCallback.
                var context = new BrLprClient.LprContext();
                return new BrNetworkLprClient(new BrLprReceiveJobCommand(context, pdl, sendCallback));
            }

            return null;
        }

        /// <summary>
        /// Merges progress from several stages (building print data, then sending) into one 0..100
        /// value reported through the print result callback.
        /// </summary>
        private class PrintProgressCounter
        {
            /// <summary>
            /// Selects how progress values are computed. StartPrint uses the default per-page mode.
            /// </summary>
            public enum ProgressCounterType
            {
                /// <summary>
                /// It countup per page when progress has started by bridge.
                /// </summary>
                CountThroughEachPage,

                /// <summary>
                /// It countup on each progress calliing by callback registration.
                /// </summary>
                CountOnEachCallback,
            }

            /// <summary>
            /// This is 100 with the current bounds. The formulas below divide by it to turn band
            /// bounds and progress into fractions.
            /// </summary>
            private static readonly int PROGRESS_MAX = PROGRESS_END - PROGRESS_START;
            /// <summary>
            /// Holds one more than the last page index passed to UpdatePageIndex. Progress for
            /// pages above it is held back until the counter catches up.
            /// </summary>
            private int _currentPage = 0;
            private PrintResultCallback _printResultCallback;
            /// <summary>
            /// For each registered callback this stores its band start, band end and the total
            /// number of pages.
            /// </summary>
            private Dictionary<PrintProgressCallback, Tuple<int, int, int>> _callbacks = new Dictionary<PrintProgressCallback, Tuple<int, int, int>>();
            /// <summary>
            /// Maps page indices to held-back progress values; only the latest value per page is
            /// kept. The dictionary is also the lock object for both handlers in this class.
            /// </summary>
            private Dictionary<int, int> _pageProgresses = new Dictionary<int, int>();
            private ProgressCounterType _counterType;

            public PrintProgressCounter(PrintResultCallback printCallback, ProgressCounterType type = ProgressCounterType.CountThroughEachPage)
            {
                _counterType = type;
                _printResultCallback = printCallback;
            }

            /// <summary>
            /// Each callback gets a band [minValueOnProgress, maxValueOnProgress] of the overall
            /// 0..100 range; registering the same callback twice, or null, is ignored so its
            /// handler is attached only once.
            /// </summary>
            public void RegisterCallback(PrintProgressCallback callback, int minValueOnProgress, int maxValueOnProgress, int totalPages)
            {
                if (callback == null || _callbacks.ContainsKey(callback))
                {
                    return;
                }

                callback.ProgressUpdated += Callback_ProgressUpdated;
                _callbacks.Add(callback, new Tuple<int, int, int>(minValueOnProgress, maxValueOnProgress, totalPages));
            }

            /// <summary>
            /// Runs on whichever thread raises PageCounted. It takes the same lock as the progress
            /// handler, so a flush and a new progress value cannot interleave.
            /// </summary>
            public void UpdatePageIndex(int currentPage)
            {
                lock (_pageProgresses)
                {
                    if (_counterType == ProgressCounterType.CountThroughEachPage)
                    {
                        // The page counter's index is compared one higher than the index passed in
                        // here, and any progress held back for that page is flushed once before
                        // _currentPage moves on.
                        var page = currentPage + 1;
                        if (_pageProgresses.ContainsKey(page))
                        {
                            var p = _pageProgresses[page];
                            _pageProgresses.Remove(page);
                            _printResultCallback?.PrintResultCallback(new PrintServiceResult { State = PrintState.InProcessing }, p);
                        }

                        _currentPage = page;
                    }
                }
            }

            /// <summary>
            /// Progress can arrive from the builder and the sender on different threads, so all
            /// work is done under the shared lock. A sender that was never registered, or one that
            /// is not a PrintProgressCallback, is ignored.
            /// </summary>
            private void Callback_ProgressUpdated(object sender, ProgressUpdatedEventArgs e)
            {
                lock (_pageProgresses)
                {
                    var cb = sender as PrintProgressCallback;
                    if (_callbacks.ContainsKey(cb))
                    {
                        if (_counterType == ProgressCounterType.CountThroughEachPage)
                        {
                            var currentPage = _currentPage;
                            var pageIdx = e.PageIndex;
                            var progress = e.Progress;
                            Tuple<int, int, int> tp = _callbacks[cb];
                            double d = (double)PROGRESS_MAX / (double)tp.Item3;
                            // In per-page mode each page owns an equal share d of the whole 0..100
                            // range; the result is pageIdx*d plus this callback's band start scaled
                            // into d plus progress scaled into the band width within d. Example: 4
                            // pages, band 40..100, page 1 at progress 50 gives 25 + 10 + 7.5 = 42.
                            int valueOnProgress = (int)(pageIdx * d + tp.Item1 * d / PROGRESS_MAX + progress * (tp.Item2 - tp.Item1) * d / (PROGRESS_MAX * PROGRESS_MAX));
                            // Progress for a page the sender has not reached yet is held back in
                            // _pageProgresses and reported by UpdatePageIndex once that page is
                            // counted, so reported progress does not run ahead of sending.
                            if (pageIdx > currentPage)
                            {
                                // Only the latest value per page is kept, so a newer value for the
                                // same page replaces the one held before.
                                if (_pageProgresses.ContainsKey(pageIdx))
                                {
                                    _pageProgresses[pageIdx] = valueOnProgress;
                                }
                                else
                                {
                                    _pageProgresses.Add(pageIdx, valueOnProgress);
                                }
                            }
                            else
                            {
                                _printResultCallback?.PrintResultCallback(new PrintServiceResult { State = PrintState.InProcessing }, valueOnProgress);
                            }
                        }
                        else
                        {
                            var pageIdx = e.PageIndex;
                            var progress = e.Progress;
                            Tuple<int, int, int> tp = _callbacks[cb];
                            // Both operands are int, so the division truncates before it is stored in
                            // the double; e.g. band 40..100 over 7 pages gives d = 8, not 8.57.
                            double d = (tp.Item2 - tp.Item1) / tp.Item3;
                            // Example: band 40..100 over 3 pages gives d = 20, so page 1 at
                            // progress 50 gives 40 + 20 + 10 = 70.
                            int valueOnProgress = (int)(tp.Item1 + pageIdx * d + progress * d / PROGRESS_MAX);
                            // The value is capped at PROGRESS_MAX so a late or overshooting callback
                            // never reports above 100.
                            if (valueOnProgress > PROGRESS_MAX)
                            {
                                valueOnProgress = PROGRESS_MAX;
                            }

                            _printResultCallback?.PrintResultCallback(new PrintServiceResult { State = PrintState.InProcessing }, valueOnProgress);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Carries one progress value and its page index from PrintProgressCallback to the
        /// counter's handler.
        /// </summary>
        private class ProgressUpdatedEventArgs : EventArgs
        {
            public int Progress { get; set; }
            public int PageIndex { get; set; }
        }

        /// <summary>
        /// Turns the callback interface into an event the counter can subscribe to.
        /// OnNotifyProcessAlive does nothing, and the page index is 0 when a caller omits it.
        /// </summary>
        private class PrintProgressCallback : IBrProcessCallback
        {
            public event EventHandler<ProgressUpdatedEventArgs> ProgressUpdated;

            public void OnNotifyProcessAlive()
            {
            }

            public void OnUpdateProcessProgress(int progress, int page = 0)
            {
                // The event is raised on the thread that calls this method. With no subscriber,
                // nothing happens.
                ProgressUpdated?.Invoke(this, new ProgressUpdatedEventArgs() { Progress = progress, PageIndex = page });
            }
        }

        /// <summary>
        /// Builds print data on its own thread from the moment it is created; exceptions on that
        /// thread are swallowed, so a failure is seen only through the data blocks.
        /// </summary>
        private class PDLCreateTask : IDisposable
        {
            private Thread _thread;
            private BrPDLBuilderBase _pdlBuilder;
            public BrPDLDataBlocks PDLBlocks { get; private set; }
            /// <summary>
            /// The thread starts inside the constructor, so building begins before the client is
            /// created or connected. PDLBlocks is set first so the thread and the client share the
            /// same object.
            /// </summary>
            public PDLCreateTask(BrPDLBuilderBase pdlBuilder, BrPageCounter pageCounter)
            {
                _pdlBuilder = pdlBuilder;
                // The page counter passed in is attached to the blocks that the builder fills and
                // the sender reads.
                PDLBlocks = new BrPDLDataBlocks { PageCounter = pageCounter };
                _thread = new Thread(() =>
                {
                    try
                    {
                        _pdlBuilder.BuildDataBlocks(PDLBlocks);
                    }
                    catch (System.Exception)
                    {
                    }
                });
                _thread.Start();
            }

            /// <summary>
            /// A normal cancel only stops the data blocks; a forced one also stops the builder.
            /// </summary>
            public void Cancel(bool force = false)
            {
                if (force)
                {
                    _pdlBuilder.Cancel();
                }

                PDLBlocks.Cancel(force);
            }

            #region IDisposable Support
            private bool disposedValue = false;

            protected virtual void Dispose(bool disposing)
            {
                if (!disposedValue)
                {
                    if (disposing)
                    {
                        if (_thread != null)
                        {
                            // Dispose waits for the builder thread to finish, so disposing blocks
                            // until building ends or is cancelled.
                            _thread.Join();
                            _thread = null;
                        }
                    }

                    // The object is marked disposed even when called with false, so later calls do
                    // nothing.
                    disposedValue = true;
                }
            }

            public void Dispose()
            {
                Dispose(true);
            }
            #endregion
        }

        /// <summary>
        /// A client over a USB print socket. Depending on the constructor used, it sends either a
        /// finished stream or blocks as they are built.
        /// </summary>
        private class BrUSBPrintClient : BrPort9100Client, IFenveNiaClient
        {
            private struct ConnectInfo
            {
                public int VendorID;
                public int ProductID;
                public string SerialNumber;
                /// <summary>
                /// The host name is read as "vendor;product;serial"; a malformed value throws here,
                /// which CreateConnection turns into a null connection.
                /// </summary>
                public ConnectInfo(string hostName)
                {
                    // For example, " 1234;5678;ABC " gives vendor 1234, product 5678 and serial
                    // ABC, after the surrounding spaces are trimmed. Fewer than three parts or
                    // non-numeric ids throw.
                    var ids = hostName.Trim().Split(';');
                    VendorID = int.Parse(ids[0]);
                    ProductID = int.Parse(ids[1]);
                    SerialNumber = ids[2];
                }
            }

            /// <summary>
            /// True only for the constructor that takes blocks. Send uses it to choose which data
            /// source to read.
            /// </summary>
            private bool _sendDataAtAnyTime;
            private BrPDLStream _pdlStream;
            private BrPDLDataBlocks _pdlBlocks;
            private IBrProcessCallback _processCallback;
            public BrUSBPrintClient(BrPDLStream pdl, IBrProcessCallback sendCallback)
            {
                _pdlStream = pdl;
                _processCallback = sendCallback;
            }

            public BrUSBPrintClient(BrPDLDataBlocks pdl, IBrProcessCallback sendCallback)
            {
                _pdlBlocks = pdl;
                _processCallback = sendCallback;
                _sendDataAtAnyTime = true;
            }

            /// <summary>
            /// Parses the host string, opens the USB socket and wraps it in a connection. A parse
            /// error, any other exception and a failed connect all return null.
            /// </summary>
            protected override IBrConnection CreateConnection(string hostName)
            {
                try
                {
                    var c = new ConnectInfo(hostName);
                    var socket = new BrUsbPrintSocket();
                    if (socket.Connect(c.VendorID, c.ProductID, c.SerialNumber))
                    {
                        return new PrintPortController.BrUsbConnection(socket, "");
                    }
                }
                catch(System.Exception)
                {
                }

                return null;
            }

            /// <summary>
            /// Blocks sent as they are built or a finished stream are used depending on the
            /// constructor; any failure, including a missing part, returns Failure rather than
            /// throwing.
            /// </summary>
            public FenveNiaState Send()
            {
                try
                {
                    if (_sendDataAtAnyTime)
                    {
                        if (_pdlBlocks == null || _processCallback == null)
                        {
                            throw new InvalidOperationException();
                        }

                        return Send(_pdlBlocks, _processCallback);
                    }

                    if (_pdlStream == null || _processCallback == null)
                    {
                        throw new InvalidOperationException();
                    }

                    // The stream is cast to its read interface so the base class's stream overload
                    // of Send is used.
                    return Send((IBrReadStream)_pdlStream, _processCallback);
                }
                catch (System.Exception)
                {
                    return FenveNiaState.Failure;
                }
            }
        }

        /// <summary>
        /// Passes progress and alive calls on to the wrapped callback first, then to the optional
        /// extra actions.
        /// </summary>
        private class BrProcessCallbackProxy : IBrProcessCallback
        {
            /// <summary>
            /// The extra actions receive only the progress value, not the page index passed to
            /// OnUpdateProcessProgress.
            /// </summary>
            private IBrProcessCallback _original;
            private Action<int> _onUpdateProgress;
            private Action _onNotifyAlive;

            public BrProcessCallbackProxy(IBrProcessCallback original, Action<int> onUpdateProgress = null, Action onNotifyAlive = null)
            {
                _original = original;
                _onUpdateProgress = onUpdateProgress;
                _onNotifyAlive = onNotifyAlive;
            }
            public void OnUpdateProcessProgress(int value, int value2 = 0)
            {
                // The wrapped callback may be null, in which case only the extra action runs.
                _original?.OnUpdateProcessProgress(value, value2);
                if (_onUpdateProgress != null)
                {
                    _onUpdateProgress(value);
                }
            }

            public void OnNotifyProcessAlive()
            {
                _original?.OnNotifyProcessAlive();
                if (_onNotifyAlive != null)
                {
                    _onNotifyAlive();
                }
            }
        }

        /// <summary>
        /// Abort sets both cancel flags, which the loops check between documents and sheets; only a
        /// forced abort also stops the data builder and the socket client.
        /// </summary>
        public override void Abort(bool force = false) {
            _cancelPrint = true;
            _cancelPreview = true;
            // The task exists only while a document is being sent, so an abort between documents
            // relies on the cancel flags alone.
            _pdlCreateTask?.Cancel(force);
            if (force) {
                ((IBrSocketClient)_printClient)?.Cancel(force);
            }
        }
        /// <summary>
        /// Each value has its own busy flag, so a preview and a print may run at the same time.
        /// </summary>
        private enum ExecutionTask
        {
            CreatePreview = 0,
            Printing = 1,
        }

        /// <summary>
        /// Synchronized marker of preview / printing task. If this method is called with argument 'true' during other task is executing, it returns false.
        /// </summary>
        /// <param name="task">Flag for task</param>
        /// <param name="taskStart">true if start; false if end.</param>
        /// <returns>true when table; false when violating.</returns>
        private bool MarkTask(ExecutionTask task, bool taskStart)
        {
            lock (_lockObj)
            {
                switch (task)
                {
                    case ExecutionTask.CreatePreview:
                        if (taskStart)
                        {
                            if (!_previewProcessing)
                            {
                                _previewProcessing = true;
                                return true;
                            }
                        }
                        else
                        {
                            _previewProcessing = false;
                        }

                        break;
                    case ExecutionTask.Printing:
                        if (taskStart)
                        {
                            if (!_printProcessing)
                            {
                                _printProcessing = true;
                                return true;
                            }
                        }
                        else
                        {
                            _printProcessing = false;
                        }

                        break;
                }

                // Ending a task always returns false; callers ignore the value when clearing.
                return false;
            }
        }

        /// <summary>
        /// Adds the sheet counts of all documents, each using its own ticket or the job default.
        /// </summary>
        private static int CountPrintPages(PrintJob job)
        {
            int totalPages = 0;
            foreach (var doc in job.Documents)
            {
                totalPages += CountPrintPages(doc, job.DefaultTicket);
            }

            // Duplex needs an even number of sides, so an odd total is rounded up; e.g. 5 sheets
            // count as 6.
            if(job.PrintDuplex != Duplex.Off)
            {
                if(totalPages % 2 != 0)
                {
                    totalPages++;
                }
            }

            return totalPages;
        }

        /// <summary>
        /// Returns the number of sheets as images divided by layout, rounded up; e.g. 7 images at 4
        /// per sheet give 2 sheets. An empty document throws.
        /// </summary>
        private static int CountPrintPages(PrintDocument doc, PrintTicket defaultTicket)
        {
            int pages = 0;
            // Null and empty documents both throw a plain Exception. Inside the preview and print
            // workers it is caught and reported as ErrorOthers.
            if (doc.Document == null || doc.Document.Count == 0)
            {
                throw new System.Exception("PrintDocument must have proper image items.");
            }

            var totalImages = doc.Document.Count;
            int nextPage = 0;
            while (nextPage < totalImages)
            {
                var ticket = doc.Ticket != null ? doc.Ticket : defaultTicket;
                var ticketLayout = (int)ticket.Layout;
                // The empty loop body only moves nextPage forward by up to one layout's worth of
                // images.
                for (int i = 0; i < ticketLayout && nextPage < totalImages; nextPage++, i++) ;

                pages++;
            }

            return pages;
        }

        /// <summary>
        /// Every check runs and appends a line to validationDetail, so one call reports all
        /// mismatches. The return value is false if any check failed.
        /// </summary>
        private bool ValidatePrintTicket(PrintTicket adkTicket, ref string validationDetail)
        {
            bool validationTest = true;
            // An empty capability list means the device gives no limit, so any value passes;
            // scaling, layouts and layout directions below have no such exception and must list
            // the value.
            if (_capabilities.MediaSizes.Count > 0 && !_capabilities.MediaSizes.Contains(adkTicket.PagePaper.SizeType))
            {
                validationDetail += $"[PagePaper.SizeType] : {adkTicket.PagePaper.SizeType} is not supported. Check MediaSizes on PrintCapabilities" + System.Environment.NewLine;
                validationTest = false;
            }

            if (_capabilities.MediaTypes.Count > 0 && !_capabilities.MediaTypes.Contains(adkTicket.MediaType))
            {
                validationDetail += $"[MediaType] : {adkTicket.MediaType} is not supported. Check MediaTypes on PrintCapabilities." + System.Environment.NewLine;
                validationTest = false;
            }

            if (_capabilities.Colors.Count > 0 && !_capabilities.Colors.Contains(adkTicket.Color))
            {
                validationDetail += $"[Color] : {adkTicket.Color} is not supported. Check Colors on PrintCapabilities." + System.Environment.NewLine;
                validationTest = false;
            }

            // Resolutions must match in both X and Y dpi; an empty list rejects every ticket.
            if (!IsResolutionContained(_capabilities.Resolutions, adkTicket.PageInputResolution))
            {
                validationDetail += $"[PageInputResolution] : {adkTicket.PageInputResolution} is not supported. Check Resolutions on PrintCapabilities." + System.Environment.NewLine;
                validationTest = false;
            }

            if (_capabilities.Trays.Count > 0 && !_capabilities.Trays.Contains(adkTicket.Tray))
            {
                validationDetail += $"[Tray] : {adkTicket.Tray} is not supported. Check Trays on PrintCapabilities." + System.Environment.NewLine;
                validationTest = false;
            }

            if (_capabilities.PageOutputQualities.Count > 0 && !_capabilities.PageOutputQualities.Contains(adkTicket.PageOutputQuality))
            {
                validationDetail += $"[PageOutputQuality] : {adkTicket.PageOutputQuality} is not supported. Check PageOutputQualities on PrintCapabilities." + System.Environment.NewLine;
                validationTest = false;
            }

            if (!_capabilities.ScalingTypes.Contains(adkTicket.PageScale.ScalingType))
            {
                validationDetail += $"[PageScale.ScalingType] : {adkTicket.PageScale.ScalingType} is not supported. Check ScalingTypes on PrintCapabilities." + System.Environment.NewLine;
                validationTest = false;
            }

            if (!_capabilities.Layouts.Contains(adkTicket.Layout))
            {
                validationDetail += $"[Layout] : {adkTicket.Layout} is not supported. Check Layouts on PrintCapabilities." + System.Environment.NewLine;
                validationTest = false;
            }

            if (!_capabilities.LayoutDirections.Contains(adkTicket.LayoutDirection))
            {
                validationDetail += $"[LayoutDirection] : {adkTicket.LayoutDirection} is not supported. Check LayoutDirections on PrintCapabilities." + System.Environment.NewLine;
                validationTest = false;
            }

            if(!_capabilities.CopyPrintSupport && adkTicket.CopyPrint)
            {
                validationDetail += $"[CopyPrint] : Parameter is not supported. Check CopyPrintSupport on PrintCapabilities." + System.Environment.NewLine;
                validationTest = false;
            }

            return validationTest;
        }

        /// <summary>
        /// Runs all four checks without stopping at the first failure, so detail collects messages
        /// from job parameters, the default ticket, each document ticket and the constraints.
        /// </summary>
        private bool ValidateJobAndPrintTickets(PrintJob job, ref string detail)
        {
            bool valid = true;
            // validate for job params
            if(!ValidatePrintJobParam(job, ref detail))
            {
                valid = false;
            }

            // validate ticket for whole job
            if(!ValidatePrintTicket(job.DefaultTicket, ref detail))
            {
                valid = false;
            }

            // validate ticket for each document in job
            foreach (var doc in job.Documents)
            {
                if(doc.Ticket != null)
                {
                    if (!ValidatePrintTicket(doc.Ticket, ref detail))
                    {
                        valid = false;
                    }
                }
            }

            if (!ValidatePrintConstraint(job, ref detail))
            {
                valid = false;
            }

            return valid;
        }

        internal bool ValidatePrintJobParam(PrintJob job, ref string validationDetail)
        {
            bool validated = true;
            // Any duplex value other than Off is rejected when the device lacks duplex support.
            if(!_capabilities.DuplexSupport && job.PrintDuplex != Duplex.Off)
            {
                validationDetail += $"[PrintDuplex] : {job.PrintDuplex} is not supported. Check DuplexSupport on PrintCapabilities." + System.Environment.NewLine;
                validated = false;
            }

            // Copies are checked only against the upper limit; zero or negative counts are not
            // rejected here.
            if (_capabilities.MaxCopyCount < job.Copy)
            {
                validationDetail += $"[Copy] : {job.Copy} is over MaxCopyCount. Check MaxCopyCount on PrintCapabilities." + System.Environment.NewLine;
                validated = false;
            }

            if(_capabilities.Encodings.Count > 0 && !_capabilities.Encodings.Contains(job.Encoding))
            {
                validationDetail += $"[Encoding] : {job.Encoding} is not supported. Check Encodings on PrintCapabilities." + System.Environment.NewLine;
                validated = false;
            }

            // A null or empty bin list accepts any bin. StartPrint then uses the standard bin when
            // the list is empty.
            if(_capabilities.OutputBins != null && _capabilities.OutputBins.Count > 0 && !_capabilities.OutputBins.Contains(job.OutputBin))
            {
                validationDetail += $"[OutputBin] : {job.OutputBin} is not supported. Check OutputBins on PrintCapabilities." + System.Environment.NewLine;
                validated = false;
            }

            if(!_capabilities.EconoModeSupport && job.EconoMode)
            {
                validationDetail += $"[EconoMode] : Parameter is not supported. Check EconoModeSupport on PrintCapabilities." + System.Environment.NewLine;
                validated = false;
            }

            if (!_capabilities.CopyPrintSupport && job.DefaultTicket.CopyPrint)
            {
                validationDetail += $"[CopyPrint] : Parameter is not supported. Check CopyPrintSupport on PrintCapabilities." + System.Environment.NewLine;
                validated = false;
            }

            return validated;
        }


        private bool ValidatePrintConstraint(PrintJob job, ref string validationDetail)
        {
            bool valid = true;
            // Nothing is checked when the capabilities carry no Constraint.
            if(_capabilities.Constraint != null)
            {
                // Constraints are checked against the default ticket and each document ticket,
                // with duplex taken from the job as a whole.
                if (!ValidatePrintConstraintForPrintTicket(
                        duplex: (uint)job.PrintDuplex != 0,
                        adkTicket: job.DefaultTicket,
                        validationDetail: ref validationDetail)
                    )
                {
                    valid = false;
                }

                foreach(var doc in job.Documents)
                {
                    if (doc.Ticket != null)
                    {
                        if (!ValidatePrintConstraintForPrintTicket(
                                duplex: (uint)job.PrintDuplex != 0,
                                adkTicket: doc.Ticket,
                                validationDetail: ref validationDetail)
                            )
                        {
                            valid = false;
                        }
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Tray limits apply only when the ticket's tray has an entry, and borderless limits only
        /// to borderless tickets. In each entry, a null or empty list of sizes or types leaves that
        /// field unrestricted.
        /// </summary>
        private bool ValidatePrintConstraintForPrintTicket(bool duplex, PrintTicket adkTicket, ref string validationDetail)
        {
            bool valid = true;

            if(_capabilities.Constraint.TrayConstraint != null && _capabilities.Constraint.TrayConstraint.Count > 0 && _capabilities.Constraint.TrayConstraint.ContainsKey(adkTicket.Tray))
            {
                var mc = _capabilities.Constraint.TrayConstraint[adkTicket.Tray];
                if (mc.SupportMediaSizes != null && mc.SupportMediaSizes.Count > 0 && !mc.SupportMediaSizes.Contains(adkTicket.PagePaper.SizeType))
                {
                    validationDetail += $"[PrintConstraint.TrayConstraint] : {adkTicket.PagePaper.SizeType} is constrained. Check Constraint on PrintCapabilities" + System.Environment.NewLine;
                    valid = false;
                }

                if (mc.SupportMediaTypes != null && mc.SupportMediaTypes.Count > 0 && !mc.SupportMediaTypes.Contains(adkTicket.MediaType))
                {
                    validationDetail += $"[PrintConstraint.TrayConstraint] : {adkTicket.MediaType} is constrained. Check Constraint on PrintCapabilities" + System.Environment.NewLine;
                    valid = false;
                }
            }

            if(_capabilities.Constraint.BorderlessConstraint != null && adkTicket.PagePaper.Borderless)
            {
                var mc = _capabilities.Constraint.BorderlessConstraint;
                if (mc.SupportMediaSizes != null && mc.SupportMediaSizes.Count > 0 && !mc.SupportMediaSizes.Contains(adkTicket.PagePaper.SizeType))
                {
                    validationDetail += $"[PrintConstraint.BorderlessConstraint] : {adkTicket.PagePaper.SizeType} is constrained. Check Constraint on PrintCapabilities" + System.Environment.NewLine;
                    valid = false;
                }

                if (mc.SupportMediaTypes != null && mc.SupportMediaTypes.Count > 0 && !mc.SupportMediaTypes.Contains(adkTicket.MediaType))
                {
                    validationDetail += $"[PrintConstraint.BorderlessConstraint] : {adkTicket.MediaType} is constrained. Check Constraint on PrintCapabilities" + System.Environment.NewLine;
                    valid = false;
                }

            }

            // Duplex constraints apply only when the job prints duplex, and which constraint is
            // used depends on whether the ticket is borderless; copy printing adds its own duplex
            // check on top.
            if (_capabilities.Constraint.DuplexConstraint != null && _capabilities.Constraint.DuplexConstraint.Count > 0)
            {
                if (duplex)
                {
                    if (adkTicket.PagePaper.Borderless) // duplex && borderless
                    {
                        if(_capabilities.Constraint.DuplexConstraint.ContainsKey(PrintConstraint.DuplexConstraintType.BorderlessPCPrint))
                        {
                            var mc = _capabilities.Constraint.DuplexConstraint[PrintConstraint.DuplexConstraintType.BorderlessPCPrint];
                            if (mc.SupportMediaSizes != null && mc.SupportMediaSizes.Count > 0 && !mc.SupportMediaSizes.Contains(adkTicket.PagePaper.SizeType))
                            {
                                validationDetail += $"[PrintConstraint.BorderlessDuplexConstraint] : {adkTicket.PagePaper.SizeType} is constrained. Check Constraint on PrintCapabilities" + System.Environment.NewLine;
                                valid = false;
                            }

                            if (mc.SupportMediaTypes != null && mc.SupportMediaTypes.Count > 0 && !mc.SupportMediaTypes.Contains(adkTicket.MediaType))
                            {
                                validationDetail += $"[PrintConstraint.BorderlessDuplexConstraint] : {adkTicket.MediaType} is constrained. Check Constraint on PrintCapabilities" + System.Environment.NewLine;
                                valid = false;
                            }
                        }
                    }
                    else
                    {
                        if (_capabilities.Constraint.DuplexConstraint.ContainsKey(PrintConstraint.DuplexConstraintType.PCPrint))
                        {
                            var mc = _capabilities.Constraint.DuplexConstraint[PrintConstraint.DuplexConstraintType.PCPrint];
                            if (mc.SupportMediaSizes != null && mc.SupportMediaSizes.Count > 0 && !mc.SupportMediaSizes.Contains(adkTicket.PagePaper.SizeType))
                            {
                                validationDetail += $"[PrintConstraint.DuplexConstraint] : {adkTicket.PagePaper.SizeType} is constrained. Check Constraint on PrintCapabilities" + System.Environment.NewLine;
                                valid = false;
                            }

                            if (mc.SupportMediaTypes != null && mc.SupportMediaTypes.Count > 0 && !mc.SupportMediaTypes.Contains(adkTicket.MediaType))
                            {
                                validationDetail += $"[PrintConstraint.DuplexConstraint] : {adkTicket.MediaType} is constrained. Check Constraint on PrintCapabilities" + System.Environment.NewLine;
                                valid = false;
                            }
                        }
                    }

                    // Copy-print duplex limits are checked in addition to the borderless or plain
                    // duplex limits above, so one ticket can fail both.
                    if (adkTicket.CopyPrint)
                    {
                        if (_capabilities.Constraint.DuplexConstraint.ContainsKey(PrintConstraint.DuplexConstraintType.CopyPrint))
                        {
                            var mc = _capabilities.Constraint.DuplexConstraint[PrintConstraint.DuplexConstraintType.CopyPrint];
                            if (mc.SupportMediaSizes != null && mc.SupportMediaSizes.Count > 0 && !mc.SupportMediaSizes.Contains(adkTicket.PagePaper.SizeType))
                            {
                                validationDetail += $"[PrintConstraint.CopyDuplexConstraint] : {adkTicket.PagePaper.SizeType} is constrained. Check Constraint on PrintCapabilities" + System.Environment.NewLine;
                                valid = false;
                            }

                            if (mc.SupportMediaTypes != null && mc.SupportMediaTypes.Count > 0 && !mc.SupportMediaTypes.Contains(adkTicket.MediaType))
                            {
                                validationDetail += $"[PrintConstraint.CopyDuplexConstraint] : {adkTicket.MediaType} is constrained. Check Constraint on PrintCapabilities" + System.Environment.NewLine;
                                valid = false;
                            }
                        }
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Both dpi values must match, so a 300 by 600 ticket does not match a 600 by 300 entry.
        /// </summary>
        private static bool IsResolutionContained(List<Resolution> resolutions, Resolution res)
        {
            foreach (var r in resolutions)
            {
                if (r.XDpi == res.XDpi && r.YDpi == res.YDpi)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The check goes by file extension only, ignoring case; ".xml" maps to XPS, and an unknown
        /// extension or missing capabilities rejects the file.
        /// </summary>
        private bool CheckFileExtSupport(string fileName)
        {
            if (_capabilities == null || _capabilities.PrintableFileTypes == null || fileName == null)
            {
                return false;
            }

            // Path.GetExtension takes only the last extension, so photo.jpg.png is treated as PNG.
            // A name without an extension matches no branch and is rejected.
            var ext = Path.GetExtension(fileName).ToLower();
            if (ext.Equals(".jpeg") || ext.Equals(".jpg"))
            {
                return _capabilities.PrintableFileTypes.Contains(FileType.JPG);
            }
            else if (ext.Equals(".png"))
            {
                return _capabilities.PrintableFileTypes.Contains(FileType.PNG);
            }
            else if (ext.Equals(".bmp"))
            {
                return _capabilities.PrintableFileTypes.Contains(FileType.BMP);
            }
            else if (ext.Equals(".tiff") || ext.Equals(".tif"))
            {
                return _capabilities.PrintableFileTypes.Contains(FileType.TIFF);
            }
            else if (ext.Equals(".pdf"))
            {
                return _capabilities.PrintableFileTypes.Contains(FileType.PDF);
            }
            else if (ext.Equals(".xml"))
            {
                return _capabilities.PrintableFileTypes.Contains(FileType.XPS);
            }
            else if (ext.Equals(".gif"))
            {
                return _capabilities.PrintableFileTypes.Contains(FileType.GIF);
            }

            return false;
        }
    }
}
