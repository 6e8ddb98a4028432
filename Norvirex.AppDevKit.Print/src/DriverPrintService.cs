/*
 * Prints and previews image files through an installed Windows printer driver queue that belongs
 * to one device. GetPrintCapabilities, or RestoreServiceImple from saved capabilities, picks the
 * device's queue and stores a DriverPrintParametersConverter in _converter, which GetImagingInfo,
 * both preview methods and StartPrint then rely on. Images are grouped per sheet by the ticket's
 * Layout and rendered into WPF canvases by CreatePageImage. Those canvases are then either saved
 * as PNG previews or wrapped in fixed pages and written through the queue's XPS writer.
 * Asynchronous work runs on its own STA thread, MarkTask admits one preview and one print at a
 * time, and Abort raises flags that are checked between sheets.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Printing;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Documents;
using System.Windows.Documents.Serialization;
using System.Windows.Media;
using System.Windows.Controls;
using BRADKCommon = Norvirex.AppDevKit.Common;
using Norvirex.Platform.Win32;
using Norvirex.Common.Util;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using static Norvirex.Common.DeviceControl.BrOID;
using Norvirex.Common;
using System.Linq;

namespace Norvirex.AppDevKit.Print
{
    /// <summary>
    /// Built with device info alone, so _converter stays null until GetPrintCapabilities succeeds;
    /// until then the preview and print methods throw InvalidOperationException, and GetImagingInfo
    /// reports ErrorInvalidParam.
    /// </summary>
    class DriverPrintService : PrintService
    {
        #region Definitions

        /// <summary>
        /// Percent bounds for PrintResultCallback: StartPrint reports 0 before writing, a
        /// proportional share after each written page, and 100 together with the final result.
        /// </summary>
        const int PROGRESS_END = 100;
        const int PROGRESS_START = 0;

        /// <summary>
        /// WPF device-independent pixels per inch. Printing renders canvases at this DPI so that
        /// their sizes are already in XPS units, and preview divides its DPI by this value to get a
        /// scale factor.
        /// </summary>
        const double XPS_SIZE_UNIT = 96.0; //[px]

        /// <summary>
        /// Selects which busy flag MarkTask sets or clears; previewing and printing are tracked
        /// separately, so one of each may run at the same time.
        /// </summary>
        enum ExecutionTask
        {
            CreatePreview, Printing
        }

        #endregion

        #region Variables

        /// <summary>
        /// Created by GetPrintCapabilities or RestoreServiceImple. It supplies media sizes, ticket
        /// validation, queue name and driver print tickets to every other operation.
        /// </summary>
        DriverPrintParametersConverter _converter;
        /// <summary>
        /// Busy flags, read and written only inside MarkTask under _lockObj.
        /// </summary>
        bool _previewProcessing = false;
        bool _printProcessing = false;
        /// <summary>
        /// Set by Abort and reset at the start of each preview or print run. They are polled
        /// between sheets, so a sheet already being rendered or written still completes.
        /// </summary>
        bool _cancelPreview = false;
        bool _cancelPrint = false;
        object _lockObj = new object();

        /// <summary>
        /// Added to the limiting paper edge, in the same unit as DriverMediaSize.PaperSize, when
        /// the preview DPI is derived. This makes the rendered page a little smaller than the
        /// requested maximum box.
        /// </summary>
        const double previewBorderlessMargin = 0.35433071851730347;

        #endregion

        #region Implementation

        /// <summary>
        /// Only stores device info through the base class; call GetPrintCapabilities before any
        /// preview or print.
        /// </summary>
        internal DriverPrintService(BRADKCommon.DeviceInfo deviceInfo) : base(deviceInfo)
        {
            
        }

        /// <summary>
        /// Rebuilds a usable service from capabilities that carry the serialized object
        /// GetPrintCapabilities attaches. Both the device info and the converter are restored from
        /// it, so the device does not need to be contacted again.
        /// </summary>
        internal static DriverPrintService RestoreServiceImple(PrintCapabilities capabilities)
        {
            PrintSerializableObject pso = capabilities.SerializedData;
            // A null serialized object, or an empty DevicePersistentInfo or ExtraData, means the
            // converter cannot be rebuilt. The method throws instead of returning a service that
            // would fail later.
            if (pso == null
                || string.IsNullOrEmpty(pso.DevicePersistentInfo)
                || string.IsNullOrEmpty(pso.ExtraData))
            {
                throw new InvalidOperationException(
                    "PrintCapabilities must be restored for appropriate SerializableObject, " +
                    "or which had been generated for DeviceInfo.");
            }

            DriverPrintService service = new DriverPrintService(
                new BRADKCommon.DeviceInfo(pso.DevicePersistentInfo));
            // The converter is restored from the capabilities plus the ExtraData string, which was
            // built from the queue's default print ticket when the capabilities were first read.
            service._converter = DriverPrintParametersConverter.RestoreConverter(
                capabilities, pso.ExtraData);
            return service;
        }

        /// <summary>
        /// Checks that the device is reachable and reads its device spec. It then chooses the
        /// best-scoring driver queue and builds capabilities from that queue's driver. The finally
        /// block adjusts the quality list and supply type and assigns the out parameter on every
        /// path.
        /// </summary>
        public override PrintServiceResult GetPrintCapabilities(out PrintCapabilities capabilities)
        {
            PrintCapabilities c = null;
            BrDeviceSpec spec = null;

            try
            {
                // [- device connection validation -]
                DeviceConnectionChecker.DeviceValidationStatus status =
                    DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure;
                // Every interface other than USB goes through the network check; the node name
                // found there is used to read the spec.
                if (_deviceInfo.ConnectionInfo.Interface == BRADKCommon.ConnectionType.Usb)
                {
                    string serial;
                    status = DeviceConnectionChecker.IsUsbDeviceConnected(_deviceInfo, out serial);
                    if (status == DeviceConnectionChecker.DeviceValidationStatus.Validated)
                    {
                        // The spec is read only after validation succeeds; otherwise it stays null
                        // and the finally block falls back to defaults.
                        ADKCorePrintUtils.GetUSBPrinterSpec(_deviceInfo, out spec);
                    }
                }
                else
                {
                    string nodeName;
                    status = DeviceConnectionChecker.IsNetworkDeviceConnected(_deviceInfo, out nodeName);
                    if (status == DeviceConnectionChecker.DeviceValidationStatus.Validated)
                    {
                        ADKCorePrintUtils.GetNetworkPrinterSpec(nodeName, _deviceInfo.Category, _deviceInfo.ModelName, out spec);
                    }
                }
                // Only DeviceNotFound and UnexpectedFailure stop here; any other status continues
                // to queue selection, even without a spec.
                if (status == DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound)
                {
                    return new PrintServiceResult()
                    {
                        State = PrintState.ErrorDeviceIsNotFound,
                        ErrorLocation = new StackTrace(),
                        Detail = "Connection to pointed device has not been found. Please check if device is connected, or power supply is made."
                    };
                }
                else if (status == DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure)
                {
                    return new PrintServiceResult()
                    {
                        State = PrintState.ErrorSystemInterfaceAccessFailure,
                        ErrorLocation = new StackTrace(),
                        Detail = "System interface for connection to pointed device could not been accessed properly. Please check if system interface works normally."
                    };
                }

                /* Current ADK was design with premise that 1 print queue exists for 1 device connection (= model name). */
                ADKPrintQueue queue = null;
                // If the device does not list the Print function, queue stays null and the method
                // reports that the driver is not installed.
                if (_deviceInfo.SupportedFunctions.Contains(BRADKCommon.SupportFunction.Print))
                {
                    List<ADKPrintQueue> candidates = GetPrintQueueCandidates(_deviceInfo);
                    if (candidates.Count > 0)
                    {
                        PrintQueueScorer scorer = new PrintQueueScorer(_deviceInfo);
                        // The comparator returns bPoint - aPoint, so the list ends up in
                        // descending score order and index 0 holds the highest score. List.Sort is
                        // not stable, so among equal scores which queue wins is not fixed.
                        candidates.Sort((a, b) =>
                        {
                            int aPoint = scorer.ScorePoints(a);
                            int bPoint = scorer.ScorePoints(b);
                            return bPoint - aPoint;
                        });
                        queue = candidates[0];
                    }
                }
                if (queue == null)
                {
                    return new PrintServiceResult()
                    {
                        State = PrintState.ErrorConnectionFailure,
                        ErrorLocation = new StackTrace(),
                        Detail = "Driver is not installed."
                    };
                }

                DriverPrintParametersConverter converter = new DriverPrintParametersConverter(queue);
                // A null result means the driver could not provide its settings; in that case no
                // converter is stored.
                PrintCapabilities pc = converter.GetPrintCapabilities();
                if (pc == null)
                {
                    return new PrintServiceResult()
                    {
                        State = PrintState.ErrorConnectionFailure,
                        ErrorLocation = new StackTrace(),
                        Detail = "API couldn't get device information."
                    };
                }
                // The serialized object carries the device info and the converter's extra data
                // built from the queue's default ticket; RestoreServiceImple needs both to be
                // non-empty.
                pc.SerializedData = new PrintSerializableObject(_deviceInfo, pc, converter.CreateExtraData(queue.DefaultPrintTicket));
                pc.QueueName = queue.FullName;
                pc.PortName = queue.QueuePort?.Name;
                pc.DriverName = queue.QueueDriver?.Name;

                c = pc;
                // The converter is kept only on full success, so a failed call leaves any
                // converter from an earlier call in place.
                _converter = converter;

                return new PrintServiceResult() { State = PrintState.Success };
            }
            catch (Exception e)
            {
                // Any exception, including one from queue enumeration or the converter, becomes
                // ErrorOthers with the exception's stack; capabilities stays null.
                return new PrintServiceResult()
                {
                    State = PrintState.ErrorOthers,
                    ErrorLocation = new StackTrace(e),
                    Detail = e.Message
                };
            }
            finally
            {
                // This finally block runs after every return above, error returns included, so c
                // may be null here. Every use of c below is guarded for that reason.
                try
                {
                    // For USB devices whose spec lacks BRJPC data, the method tries to read it
                    // over the HTTP-to-USB bridge. When no spec was read at all, the assignment
                    // throws, the catch swallows it, and the BRJPC data stays absent.
                    if (spec?.PrinterSpec?.BRJPCSpec == null 
                        && _deviceInfo.ConnectionInfo.Interface == BRADKCommon.ConnectionType.Usb)
                    {
                        spec.PrinterSpec.BRJPCSpec = GetBrJPCSpecViaHttpOverUSB(_deviceInfo);
                    }
                }
                catch
                {
                     if (spec != null && spec.PrinterSpec != null)
                        spec.PrinterSpec.BRJPCSpec = null;
                }

                // If the device reports a Draft quality level, Draft is swapped for Eco in the
                // list offered to the caller. The print and imaging methods later turn Eco back
                // into Draft before passing the ticket on.
                if (spec?.PrinterSpec?.BRJPCSpec != null)
                {
                    // Check if quality level 3, 4 are supported.
                    foreach (OID_PrintIPrintInfo.BRJPCInfo.QualityInfo qInfo in spec?.PrinterSpec?.BRJPCSpec?.ID1)
                    {
                        if (qInfo.Quality == OID_PrintIPrintInfo.BRJPCInfo.QualityType.Draft)
                        {
                            c?.PageOutputQualities.Remove(PrintPageOutputQuality.Draft);
                            c?.PageOutputQualities.Add(PrintPageOutputQuality.Eco);
                            break;
                        }
                    }
                }

                // Copies the device's supply type into the capabilities. A missing spec or an
                // unlisted value gives Unknown.
                if(c != null)
                {
                    switch (spec?.PrinterSpec?.SupplyType)
                    {
                        case FenveNiaerSupplyType.Unknown:
                            c.SupplyType = PrintSupplyType.Unknown;
                            break;
                        case FenveNiaerSupplyType.Cartridge:
                            c.SupplyType = PrintSupplyType.Cartridge;
                            break;
                        case FenveNiaerSupplyType.Simple_Cartridge:
                            c.SupplyType = PrintSupplyType.SimpleCartridge;
                            break;
                        case FenveNiaerSupplyType.Tank:
                            c.SupplyType = PrintSupplyType.Tank;
                            break;
                        default:
                            c.SupplyType = PrintSupplyType.Unknown;
                            break;
                    }
                }

                // Assigning here guarantees the out parameter is set on every path: the
                // capabilities on success and null on any failure.
                capabilities = c;
            }
        }

        /// <summary>
        /// Reads one MIB from a USB device through a local HTTP-to-USB bridge and parses the hex
        /// reply into BRJPC info. Bridge or device failures throw, and a non-OK HTTP status returns
        /// null.
        /// </summary>
        private OID_PrintIPrintInfo.BRJPCInfo GetBrJPCSpecViaHttpOverUSB (BRADKCommon.DeviceInfo deviceInfo)
        {
            /// Local Func to call API requires parsing for device class string like: 
            /// 4D:46:47:3a:50:43:4c:3b and so on...
            byte[] ConvertBytesFromHEXString(string hexString)
            {
                try
                {
                    // A "0x" anywhere in the string makes the first two characters be dropped.
                    // Bytes are then read from pairs at even indices, so "0x1A2B" gives 0x1A and
                    // 0x2B. An odd-length remainder or a non-hex pair throws, and the catch turns
                    // that into null.
                    string trimmedString = hexString.Contains("0x") ? hexString.Substring("0x".Length) : hexString;
                    return Enumerable.Range(0, trimmedString.Length)
                       .Where(s => s % 2 == 0)
                       .Select(t => Convert.ToByte(trimmedString.Substring(t, 2), 16))
                       .ToArray();
                }
                catch
                {
                    return null;
                }
            }
            
            // The bridge must answer before the device URL is requested; a failure is thrown as an
            // exception carrying the bridge's result code.
            BrMIB targetMib = new OID_PrintIPrintInfo().Mib;
            HttpToUsbBridgeClient.BridgeClientWrapper client = new HttpToUsbBridgeClient.BridgeClientWrapper("Brother");
            HttpToUsbBridgeClient.BridgeClient.ResultCode bridgeClientResult = client.CanConnectToBridge();
            if (bridgeClientResult != HttpToUsbBridgeClient.BridgeClient.ResultCode.Success)
            {
                throw new Exception($"client can't connect to bridge [{bridgeClientResult}]");
            }
            HttpToUsbBridgeClient.BridgeClient.ResultCode deviceConnectionCondition;
            // Vendor and product IDs are sent as four-digit lowercase hex; for example, 0x1A2B
            // becomes "1a2b". The serial argument is empty.
            string deviceUrl;
            (deviceConnectionCondition, deviceUrl) = client.GetDeviceUrl(
                deviceInfo.ConnectionInfo.VendorID.ToString("x04"),
                deviceInfo.ConnectionInfo.ProductID.ToString("x04"),
                "");
            if (deviceConnectionCondition != HttpToUsbBridgeClient.BridgeClient.ResultCode.Success)
            {
                throw new Exception($"bridge can connect to device [{deviceConnectionCondition}]");
            }

            var MibArray = new List<BrMIB>() { targetMib };
            var getMibResultTask = MibViaHttpClient.GetMibsAsync(
                        deviceUrl.Replace(@"http://", ""), MibArray, ',');
            // .Result blocks the calling thread until the HTTP request finishes; an exception from
            // the task surfaces wrapped in an AggregateException.
            var (results, httpStatus) = getMibResultTask.Result;
            if (httpStatus == System.Net.HttpStatusCode.OK)
            {
                // Only the first result's value is parsed; if the hex conversion returns null,
                // that null is passed to Parse.
                return OID_PrintIPrintInfo.BRJPCInfo.Parse(
                            ConvertBytesFromHEXString(results.First().Item2));
            }
            return null;
        }

        /// <summary>
        /// Computes the paper size in millimetres and the printable pixel area at the ticket's
        /// input resolution. It uses the converter's media sizes, so GetPrintCapabilities must have
        /// succeeded first.
        /// </summary>
        public override PrintServiceResult GetImagingInfo(
            PrintTicket ticket, out BRADKCommon.ImagingInfo info)
        {
            if (ticket == null)
            {
                throw new ArgumentNullException("Argument must not be null");
            }

            // The caller's ticket is changed in place: Eco exists only in the quality list offered
            // to callers, and the driver side works with Draft.
            if (ticket.PageOutputQuality == PrintPageOutputQuality.Eco)
            {
                ticket.PageOutputQuality = PrintPageOutputQuality.Draft;
            }

            BRADKCommon.ImagingInfo imageInfo = null;

            try
            {
                // Value TL<-inch->BR
                // |       |
                // | +s  +b|
                // | <-d-> |
                // |-s  -b |
                // |       |
                // BL--    -TR
                // s = Offset in driver, b = Offset in border and d = Print area

                // Validate media size support
                if (_converter.GetCustomXPSMediaSize(ticket.PagePaper.SizeType, ticket.PagePaper.Borderless) == null)
                {
                    throw new NotSupportedException("This media size is not supported.");
                }

                DriverMediaSize mediaSize = _converter.GetMediaSize(ticket.PagePaper.SizeType, ticket.PagePaper.Borderless);
                // Should always retry to specify not-border'ed.
                DriverMediaSize borderlessMediaSize = _converter.GetMediaSize(ticket.PagePaper.SizeType, false);
                // Both the size that matches the ticket's borderless setting and the size with
                // borders must exist. The first gives the printable area, and the second gives the
                // physical paper size.
                if (mediaSize == null || borderlessMediaSize == null)
                {
                    throw new NotSupportedException("This media size is not supported.");
                }

                // Calculate Milimeter unit paper size
                BRADKCommon.RectSize milimiterSize = new BRADKCommon.RectSize();
                // Example: a paper size of 8.5 by 11 gives 215.9 by 279.4, stored as 215 by 279
                // because the cast to int truncates.
                milimiterSize.Unit = BRADKCommon.MeasurementUnit.Milimeter;
                // Paper size in inches is multiplied by 25.4 to give the millimetre figure stored in
                // RectSize.
                milimiterSize.Width = (int)(borderlessMediaSize.PaperSize.Width * XPSCommon.MM_PER_INCH); //[milimeter]
                milimiterSize.Height = (int)(borderlessMediaSize.PaperSize.Height * XPSCommon.MM_PER_INCH); //[milimeter]

                // Calculate pixel unit paper area
                BRADKCommon.Resolution pixelRes = ticket.PageInputResolution;
                BRADKCommon.ImagingInfo.PixelArea area = new BRADKCommon.ImagingInfo.PixelArea();
                // The offset is removed from both edges before scaling by DPI. Example: width 8.5
                // with an offset of 0.25 at 300 dpi gives (8.5 - 0.5) * 300 = 2400 pixels, and
                // height 11 gives 3150.
                area.Width = (int)((mediaSize.PaperSize.Width - 2 * mediaSize.Offset.X) * pixelRes.XDpi);
                area.Height = (int)((mediaSize.PaperSize.Height - 2 * mediaSize.Offset.Y) * pixelRes.YDpi);

                imageInfo = new BRADKCommon.ImagingInfo(milimiterSize, pixelRes, area);

                return new PrintServiceResult() { State = PrintState.Success };

            }
            catch(Exception e)  /* Internal warnings or errors */
            {
                // Every failure, including an unsupported size and a null _converter, is reported
                // as ErrorInvalidParam; info is then null.
                return new PrintServiceResult()
                {
                    State = PrintState.ErrorInvalidParam,
                    Detail = e.Message,
                    ErrorLocation = new StackTrace(e)
                };
            }
            finally
            {
                // The out parameter is assigned here so it is set on every path; it stays null
                // unless the calculation completed.
                info = imageInfo;
            }
        }

        // Preview must be generated at same position as printing.
        // About Preview width and height
        // Preview width and height is specified with RectSize as internal struct.
        // Since preivew height and width is decided why of them having larger value
        //       , not both of their value (= area size), 
        // this api will receive 'maximum' value for width and height of css area as out bound,
        // the value should be set to RectSize.PixelWidth, RectSize.PixelHeight for preview itmage and 
        // return as out parametar
        /// <param name="previewWidthMax">Maxinum preview width regardless of paper orientation(horizontal/vertical).</param>
        /// <param name="previewHeightMax">Maximum preview height regardless of paper orientation(horizontal/vertical).</param>
        public override async Task StartCreatePrintPreview(
            PrintJob job, int previewWidthMax, int previewHeightMax, PrintPreviewCallback callback)
        {
            // Because the method is async, these checks throw into the returned task instead of at
            // the call site. The converter check comes first because every later step needs it.
            if (_converter == null)
                throw new InvalidOperationException("This api might not be supported for your device.");

            // Pre-condition check
            if (job == null || callback == null)
                throw new ArgumentNullException("Argument must not be null.");
            if (previewWidthMax <= 0 || previewHeightMax <= 0)
                throw new ArgumentException("Preview max must be positive.");
            if (job.CacheDir == null || !job.CacheDir.Exists)
                throw new ArgumentException("Valid argument directory for cache must be passed.");
            if (job.DefaultTicket == null || job.Documents == null || job.Documents.Count < 1)
                throw new ArgumentException("Valid argument member must be set.");
            // This rejection comes before the try, so the finally that clears the flag cannot
            // release a flag this call never took.
            if (!MarkTask(ExecutionTask.CreatePreview, true))
                throw new InvalidOperationException(
                    "This api could not be called again during previous call processing.");
            
            // Only the job's default ticket is converted here; per-document tickets keep Eco.
            if (job.DefaultTicket.PageOutputQuality == PrintPageOutputQuality.Eco)
            {
                job.DefaultTicket.PageOutputQuality = PrintPageOutputQuality.Draft;
            }

            try
            {
                // Resets a cancel left over from an earlier Abort. An Abort that arrives before
                // this line is therefore lost.
                _cancelPreview = false;

                // WPF canvases must be created on an STA thread, so the rendering runs on a
                // dedicated thread rather than the caller's. ConfigureAwait(false) lets the rest
                // of the method continue on any thread.
                PrintServiceResult result =
                    await StartSTATask<PrintServiceResult>(() =>
                    {
                        // This is the dispatcher of the new STA thread. ClearUIElement uses it to
                        // flush work, and the finally shuts it down.
                        Dispatcher cpDispatcher = Dispatcher.CurrentDispatcher;
                        try
                        {
                            // Validation of parameter: Validation of paper size and input tray type is required
                            string detail = "";
                            // Checks the job parameters, the default ticket and every per-document
                            // ticket before any image is rendered.
                            if (!ValidatePrintTicket(job, ref detail))
                            {
                                return new PrintServiceResult()
                                {
                                    State = PrintState.ErrorInvalidParam,
                                    Detail = detail,
                                    ErrorLocation = new StackTrace()
                                };
                            }

                            // Calc total pages
                            int totalPages = CountPrintPages(job);

                            // Previewing
                            callback.PrintTotalPagesCallback(
                                new PrintServiceResult() { State = PrintState.InProcessing },
                                totalPages);
                            // Preview indices are 1-based and keep counting across documents,
                            // matching the total reported through PrintTotalPagesCallback.
                            int pageIndex = 1;
                            PrintTicket defaultTicket = job.DefaultTicket;
                            foreach (PrintDocument doc in job.Documents)
                            {
                                PrintTicket ticket = doc.Ticket != null ? doc.Ticket : defaultTicket;
                                // The size with borders is used only to size the preview, so
                                // borderless and bordered tickets get the same DPI.
                                DriverMediaSize mediaSize = _converter.GetMediaSize(ticket.PagePaper.SizeType, false);
                                if (mediaSize == null)
                                {
                                    return new PrintServiceResult()
                                    {
                                        State = PrintState.ErrorConnectionFailure,
                                        Detail = "Driver information could not be retained.",
                                        ErrorLocation = new StackTrace()
                                    };
                                }
                                Size size_WithoutBorderParam = mediaSize.PaperSize;
                                ImageUtilWPF.PageOrientation printOrient = ConvertPageOrientation(ticket.PageOrientation);

                                double dpiValue = 0;

                                // The paper is fitted into the box by its limiting edge. Example:
                                // a 400x800 box with 8.5x11 paper gives 2.0 > 1.29, so width
                                // limits and dpi = 400 / (8.5 + previewBorderlessMargin), about
                                // 45. A 800x400 box gives 0.5, so height limits.
                                if ((double)previewHeightMax / ((double)previewWidthMax) >
                                    ((double)size_WithoutBorderParam.Height / (double)size_WithoutBorderParam.Width))
                                {
                                    
                                    // width edge in preview image is longer(= postrait page)
                                    // width limit is equal to MaxWith
                                    dpiValue = previewWidthMax / (size_WithoutBorderParam.Width + previewBorderlessMargin);
                                }
                                else
                                {
                                    // height edge in preview image  is longer (= landscape page)
                                    // width limit is derived from MaxHeight and
                                    // scaling calculated by longer height edge
                                    dpiValue = previewHeightMax / (size_WithoutBorderParam.Height + previewBorderlessMargin);
                                }

                                int docIdx = 0;
                                // Images are consumed Layout at a time per preview sheet. With
                                // five images and a Layout value of 2, the groups are [0,1], [2,3]
                                // and [4], giving three sheets, the same count CountPrintPages
                                // returns.
                                int pagesInDoc = doc.Document.Count;
                                while (docIdx < pagesInDoc && !_cancelPreview)
                                {
                                    // Create page images
                                    int numPages = (int)ticket.Layout;
                                    List<FileInfo> pics = new List<FileInfo>();
                                    for (int i = 0; i < numPages && docIdx < pagesInDoc; ++docIdx, ++i)
                                    {
                                        pics.Add(doc.Document[docIdx]);
                                    }

                                    // rotation is applied here considering driver orientation.
                                    int rotate = 0;
                                    // Preview mode with the same DPI on both axes. rotate receives
                                    // the angle at which the page's top side lies, and printOrient
                                    // may be updated by the image helper for the following sheets.
                                    Canvas page = CreatePageImage(pics, ticket, dpiValue, dpiValue, true, out rotate, ref printOrient);
                                    if (page == null)
                                    {
                                        return new PrintServiceResult()
                                        {
                                            State = PrintState.ErrorConnectionFailure,
                                            Detail = "Driver information could not be retained.",
                                            ErrorLocation = new StackTrace()
                                        };
                                    }

                                    // Gray scale preview
                                    if (ticket.Color == PrintColor.Default || ticket.Color == PrintColor.Grayscale)
                                    {
                                        // Default colour is also previewed in grey. The colour
                                        // canvas is cleared once the grey copy exists so its
                                        // images are released.
                                        Canvas orgImg = page;
                                        page = ImageUtilWPF.CreateGrayCanvas(page);
                                        ClearUIElement(orgImg, cpDispatcher);
                                    }

                                    // Measure parameter
                                    int actualWidth = (int)page.Width;
                                    // The canvas size after rendering, in preview pixels, is
                                    // reported so the caller can lay out the PNG.
                                    int actualHeight = (int)page.Height;

                                    // Save image file
                                    FileInfo previewFile = new FileInfo(job.CacheDir.FullName + @"\" + Path.GetRandomFileName() + ".png");
                                    // A random file name in the cache directory keeps previews
                                    // from colliding. The canvas is cleared right after saving so
                                    // it no longer holds the source images.
                                    page.ToImage(previewFile);
                                    ClearUIElement(page, cpDispatcher);

                                    // Create preview info
                                    PrintPreviewImage img = new PrintPreviewImage();
                                    img.PageIndex = pageIndex;
                                    img.PreviewFileType = BRADKCommon.FileType.Image;
                                    img.SourceImages = pics;
                                    img.PreviewImage = previewFile;
                                    img.WidthPixel = actualWidth;
                                    img.HeightPixel = actualHeight;
                                    img.TopSideAngle = (BRADKCommon.RotateDegree)rotate;
                                    
                                    // The last sheet is reported as Success and every earlier one
                                    // as InProcessing; for example, with three sheets the states
                                    // are InProcessing, InProcessing, Success.
                                    callback.PrintPreviewCallback(
                                        new PrintServiceResult() 
                                        { 
                                            State = pageIndex < totalPages ? PrintState.InProcessing : PrintState.Success
                                        }, 
                                        img);
                                    
                                    ++pageIndex;
                                }

                                // A cancel stops both the sheet loop and the document loop; sheets
                                // already reported stay on disk.
                                if (_cancelPreview)
                                {
                                    return new PrintServiceResult()
                                    {
                                        State = PrintState.ErrorCancel,
                                        Detail = "Service is aborted.",
                                        ErrorLocation = new StackTrace()
                                    };
                                }
                            }

                            return new PrintServiceResult();
                        }
                        catch (ImageUtilWPF.ImageProcessingException e)
                        {
                            // Image-processing failures report the inner exception's message when
                            // there is one, since it carries the underlying cause.
                            string detail = e.InnerException != null ? e.InnerException.Message : e.Message;
                            return new PrintServiceResult()
                            {
                                State = PrintState.ErrorImageProcessingFailed,
                                Detail = detail,
                                ErrorLocation = new StackTrace(e)
                            };
                        }
                        catch (Exception e)
                        {
                            return new PrintServiceResult()
                            {
                                State = PrintState.ErrorOthers,
                                Detail = e.Message,
                                ErrorLocation = new StackTrace(e)
                            };
                        }
                        finally
                        {
                            if (cpDispatcher != null)
                            {
                                // Shutting the thread's dispatcher down in every case releases its
                                // resources when the dedicated thread ends.
                                cpDispatcher.InvokeShutdown();
                            }
                        }    
                    }).ConfigureAwait(false);

                // Validation, cancel and error results reach the caller through
                // PrintPreviewCallback with a null image, because the task itself completes
                // without an exception.
                if (result.State != PrintState.Success)
                {
                    callback.PrintPreviewCallback(result, null);
                }

                // ***** Hack script to lock preview image file *****
                // Prioarly PrintPreviewImage needs to have specific object to control
                // its lifetime because driver icon for device is consumes in-use-lock of images file.
                // Just a workaround.
                // *** Exclusive Lock object shoud be employed ***
                GC.Collect();
                Dispatcher.CurrentDispatcher.Invoke(
                    DispatcherPriority.SystemIdle, (DispatcherOperationCallback)delegate { return null; }, null);
            }
            finally
            {
                // Always clears the busy flag, so a failed or cancelled preview does not block the
                // next one.
                MarkTask(ExecutionTask.CreatePreview, false);
            }
        }

        /// <summary>
        /// Synchronous single-sheet variant of StartCreatePrintPreview. It uses the same DPI
        /// fitting and rendering steps, but runs on the caller's thread and returns the image
        /// through an out parameter.
        /// </summary>
        public override PrintServiceResult CreatePrintPreview(
            DirectoryInfo cacheDir, 
            List<FileInfo> pages, 
            PrintTicket ticket,
            int previewWidthMax,
            int previewHeightMax,
            out PrintPreviewImage image)
        {
            if (_converter == null)
                throw new InvalidOperationException("This api might not be supported for your device.");

            // Pre-condition check
            if (cacheDir == null || pages == null || ticket == null)
                throw new ArgumentNullException("Arguments must not be null.");
            if (!cacheDir.Exists)
                throw new ArgumentException("Valid argument directory for cache must be passed.");
            if (previewWidthMax <= 0 || previewHeightMax <= 0)
                throw new ArgumentException("Preview max must be positive.");
            if (ticket.PagePaper == null || ticket.PageScale == null)
                throw new ArgumentException("PrintTicket must have value.");
            // All passed images must fit on one sheet: at least one image and no more than the
            // ticket's Layout value.
            if (pages.Count < 1 || pages.Count > (int)ticket.Layout)
                throw new ArgumentException("Passed images are inconsistent with ticket.");
            // The canvases are built on the calling thread, which WPF requires to be STA.
            if (Thread.CurrentThread.GetApartmentState() != System.Threading.ApartmentState.STA)
                throw new InvalidOperationException("This method must be called in STA apartment state.");

            // Set before the try so every return path below leaves the out parameter null unless a
            // preview was saved.
            image = null;

            // Validation of parameter: Validation of paper size and input tray type is required
            try
            {
                string detail = "";
                if (!_converter.ValidatePrintTicket(ticket, ref detail))
                {
                    return new PrintServiceResult()
                    {
                        State = PrintState.ErrorInvalidParam,
                        Detail = detail,
                        ErrorLocation = new StackTrace()
                    };
                }

                // Same fitting rule as in StartCreatePrintPreview: the size with borders and
                // previewBorderlessMargin set one DPI for both axes.
                DriverMediaSize mediaSize = _converter.GetMediaSize(ticket.PagePaper.SizeType, false);
                if (mediaSize == null)
                {
                    return new PrintServiceResult()
                    {
                        State = PrintState.ErrorConnectionFailure,
                        Detail = "Driver information could not be retained.",
                        ErrorLocation = new StackTrace()
                    };
                }
                Size size_WithoutBorderParam = mediaSize.PaperSize;

                double dpiValue = 0;

                if ((double)previewHeightMax / ((double)previewWidthMax) >
                    ((double)size_WithoutBorderParam.Height / (double)size_WithoutBorderParam.Width))
                {

                    // width edge in preview image is longer(= postrait page)
                    // width limit is equal to MaxWith
                    dpiValue = previewWidthMax / (size_WithoutBorderParam.Width + previewBorderlessMargin);
                }
                else
                {
                    // height edge in preview image  is longer (= landscape page)
                    // width limit is derived from MaxHeight and
                    // scaling calculated by longer height edge
                    dpiValue = previewHeightMax / (size_WithoutBorderParam.Height + previewBorderlessMargin);
                }

                ImageUtilWPF.PageOrientation printOrient = ConvertPageOrientation(ticket.PageOrientation);

                // The caller's dispatcher is used to flush released canvases. It is not shut down
                // because it belongs to the caller's thread.
                Dispatcher cpDispatcher = Dispatcher.CurrentDispatcher;

                // Create page images
                int rotate = 0;
                Canvas page = CreatePageImage(pages, ticket, dpiValue, dpiValue, true, out rotate, ref printOrient);
                if (page == null)
                {
                    return new PrintServiceResult()
                    {
                        State = PrintState.ErrorConnectionFailure,
                        Detail = "Driver information could not be retained.",
                        ErrorLocation = new StackTrace()
                    };
                }

                // Gray scale preview
                if (ticket.Color == PrintColor.Default || ticket.Color == PrintColor.Grayscale)
                {
                    Canvas orgImg = page;
                    page = ImageUtilWPF.CreateGrayCanvas(page);
                    ClearUIElement(orgImg, cpDispatcher);
                }

                // Measure paper size
                int actualWidth = (int)page.Width;
                int actualHeight = (int)page.Height;

                // Save image file
                FileInfo previewFile = new FileInfo(cacheDir.FullName + @"\" + Path.GetRandomFileName() + ".png");
                page.ToImage(previewFile);
                ClearUIElement(page, cpDispatcher);

                // Create preview info
                image = new PrintPreviewImage();
                // There is no page numbering in this single-sheet call, so the index is always 0.
                image.PageIndex = 0;
                image.PreviewFileType = BRADKCommon.FileType.Image;
                image.SourceImages = pages;
                image.PreviewImage = previewFile;
                image.WidthPixel = actualWidth;
                image.HeightPixel = actualHeight;
                image.TopSideAngle = (BRADKCommon.RotateDegree)rotate;

                // Success is signalled by the result's default state.
                return new PrintServiceResult();
            }
            
            catch (ImageUtilWPF.ImageProcessingException e)
            {
                string detail = e.InnerException != null ? e.InnerException.Message : e.Message;
                return new PrintServiceResult() 
                {  
                    State = PrintState.ErrorImageProcessingFailed,
                    Detail = detail,  
                    ErrorLocation = new StackTrace(e)
                };
            }
            catch (Exception e)
            {
                return new PrintServiceResult()
                {
                    State = PrintState.ErrorOthers,
                    Detail = e.Message,
                    ErrorLocation = new StackTrace(e)
                };
            }
        }

        public override async Task StartPrint(PrintJob job, PrintResultCallback callback)
        {
            // The checks mirror StartCreatePrintPreview and throw into the returned task; the
            // converter must exist because it supplies the queue name and driver tickets.
            if (_converter == null)
                throw new InvalidOperationException("This api might not be supported for your device.");

            // Pre-condition check
            if (job == null || callback == null)
                throw new ArgumentNullException("Argument must not be null.");
            if (job.CacheDir == null || !job.CacheDir.Exists)
                throw new ArgumentException("Valid argument directory for cache must be passed.");
            if (job.DefaultTicket == null || job.Documents == null || job.Documents.Count < 1)
                throw new ArgumentException("Valid argument member must be set.");
            // Printing has its own busy flag, so a print may run while a preview is in progress,
            // but two prints may not.
            if (!MarkTask(ExecutionTask.Printing, true))
                throw new InvalidOperationException(
                    "This api could not be called again during previous call processing.");

            // Only the default ticket's Eco is mapped to Draft; per-document tickets pass through
            // unchanged.
            if (job.DefaultTicket.PageOutputQuality == PrintPageOutputQuality.Eco)
            {
                job.DefaultTicket.PageOutputQuality = PrintPageOutputQuality.Draft;
            }

            try
            {
                // Clears any cancel left from earlier runs before the STA thread starts.
                _cancelPrint = false;

                PrintServiceResult result =
                    await StartSTATask<PrintServiceResult>(() =>
                    {
                        Dispatcher cpDispatcher = Dispatcher.CurrentDispatcher;
                        // Kept outside the try so the finally can cancel a collator left open by
                        // an error or early return.
                        ADKSerializerWriterCollator collator = null;
                        try
                        {
                            // [- device connection validation -]
                            DeviceConnectionChecker.DeviceValidationStatus status =
                                DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure;
                            // Reachability is checked again because the device may have gone
                            // offline since capabilities were read. The node name and serial are
                            // not used here.
                            if (_deviceInfo.ConnectionInfo.Interface == BRADKCommon.ConnectionType.Usb)
                            {
                                string serial;
                                status = DeviceConnectionChecker.IsUsbDeviceConnected(_deviceInfo, out serial);
                            }
                            else
                            {
                                string nodeName;
                                status = DeviceConnectionChecker.IsNetworkDeviceConnected(_deviceInfo, out nodeName);
                            }
                            if (status == DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound)
                            {
                                return new PrintServiceResult()
                                {
                                    State = PrintState.ErrorDeviceIsNotFound,
                                    ErrorLocation = new StackTrace(),
                                    Detail = "Connection to pointed device has not been found. Please check if device is connected, or power supply is made."
                                };
                            }
                            else if (status == DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure)
                            {
                                return new PrintServiceResult()
                                {
                                    State = PrintState.ErrorSystemInterfaceAccessFailure,
                                    ErrorLocation = new StackTrace(),
                                    Detail = "System interface for connection to pointed device could not been accessed properly. Please check if system interface works normally."
                                };
                            }

                            // Check if driver is installed
                            ADKPrintServer pserver = ADKPrintServer.CreateServer();
                            // The queue is looked up by the name stored in the converter, not
                            // scored again, so a renamed or removed queue reports that the driver
                            // is not installed.
                            ADKPrintQueue queue = pserver.GetPrintQueue(_converter.PrintQueueName);
                            if (queue == null)
                            {
                                return new PrintServiceResult()
                                {
                                    State = PrintState.ErrorConnectionFailure,
                                    ErrorLocation = new StackTrace(),
                                    Detail = "Driver is not installed."
                                };
                            }

                            // Validation of parameter: Validation of paper size and input tray type is required
                            string detail = "";
                            if (!ValidatePrintTicket(job, ref detail))
                            {
                                return new PrintServiceResult()
                                {
                                    State = PrintState.ErrorInvalidParam,
                                    Detail = detail,
                                    ErrorLocation = new StackTrace()
                                };
                            }

                            // Total pages
                            int totalPages = CountPrintPages(job);
                            callback.PrintTotalPagesCallback(
                                new PrintServiceResult() { State = PrintState.InProcessing },
                                totalPages);

                            // Avoiding unexpectedly open print preview panel on which app- wanted settings is not specified well.
                            // It looks like a bug of printing library/driver, its opens a print preview panel for paper size and 
                            // printable area passed specified in driver configured in ADKPrintTicket even via specific value could be 
                            // passed in ADKXpsDocumentWriter level (with PrintTicket without driver's specified setting same those values
                            // those values are absent in ADKPrintTicket.ExtendedFeature).
                            // As a workaround, print dummy job to skip showing print preview.
                            if (IsWindows7OrBefore() && !queue.IsXpsDevice)
                            {
                                // Only on non-XPS drivers on Windows 7 or earlier; the dummy job
                                // is written and cancelled before the real writer is created.
                                CreateAndDeleteDummyJob(_converter, queue, job, cpDispatcher);
                            }

                            // Start write operation
                            double delta = (double)PROGRESS_END / totalPages;
                            // Example: four sheets give delta 25, so the writer's progress event
                            // for page 3 reports 75 percent.
                            callback.PrintResultCallback(new PrintServiceResult() { State = PrintState.InProcessing }, PROGRESS_START);
                            // The event handler must be attached before any write so that
                            // page-level progress is not missed.
                            ADKXpsDocumentWriter writer = queue.CreateXpsDocumentWriter();

                            writer.WritingProgressChanged += new WritingProgressChangedEventHandler(
                                (object s, WritingProgressChangedEventArgs e) =>
                                {
                                    // Only fixed-page progress is reported. The page number from
                                    // the writer is passed both as a page index and, multiplied by
                                    // delta, as a percentage.
                                    if (e.WritingLevel ==
                                        WritingProgressChangeLevel.FixedPageWritingProgress)
                                    {
                                        callback.PrintPageIndexCallback(
                                            new PrintServiceResult() { State = PrintState.InProcessingPageSent },
                                            e.Number
                                            );
                                        callback.PrintResultCallback(
                                            new PrintServiceResult() { State = PrintState.InProcessingPageSent },
                                            (int)(delta * e.Number)
                                            );
                                    }
                                }
                            );

                            // The queue's job description is set to the job name before the
                            // collator starts the job.
                            queue.CurrentJobSettings.Description = job.JobName;
                            int pageIndex = 1;
                            // The collator's job-level ticket is built from the default ticket;
                            // each sheet also gets its own ticket when it is written.
                            collator =
                                writer.CreateVisualsCollator(_converter.CreatePrintTicket(job.DefaultTicket, new DriverPrintJobParameters(job), queue));

                            foreach (PrintDocument doc in job.Documents)
                            {
                                PrintTicket ticket = doc.Ticket != null ? doc.Ticket : job.DefaultTicket;
                                int numPages = (int)ticket.Layout;
                                ImageUtilWPF.PageOrientation printOrient = ConvertPageOrientation(ticket.PageOrientation);

                                int docIdx = 0;
                                int pagesInDoc = doc.Document.Count;

                                List<List<FileInfo>> allPagesInDoc = new List<List<FileInfo>>();
                                // Groups are built first so the whole list can be reversed below.
                                // Grouping uses this document's ticket Layout, as in
                                // CountPrintPages.
                                while (docIdx < pagesInDoc)
                                {
                                    List<FileInfo> pics = new List<FileInfo>();
                                    for (int i = 0; i < numPages && docIdx < pagesInDoc; ++docIdx, ++i)
                                    {
                                        pics.Add(doc.Document[docIdx]);
                                    }
                                    allPagesInDoc.Add(pics);
                                }

                                // Host machines with FenveNia 2.5 (not XPS supported) might forget last of odd number pages of reverse page order case (Bug 120512).
                                // So reverse all pages (easier for reader to swap page aligment to even number).
                                // This applies when Duplex is not specified. Duplex will be configured by driver settings.
                                if (queue.DefaultPrintTicket.PageOrder == PageOrder.Reverse && job.PrintDuplex == BRADKCommon.Duplex.OFF)
                                {
                                    // Whole sheets are reversed, not images within a sheet.
                                    // Example: images 1 to 5 with Layout 2 become [5], [3,4],
                                    // [1,2].
                                    allPagesInDoc.Reverse();
                                }

                                foreach (List<FileInfo> pics in allPagesInDoc)
                                {
                                    //Create page images
                                    int rotate = 0;
                                    // Renders at 96 DPI in print mode, so canvas units are XPS
                                    // units and borderless sheets use the print offsets.
                                    Canvas page = CreatePageImage(pics, ticket, XPS_SIZE_UNIT, XPS_SIZE_UNIT, false, out rotate, ref printOrient);
                                    if (page == null)
                                    {
                                        return new PrintServiceResult()
                                        {
                                            State = PrintState.ErrorConnectionFailure,
                                            Detail = "Driver information could not be retained.",
                                            ErrorLocation = new StackTrace()
                                        };
                                    }

                                    // Rotate the page by 180 degrees around its center
                                    if (rotate > 90)
                                    {
                                        // Angles above 90, such as the 180 that CreatePageImage
                                        // adds for reversed orientations, wrap the page in a
                                        // same-size white canvas turned 180 degrees about its
                                        // centre.
                                        Canvas rotPage = new Canvas() {
                                            Width = page.Width,
                                            Height = page.Height,
                                            Background = new SolidColorBrush(System.Windows.Media.Colors.White),
                                            Children = { page }
                                        };
                                        Matrix matrix = new Matrix();
                                        matrix.RotateAt(180.0, page.Width / 2, page.Height / 2);
                                        rotPage.RenderTransform = new MatrixTransform(matrix);
                                        page = rotPage;
                                    }

                                    // Printing
                                    DriverMediaSize mediaSize = _converter.GetMediaSize(ticket.PagePaper.SizeType, ticket.PagePaper.Borderless);
                                    if (mediaSize == null)
                                    {
                                        return new PrintServiceResult()
                                        {
                                            State = PrintState.ErrorConnectionFailure,
                                            Detail = "Driver information could not be retained.",
                                            ErrorLocation = new StackTrace()
                                        };
                                    }
                                    // The fixed page gets the driver's size in XPS units for this
                                    // ticket's borderless setting, so the canvas lands on the page
                                    // the driver expects.
                                    Size size_XPSUnit = new Size(mediaSize.XPSUnitWidth, mediaSize.XPSUnitHeight);
                                    FixedPage page_ByXPSUnit = new FixedPage();
                                    page_ByXPSUnit.Width = size_XPSUnit.Width;
                                    page_ByXPSUnit.Height = size_XPSUnit.Height;
                                    page_ByXPSUnit.Children.Add(page);
                                    // Measure and Arrange lay out the fixed page before writing;
                                    // without them the children may serialize with no size.
                                    page_ByXPSUnit.Measure(size_XPSUnit);
                                    page_ByXPSUnit.Arrange(new Rect(new Point(), size_XPSUnit));
                                    var cnvsVisual = new ContainerVisual();
                                    cnvsVisual.Children.Add(page_ByXPSUnit);

                                    // pageIndex counts sheets from 1 across all documents and is
                                    // reported after conversion, before the write.
                                    callback.PrintPageIndexCallback(new PrintServiceResult() { State = PrintState.InProcessingImageConverted }, pageIndex++);
                                    // Each sheet carries a ticket built from its own document's
                                    // ticket, so documents may differ in paper, colour or
                                    // orientation.
                                    collator.Write(
                                        cnvsVisual,
                                        _converter.CreatePrintTicket(ticket, new DriverPrintJobParameters(job), queue));

                                    // ***** Hack script to lock print page object *****
                                    // Printing API seems consumes in-use-lock for resources such as images loaded in 
                                    // command object when passed.
                                    ClearFixedPage(page_ByXPSUnit, cpDispatcher);

                                    // remove fixed page implicitly to avoid loss asolutely
                                    cnvsVisual.Children.Clear();

                                    // Checked after each written sheet. Cancelling the collator
                                    // and clearing the variable keeps the finally from cancelling
                                    // it again.
                                    if (_cancelPrint)
                                    {
                                        collator.Cancel();
                                        collator = null;
                                        return new PrintServiceResult() { State=PrintState.ErrorCancel };
                                    }
                                }
                            }

                            // Ends the batch so the job is completed; clearing the variable keeps
                            // the finally from cancelling a finished job.
                            collator.EndBatchWrite();
                            collator = null;

                            return new PrintServiceResult();
                        }

                        catch (ImageUtilWPF.ImageProcessingException e)
                        {
                            string detail = e.InnerException != null ? e.InnerException.Message : e.Message;
                            return new PrintServiceResult()
                            {
                                State = PrintState.ErrorImageProcessingFailed,
                                Detail = detail,
                                ErrorLocation = new StackTrace(e)
                            };
                        }
                        catch (Exception e)
                        {
                            return new PrintServiceResult()
                            {
                                State = PrintState.ErrorOthers,
                                Detail = e.Message,
                                ErrorLocation = new StackTrace(e)
                            };
                        }
                        finally
                        {
                            // Reached only when an error or early return left the collator open;
                            // exceptions from Cancel are ignored so the dispatcher is still shut
                            // down.
                            try { collator?.Cancel(); } catch { }
                            if (cpDispatcher != null)
                            {
                                cpDispatcher.InvokeShutdown();
                            }
                        }
                    }).ConfigureAwait(false);

                // The final result is always reported with 100 percent, whether it is success,
                // cancel or error.
                callback.PrintResultCallback(result, PROGRESS_END);

                // ***** Hack script to lock preview image file *****
                // Prioarly ADKPrintQueue needs to have specific object to control
                // its lifetime because driver icon for device is consumes in-use-lock of store image file.
                // *** Exclusive Lock object shoud be employed ***
                GC.Collect();
                Dispatcher.CurrentDispatcher.Invoke(
                    DispatcherPriority.SystemIdle, (DispatcherOperationCallback)delegate { return null; }, null);
            }
            finally
            {
                // Releases the print flag on every path so the next print can start.
                MarkTask(ExecutionTask.Printing, false);
            }
        }

        /// <summary>
        /// Only raises both cancel flags; force is not used, and running work stops at its next
        /// check between sheets.
        /// </summary>
        public override void Abort(bool force = false)
        {
            _cancelPrint = true;
            _cancelPreview = true;
        }

        /// <summary>
        /// Runs func on a new STA thread and exposes its return value or exception through the
        /// task. This lets async callers await work that WPF requires to run in STA.
        /// </summary>
        public static Task<T> StartSTATask<T>(Func<T> func)
        {
            var tcs = new TaskCompletionSource<T>();
            Thread thread = new Thread(() =>
            {
                try
                {
                    tcs.SetResult(func());
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });
            // The apartment state must be set before Start; it cannot be changed once the thread
            // runs.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return tcs.Task;
        }

        /// <summary>
        /// Under the lock, a start request returns true only if that task was idle and marks it
        /// busy. A second start returns false, and an end request clears the flag and returns
        /// false.
        /// </summary>
        private bool MarkTask(ExecutionTask task, bool taskStart)
        {
            lock (_lockObj)
            {
                switch (task)
                {
                    case ExecutionTask.CreatePreview:
                        {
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
                        }
                        break;
                    case ExecutionTask.Printing:
                        {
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
                        }
                        break;
                }

                return false;
            }
        }

        /// <summary>
        /// Detaches the element tree so held images can be freed. With a dispatcher, it then forces
        /// a collection and waits for the dispatcher to run its pending work at idle priority.
        /// </summary>
        private static void ClearUIElement(UIElement elm, Dispatcher dispatcher)
        {
            ClearRecursiveChildren(elm);
            if (dispatcher != null)
            {
                GC.Collect();
                // Invoking an empty delegate at SystemIdle blocks until all higher-priority work
                // queued on that dispatcher has run.
                dispatcher.Invoke(
                    DispatcherPriority.SystemIdle, (DispatcherOperationCallback)delegate { return null; }, null);
            }
        }

        /// <summary>
        /// Only Panel descendants are walked, depth first, and children are cleared after their own
        /// subtrees. Non-panel elements and null are left as they are.
        /// </summary>
        private static void ClearRecursiveChildren(UIElement elm)
        {
            if (elm is Panel)
            {
                Panel panel = elm as Panel;
                foreach (UIElement child in panel.Children)
                    ClearRecursiveChildren(child);
                panel.Children.Clear();
            }
        }

        /// <summary>
        /// Ranks candidate queues by bit flags so that the best matches come first after the sort
        /// in GetPrintCapabilities.
        /// </summary>
        private class PrintQueueScorer
        {
            public enum ScoredItem
            {
                ModelNameInDriverName = 0,
                XMLInDriverName,
                PortIsWSD,
                NoFaxInDriverName
            }

            private BRADKCommon.DeviceInfo _deviceInfo;
            private Dictionary<ScoredItem, int> _scoreTable;

            public PrintQueueScorer(BRADKCommon.DeviceInfo devInfo)
            {
                _deviceInfo = devInfo;
                _scoreTable = InitializeScoreTable();
            }

            private static Dictionary<ScoredItem, int> InitializeScoreTable()
            {
                // Score point is specified to avoid wrong print queue selection.
                // For instance:
                // Device's model name : MFC-XXXX
                // Factory suggestion :
                //    - MFC-XXXX
                //    - MFC-XXXX XML
                //    - Fax
                //    - BRAXMLPrinter
                // This implementation is for avoidance from returning driver named Fax.
                // Because queue might return another driver rather than device's driver,
                // NoFaxInDriverName must be given score which bigger than other itmes.
                Dictionary<ScoredItem, int> scoreTable = new Dictionary<ScoredItem, int>();
                ScoredItem[] validEnums = (ScoredItem[])Enum.GetValues(typeof(ScoredItem));
                int itemNum = validEnums.Length;
                foreach (ScoredItem item in validEnums)
                {
                    int index = (int)item;
                    // With four values, itemNum is 4 and the shift count is 4 - index - 1 because
                    // subtraction binds tighter than <<. ModelNameInDriverName therefore gets 8,
                    // XMLInDriverName 4, PortIsWSD 2 and NoFaxInDriverName 1.
                    int score = 1 << itemNum - index - 1;
                    scoreTable.Add(item, score);
                }

                return scoreTable;
            }

            /// <summary>
            /// Returns 0 for an item missing from the table; every enum value is added at
            /// construction, so that does not happen with the current values.
            /// </summary>
            private int GetScoredValue(ScoredItem item)
            {
                int value = 0;
                if (_scoreTable.ContainsKey(item))
                {
                    value = _scoreTable[item];
                }
                return value;
            }

            /// <summary>
            /// Because the values are distinct bits, OR adds them. Example: model name plus XML on
            /// a non-WSD port with a non-fax driver scores 8|4|1 = 13, beating model name plus WSD
            /// port plus non-fax at 11.
            /// </summary>
            public int ScorePoints(ADKPrintQueue queue)
            {
                int score = 0;
                ADKPrintDriver driver = queue.QueueDriver;
                
                // A plain substring test, so a driver named for a longer model that contains this
                // model name also matches.
                if (driver.Name.Contains(_deviceInfo.ModelName))
                {
                    score |= GetScoredValue(ScoredItem.ModelNameInDriverName);
                }
                if (driver.Name.Contains("XML"))
                {
                    score |= GetScoredValue(ScoredItem.XMLInDriverName);
                }
                if (queue.QueuePort.Name.Contains("WSD"))
                {
                    score |= GetScoredValue(ScoredItem.PortIsWSD);
                }
                if (!IsPCFaxDriver(driver))
                {
                    score |= GetScoredValue(ScoredItem.NoFaxInDriverName);
                }

                return score;
            }
        }

        #region MyRegion
        /// <summary>
        /// Wraps port lookups behind an interface so that the internal static _instance can
        /// substitute another implementation.
        /// </summary>
        internal class PrinterDriverPortManagerWrapper
        {
            public interface IPrinterDriverPortManager
            {
                PrinterDriverPortManager.PortInfo GetMatchedNetworkPortInfo(string portName);
                string GetUSBPortName(int vendorID, int productID, string serial);
            }

            private IPrinterDriverPortManager _portManager;
            
            /// <summary>
            /// When set, GetWrapper returns it; otherwise every call builds a new wrapper around a
            /// new PrinterDriverPortManager.
            /// </summary>
            static internal PrinterDriverPortManagerWrapper _instance;

            public PrinterDriverPortManager.PortInfo GetMatchedNetworkPortInfo(string portName)
            {
                return _portManager.GetMatchedNetworkPortInfo(portName);
            }

            public string GetUSBPortName(int vendorID, int productID, string serial)
            {
                return _portManager.GetUSBPortName(vendorID, productID, serial);
            }
            
            protected PrinterDriverPortManagerWrapper(IPrinterDriverPortManager portManager)
            {
                _portManager = portManager;
            }

            public static PrinterDriverPortManagerWrapper GetWrapper()
            {
                if (_instance != null)
                    return _instance;

                return new PrinterDriverPortManagerWrapper(
                    new PrinterDriverPortManagerInternal());
            }

            /// <summary>
            /// Default implementation that forwards both calls to a PrinterDriverPortManager.
            /// </summary>
            private class PrinterDriverPortManagerInternal : IPrinterDriverPortManager
            {
                private PrinterDriverPortManager _portManager = new PrinterDriverPortManager();

                public string GetUSBPortName(int vendorID, int productID, string serial)
                {
                    return _portManager.GetUSBPortName(vendorID, productID, serial);
                }

                public PrinterDriverPortManager.PortInfo GetMatchedNetworkPortInfo(string portName)
                {
                    return _portManager.GetMatchedNetworkPortInfo(portName);
                }
            }
        }
        #endregion

        /// <summary>
        /// Get possible print queue list which is driver seem belonging to pariculer device (= factory driver).
        /// The returned list element will be filtered by vendor id, product id, port, serial number and so on.
        /// </summary>
        /// <param name="devInfo"></param>
        /// <returns>Possible print queue list</returns>
        private List<ADKPrintQueue> GetPrintQueueCandidates(BRADKCommon.DeviceInfo devInfo)
        {
            // Any exception below is swallowed, so the caller gets the queues collected up to that
            // point, possibly none.
            List<ADKPrintQueue> result = new List<ADKPrintQueue>();
            try
            {
                // Network devices are matched by port host or address, WSD resolution, or the port
                // name. USB devices are matched by the port name derived from vendor ID, product
                // ID and serial.
                PrinterDriverPortManagerWrapper wrapper = PrinterDriverPortManagerWrapper.GetWrapper();

                if (devInfo.ConnectionInfo.Interface == BRADKCommon.ConnectionType.Network)
                {
                    string deviceIpAddress = devInfo.ConnectionInfo.IPAddress;
                    string deviceNodeName = devInfo.ConnectionInfo.NodeName;

                    WSDPortAddressFinder wsdPortFinder = new WSDPortAddressFinder();

                    // Queues are visited in port-name order, so candidates with equal scores start
                    // out in that order before sorting.
                    foreach (
                            ADKPrintQueue queue 
                            in ADKPrintServer.CreateServer().GetPrintQueues().OrderBy(q => q.QueuePort.Name).ToList()
                        )
                    {
                        //Not Fax
                        if (!IsPCFaxDriver(queue.QueueDriver))
                        {
                            ADKPrintPort port = queue.QueuePort;
                            // A non-null PortInfo means a standard network port; its host name is
                            // compared first, then its IP address, each against both the device IP
                            // and node name.
                            PrinterDriverPortManager.PortInfo portInfo = wrapper.GetMatchedNetworkPortInfo(port.Name);

                            if (portInfo != null)
                            {
                                bool isTargetDevice = false;
                                if (!string.IsNullOrEmpty(portInfo.HostName))
                                {
                                    if (portInfo.HostName.Equals(deviceIpAddress) ||
                                        portInfo.HostName.Equals(deviceNodeName))
                                    {
                                        result.Add(queue);
                                        isTargetDevice = true;
                                    }
                                }
                                // The IP address is compared only when the host name did not
                                // match, so each queue is added at most once.
                                if(!isTargetDevice)
                                {
                                    if (!string.IsNullOrEmpty(portInfo.IPAddress) &&
                                        (portInfo.IPAddress.Equals(deviceIpAddress) ||
                                         portInfo.IPAddress.Equals(deviceNodeName)))
                                    {
                                        result.Add(queue);
                                        isTargetDevice = true;
                                    }
                                }
                            }

                            else if (port.Name.Contains("WSD"))
                            {
                                // For WSD ports the quick lookup compares one resolved address
                                // with the device IP; only a miss falls through to the slower
                                // resolver.
                                string ipAddr = wsdPortFinder.GetMatchedIPAddress(queue.FullName);

                                if(deviceIpAddress.Equals(ipAddr))
                                {
                                    // Fast path
                                    ADKLogger.Write(ADKLogger.LogLevel.Info, ADKLogger.LogEvent.General,
                                        "GetPrintQueueCandidates: quick WSD match accepted. "
                                        + "Queue='" + queue.FullName + "', Port='" + port.Name + "', ResolvedIp='" + ipAddr + "', TargetIp='" + deviceIpAddress + "'");
                                    result.Add(queue);
                                }
                                else
                                {
                                    // Slow path: resolve the printer's IP addresses
                                    PrinterIpResolver.LoggerInjector(s => ADKLogger.Write(ADKLogger.LogLevel.Info, ADKLogger.LogEvent.General, s));
                                    const int deviceConnectTimeoutMs = 5000; // 5 seconds
                                    ADKLogger.Write(ADKLogger.LogLevel.Info, ADKLogger.LogEvent.General,
                                        "GetPrintQueueCandidates: quick WSD match missed. "
                                        + "Queue='" + queue.FullName + "', Port='" + port.Name + "', ResolvedIp='" + (ipAddr ?? "<none>") + "', TargetIp='" + deviceIpAddress + "'. "
                                        + "Running PrinterIpResolver fallback.");

                                    // Blocks for up to deviceConnectTimeoutMs per missed WSD
                                    // queue. Several WSD queues can therefore add several seconds
                                    // each to GetPrintCapabilities.
                                    var resolvedIps = PrinterIpResolver.GetPrinterIpsAsync(
                                            printerName: queue.FullName,
                                            maxWaitTimeMs: deviceConnectTimeoutMs,
                                            hostName: devInfo?.ConnectionInfo?.IPAddress
                                        ).Result;

                                    // Accepts the queue if any resolved address equals the device
                                    // IP, ignoring case; null entries are skipped.
                                    if (resolvedIps != null &&
                                        resolvedIps.Any(p => p != null && string.Equals(p.ToString(), deviceIpAddress, StringComparison.OrdinalIgnoreCase)))
                                    {
                                        ADKLogger.Write(ADKLogger.LogLevel.Info, ADKLogger.LogEvent.General,
                                            "GetPrintQueueCandidates: resolver fallback accepted queue. "
                                            + "Queue='" + queue.FullName + "', Port='" + port.Name + "', MatchedTargetIp='" + deviceIpAddress + "', "
                                            + "ResolvedIps='" + string.Join(",", resolvedIps.Where(x => x != null).Select(x => x.ToString())) + "'");
                                        result.Add(queue);
                                    }
                                    else
                                    {
                                        ADKLogger.Write(ADKLogger.LogLevel.Info, ADKLogger.LogEvent.General,
                                            "GetPrintQueueCandidates: resolver fallback rejected queue. "
                                            + "Queue='" + queue.FullName + "', Port='" + port.Name + "', TargetIp='" + deviceIpAddress + "', "
                                            + "ResolvedIps='" + (resolvedIps == null ? "<null>" : string.Join(",", resolvedIps.Where(x => x != null).Select(x => x.ToString()))) + "'");
                                    }
                                }
                            }
                                
                            else
                            {
                                // Other ports are accepted only if their name is exactly the
                                // device IP or node name.
                                if (port.Name.Equals(deviceIpAddress) || port.Name.Equals(deviceNodeName))
                                {
                                    // Fast path
                                    result.Add(queue);
                                }
                            }
                        }
                    }
                }
                else if (devInfo.ConnectionInfo.Interface == BRADKCommon.ConnectionType.Usb)
                {
                    // The expected USB port name is computed once and compared by exact,
                    // case-sensitive equality with each queue's port.
                    string usbPortName 
                        = wrapper.GetUSBPortName(devInfo.ConnectionInfo.VendorID,
                                                 devInfo.ConnectionInfo.ProductID,
                                                 devInfo.SerialNumber);

                    foreach (ADKPrintQueue queue in ADKPrintServer.CreateServer().GetPrintQueues())
                    {
                        // Not Fax
                        if (!IsPCFaxDriver(queue.QueueDriver))
                        {
                            if (string.Equals(usbPortName, queue.QueuePort.Name))
                            {
                                result.Add(queue);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
            return result;
        }

        private static bool IsPCFaxDriver(ADKPrintDriver driver)
        {
            // Case-sensitive substring test on the driver name; it is used both to skip queues and
            // in scoring.
            return driver.Name.Contains("PC-FAX");
        }

        /// <summary>
        /// Counts sheets, not images: each document contributes the ceiling of its image count
        /// divided by its ticket's Layout value. Example: five images with Layout 4 give 2. An
        /// empty or null document throws.
        /// </summary>
        private static int CountPrintPages(PrintJob job)
        {
            int totalPages = 0;
            foreach (PrintDocument doc in job.Documents)
            {
                if (doc.Document == null || doc.Document.Count == 0)
                {
                    throw new Exception("PrintDocument must have proper image items.");
                }
                int docIdx = 0;
                int pagesInDoc = doc.Document.Count;
                while (docIdx < pagesInDoc)
                {
                    var ticket = (doc.Ticket != null ? doc.Ticket : job.DefaultTicket);
                    var numPages = (int)ticket.Layout;
                    // The empty loop only advances docIdx by up to Layout images, mirroring the
                    // grouping loops in preview and print.
                    for (int i = 0; i < numPages && docIdx < pagesInDoc; ++docIdx, ++i)
                    {
                    }
                    ++totalPages;
                }
            }

            return totalPages;
        }

        /// <summary>
        /// Clears every page's children through ClearFixedPage. Each PageContent.Child is cast to
        /// FixedPage by the foreach.
        /// </summary>
        private static void ClearFixedDocument(FixedDocument doc, Dispatcher dispatcher)
        {
            foreach(FixedPage page in doc.Pages.Select(pageContent => pageContent.Child))
            {
                ClearFixedPage(page, dispatcher);
            }
        }

        /// <summary>
        /// Children that are not UIElement arrive as null, and ClearRecursiveChildren ignores them;
        /// the page's own child list is then emptied.
        /// </summary>
        private static void ClearFixedPage(FixedPage fixedPage, Dispatcher dispatcher)
        {
            foreach (object child in fixedPage.Children)
                ClearUIElement(child as UIElement, dispatcher);

            fixedPage.Children.Clear();
        }

        /// <summary>
        /// Every check runs even after one fails, each writing to the same detail string by
        /// reference, and the result is false if any check failed.
        /// </summary>
        private bool ValidatePrintTicket(PrintJob job, ref string detail)
        {
            bool result = true;
            if(!_converter.ValidatePrintJobParam(job, ref detail))
            {
                result = false;
            }
            if(!_converter.ValidatePrintTicket(job.DefaultTicket, ref detail))
            {
                result = false;
            }
            foreach (PrintDocument doc in job.Documents)
            {
                if(doc.Ticket != null)
                {
                    if(!_converter.ValidatePrintTicket(doc.Ticket, ref detail))
                        result = false;
                }
            }
            
            return result;
        }

        /// <summary>
        /// Builds the parameters for ImageUtilWPF.CreatePrintableImage from the ticket and
        /// converter and renders the sheet. It returns null with angle 0 when a needed media size
        /// is missing, which the callers report as ErrorConnectionFailure.
        /// </summary>
        private Canvas CreatePageImage(
            List<FileInfo> images, PrintTicket ticket, double dpiX, double dpiY, bool forPreview, 
            out int angle, ref ImageUtilWPF.PageOrientation printOrient)
        {
            ImageUtilWPF.PrintImageParameters param = new ImageUtilWPF.PrintImageParameters();
            if (ticket.PagePaper.Borderless)
            {
                DriverMediaSize mediaSize = _converter.GetMediaSize(ticket.PagePaper.SizeType, false);
                DriverMediaSize boderlessMediaSize = _converter.GetMediaSize(ticket.PagePaper.SizeType, true);
                if(mediaSize == null || boderlessMediaSize == null)
                {
                    angle = 0;
                    return null;
                }
                // Half the extra size of the borderless paper on each axis. Example: borderless
                // width 8.7 and normal width 8.5 give spaceX 0.1.
                double spaceX = (boderlessMediaSize.PaperSize.Width - mediaSize.PaperSize.Width) / 2;
                double spaceY = (boderlessMediaSize.PaperSize.Height - mediaSize.PaperSize.Height) / 2;

                if (forPreview)
                {
                    // Preview draws the full borderless paper. Fit-to-physical scaling starts at
                    // the origin, and other scalings start at the borderless offsets.
                    param.MediaSize = boderlessMediaSize.PaperSize;

                    // Specifiy Offest X, Y for Fit and AutoRotation
                    if(ticket.PageScale.ScalingType == PrintScalingType.UniformFitToPhysicalArea ||
                        ticket.PageScale.ScalingType == PrintScalingType.UniformFitToPhysicalAreaWithAutoRotation)
                    {
                        param.Offset = new Point(0, 0);
                    } else
                    {
                        param.Offset = new Point(boderlessMediaSize.Offset.X, boderlessMediaSize.Offset.Y);
                    }
                }
                else
                {
                    // Print also uses the borderless paper, but fit-to-physical scaling is shifted
                    // inward by the spacing and other scalings by the negated borderless offsets.
                    param.MediaSize = boderlessMediaSize.PaperSize;
                    if (ticket.PageScale.ScalingType == PrintScalingType.UniformFitToPhysicalArea ||
                        ticket.PageScale.ScalingType == PrintScalingType.UniformFitToPhysicalAreaWithAutoRotation)
                    {
                        param.Offset = new Point(spaceX, spaceY);
                    }
                    else
                    {
                        param.Offset = 
                            new Point(-boderlessMediaSize.Offset.X, -boderlessMediaSize.Offset.Y);
                    }
                }
                param.Margin = null;

            }
            else
            {
                // With borders, fit-to-physical scaling starts at the origin and takes the driver
                // offsets as equal margins on opposite sides; other scalings start at the offset
                // and use no margin.
                DriverMediaSize mediaSize = _converter.GetMediaSize(ticket.PagePaper.SizeType, ticket.PagePaper.Borderless);
                if (mediaSize == null)
                {
                    angle = 0;
                    return null;
                }
                param.MediaSize = mediaSize.PaperSize;

                // Specifiy Offest X, Y for Fit and AutoRotation
                if (ticket.PageScale.ScalingType == PrintScalingType.UniformFitToPhysicalArea ||
                        ticket.PageScale.ScalingType == PrintScalingType.UniformFitToPhysicalAreaWithAutoRotation)
                {
                    param.Offset = new Point(0, 0);
                    param.Margin = new ImageUtilWPF.PaperMargin()
                    {
                        Top = mediaSize.Offset.Y,
                        Bottom = mediaSize.Offset.Y,
                        Left = mediaSize.Offset.X,
                        Right = mediaSize.Offset.X
                    };
                } else
                {
                    param.Offset = mediaSize.Offset;
                    param.Margin = null;
                }
            }

            param.Layout = ticket.Layout;
            param.LayoutDirection = ticket.LayoutDirection;

            // The DPI is truncated to whole numbers here; for example, a preview DPI of 45.2
            // becomes 45.
            param.DPI = new BRADKCommon.Resolution() { XDpi = (int)dpiX, YDpi = (int)dpiY };
            param.OutputDPI = new BRADKCommon.Resolution() { XDpi = ticket.PageInputResolution.XDpi, YDpi = ticket.PageInputResolution.YDpi };
            param.Orientation = GetPageOrientation(ticket.PageOrientation, ticket.PageScale.ScalingType);
            param.ScalingType = ConvertScaling(ticket.PageScale.ScalingType);
            
            if (param.ScalingType == ImageUtilWPF.PageScale.CustomScaling)
            {
                if (ticket.PageScale.CustomScaling != null)
                {
                    param.CustomScaling = ticket.PageScale.CustomScaling;
                }
            }

            // For PreView : Fit to PintableArea -> Custom, 
            if (forPreview && param.ScalingType == ImageUtilWPF.PageScale.FitToPrintableArea)
            {
                // ConvertScaling maps every uniform-fit type elsewhere, so this applies to scaling
                // types it does not list. Such sheets are scaled by DPI/96, for example 45.2 / 96
                // ≈ 0.47, and pinned top-left.
                double newScaling = Math.Min((double)dpiX, dpiY) / XPS_SIZE_UNIT;
                param.ScalingType = ImageUtilWPF.PageScale.CustomScaling;
                param.CustomScaling = new PrintCustomScaling();
                param.CustomScaling.XScaling = newScaling;
                param.CustomScaling.YScaling = newScaling;
                param.CustomScaling.HAlign = BRADKCommon.HorizontalAlignment.Left;
                param.CustomScaling.VAlign = BRADKCommon.VerticalAlignment.Top;

            }
            
            // The helper may change printOrient, and since callers pass the same variable for
            // every sheet, the change carries over to later sheets.
            Canvas page = ImageUtilWPF.CreatePrintableImage(images, param, out angle, ref printOrient, true);

            // Rotate 180 degree
            if (ticket.PageOrientation == PrintPageOrientation.ReversePortrait || ticket.PageOrientation == PrintPageOrientation.ReverseLandscape)
            {
                // Rotation will never be Zero even ReversePortrage and ReverseLandscape.
                angle += 180;
            }

            return page;
        }

        /// <summary>
        /// Any auto-rotation scaling type forces AutoRotation whatever orientation the ticket asks
        /// for; otherwise the ticket's orientation is converted.
        /// </summary>
        private static ImageUtilWPF.PageOrientation GetPageOrientation(PrintPageOrientation o, PrintScalingType s)
        {
            ImageUtilWPF.PageOrientation printOrient = ImageUtilWPF.PageOrientation.AutoRotation;

            if(s == PrintScalingType.UniformFillImageableAreaWithAutoRotation || 
                s == PrintScalingType.UniformFitToImageableAreaWithAutoRotation || 
                s == PrintScalingType.UniformFitToPhysicalAreaWithAutoRotation)
                return printOrient;

            return ConvertPageOrientation(o);
        }

        /// <summary>
        /// Reversed orientations map to their plain counterparts because the 180-degree turn is
        /// applied separately. Any other value becomes AutoRotation.
        /// </summary>
        private static ImageUtilWPF.PageOrientation ConvertPageOrientation(PrintPageOrientation o)
        {
            ImageUtilWPF.PageOrientation printOrient = ImageUtilWPF.PageOrientation.AutoRotation;
            switch (o)
            {
                case PrintPageOrientation.Portrait:
                case PrintPageOrientation.ReversePortrait:
                    printOrient = ImageUtilWPF.PageOrientation.Portrait;
                    break;
                case PrintPageOrientation.Landscape:
                case PrintPageOrientation.ReverseLandscape:
                    printOrient = ImageUtilWPF.PageOrientation.Landscape;
                    break;
            }

            return printOrient;
        }

        /// <summary>
        /// Unlisted scaling types fall back to FitToPrintableArea, which CreatePageImage turns into
        /// a DPI-based custom scale for previews.
        /// </summary>
        private static ImageUtilWPF.PageScale ConvertScaling(PrintScalingType s)
        {
            ImageUtilWPF.PageScale scale = ImageUtilWPF.PageScale.FitToPrintableArea;
            switch (s)
            {
                case PrintScalingType.NoScalingAtOrigin:
                    scale = ImageUtilWPF.PageScale.NoScaling;
                    break;
                case PrintScalingType.UniformFillImageableArea:
                case PrintScalingType.UniformFillImageableAreaWithAutoRotation:
                    scale = ImageUtilWPF.PageScale.UniformFillPrintableArea;
                    break;
                case PrintScalingType.UniformFitToImageableArea:
                case PrintScalingType.UniformFitToImageableAreaWithAutoRotation:
                case PrintScalingType.UniformFitToPhysicalArea:
                case PrintScalingType.UniformFitToPhysicalAreaWithAutoRotation:
                    scale = ImageUtilWPF.PageScale.UniformFitToPrintableArea;
                    break;
                case PrintScalingType.CustomScaling:
                    scale = ImageUtilWPF.PageScale.CustomScaling;
                    break;
            }

            return scale;
        }

        /// <summary>
        /// Example: 6.1 and 6.0 return true, while 6.2 and 10.0 return false because Major exceeds
        /// 6 or Minor exceeds 1.
        /// </summary>
        private static bool IsWindows7OrBefore()
        {
            OperatingSystem os = System.Environment.OSVersion;
            if (os.Platform == PlatformID.Win32NT && os.Version.Major <= 6 && os.Version.Minor <= 1)
                return true;
            return false;
        }

        /// <summary>
        /// Writes one blank page to a uniquely named job and cancels it, so the driver's own
        /// settings prompt is used up before the real job. Every exception is swallowed so a
        /// failure here never stops printing.
        /// </summary>
        private static void CreateAndDeleteDummyJob(DriverPrintParametersConverter _converter, ADKPrintQueue queue, PrintJob job, Dispatcher dispatcher)
        {
            try
            {
                // Avoiding unexpectedly open print preview panel on which app- wanted settings is not specified well.
                // It looks like a bug of printing library/driver, its opens a print preview panel for paper size and 
                // printable area passed specified in driver configured in ADKPrintTicket even via specific value could be 
                // passed in ADKXpsDocumentWriter level (with PrintTicket without driver's specified setting same those values
                // those values are absent in ADKPrintTicket.ExtendedFeature).
                // As a workaround, print dummy job to skip showing print preview
                string dummyJob = Guid.NewGuid().ToString() + "_dummy";
                // The dummy job uses the same driver ticket as the real job's defaults so that the
                // driver sees matching settings.
                System.Printing.PrintTicket printTicket = _converter.CreatePrintTicket(job.DefaultTicket, new DriverPrintJobParameters(job), queue);

                ADKXpsDocumentWriter writer = queue.CreateXpsDocumentWriter();
                queue.CurrentJobSettings.Description = dummyJob;
                ADKSerializerWriterCollator collator =
                    writer.CreateVisualsCollator(printTicket, printTicket);

                try
                {
                    try
                    {

                        // A default DriverMediaSize supplies the blank page's size; nothing is
                        // drawn on it.
                        DriverMediaSize mediaSize = new DriverMediaSize();
                        Size size_XPSUnit = new Size(mediaSize.XPSUnitWidth, mediaSize.XPSUnitHeight);
                        FixedPage page_ByXPSUnit = new FixedPage();
                        page_ByXPSUnit.Width = size_XPSUnit.Width;
                        page_ByXPSUnit.Height = size_XPSUnit.Height;
                        
                        page_ByXPSUnit.Measure(size_XPSUnit);
                        page_ByXPSUnit.Arrange(new Rect(new Point(), size_XPSUnit));
                        var cnvsVisual = new ContainerVisual();
                        cnvsVisual.Children.Add(page_ByXPSUnit);

                        collator.Write(
                            cnvsVisual,
                            printTicket);

                        ClearFixedPage(page_ByXPSUnit, dispatcher);
                    }
                    finally
                    {
                        // The job is found by its GUID-based description and cancelled even if the
                        // write threw, since it sits in the inner finally.
                        var dummyPrintJob = queue.GetJobInfo(dummyJob);
                        if (dummyPrintJob != null)
                            // Actually it does nothing with print preview launch when ADKXpsDocumentWriter writes
                            // fixed page with specific printticket.
                            dummyPrintJob.Cancel();
                    }
                }
                finally
                {
                    // Cancelling the collator afterwards ends the dummy write session whether or
                    // not the job was found.
                    collator.Cancel();
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion
    }
}
