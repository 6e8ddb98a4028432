/*
 * Provides the shared flow for a scanner back end. Subclasses supply capability retrieval, extra
 * serialization data, document detection, scanning and cancellation. This base class wraps each of
 * those with validation, virtual-device shortcuts and conversion of exceptions into results.
 * GetCapabilities has to run first, because CheckDocumentExist and Scan validate their input
 * against the _capabilities it stores; it also attaches the ScanSerializableObject that later
 * feeds RestoreBasicScan. Scan runs on the thread pool with a per-call CancellationTokenSource
 * that Cancel signals. Static helpers build resolution and per-source document size lists, map
 * values between ranges, and close a ScanResultProcessor while merging its outcome into a scan
 * result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.Common.Device;

namespace Norvirex.AppDevKit.Scan
{
    internal abstract class BasicScan
    {
        /// <summary>
        /// Maps each SDK DocumentSize to the device-side BrMediaSize, with LongEdgeFeed having no
        /// fixed device size and mapping to CUSTOM; being static and protected, one table is shared
        /// by every subclass.
        /// </summary>
        protected static Dictionary<DocumentSize, BrMediaSize> DocumentSizeTable = new Dictionary<DocumentSize, BrMediaSize>()
        {
            { DocumentSize.A3, BrMediaSize.A3 },
            { DocumentSize.A4, BrMediaSize.A4 },
            { DocumentSize.B5, BrMediaSize.B5 },
            { DocumentSize.B7, BrMediaSize.B7 },
            { DocumentSize.Tabloid, BrMediaSize.Tabloid },
            { DocumentSize.Executive, BrMediaSize.Executive },
            { DocumentSize.EDP, BrMediaSize.EDP },
            { DocumentSize.A6, BrMediaSize.A6 },
            { DocumentSize.Letter, BrMediaSize.Letter },
            { DocumentSize.B6, BrMediaSize.B6 },
            { DocumentSize.LongEdgeFeed, BrMediaSize.CUSTOM },
            { DocumentSize.B4, BrMediaSize.B4 },
            { DocumentSize.IndexCard, BrMediaSize.IndexCard },
            { DocumentSize.A5Lef, BrMediaSize.A5LEF },
            { DocumentSize.A6Lef, BrMediaSize.A6LEF },
            { DocumentSize.Legal, BrMediaSize.Legal },
            { DocumentSize.B5Lef, BrMediaSize.B5LEF },
            { DocumentSize.A4Lef, BrMediaSize.A4LEF },
            { DocumentSize.A5, BrMediaSize.A5 },
            { DocumentSize.A7, BrMediaSize.A7 },
        };

        /// <summary>
        /// Width and height are fixed at construction, since the setters are private and the class
        /// has no other members that change them.
        /// </summary>
        internal class Paper
        {
            public double Width { get; private set; }
            public double Height { get; private set; }
            public Paper(double w, double h) { Width = w; Height = h; }
        }

        /// <summary>
        /// Per-paper-source support flags, all false after construction. CreateScanDocumentSizes
        /// keeps a source only when Validated and ValidPaperSource are both true, and
        /// CreateCompatibleDocumentSizeList reads the other four flags to add optional sizes.
        /// </summary>
        protected class ScanSizeInfo
        {
            public ScanSizeInfo() { Validated = false; ValidPaperSource = false; A3Support = false; A6Support = false; B4Support = false; LegalSupport = false; }

            public bool Validated { get; set; }
            public bool ValidPaperSource { get; set; }
            public bool A3Support { get; set; }
            public bool A6Support { get; set; }
            public bool B4Support { get; set; }
            public bool LegalSupport { get; set; }
        }

        /// <summary>
        /// Evaluates to 10000 and is shared with subclasses.
        /// </summary>
        protected const int CONNECTION_TIMEOUT = 10 * 1000;

        /// <summary>
        /// Inclusive bounds of the SDK-side contrast and brightness scales, -50 to 50, a span of
        /// 100 on each.
        /// </summary>
        protected const int MAX_ADK_CONTRAST = 50;
        protected const int MIN_ADK_CONTRAST = -50;
        protected const int MAX_ADK_BRIGHTNESS = 50;
        protected const int MIN_ADK_BRIGHTNESS = -50;
        
        /// <summary>
        /// Set by every constructor; _capabilities stays null after the public constructor until
        /// GetCapabilities stores the subclass result, and it is what the validators in
        /// CheckDocumentExist and Scan check against.
        /// </summary>
        protected DeviceInfo _deviceInfo;
        protected ScanCapabilities _capabilities;
        /// <summary>
        /// Created at the start of each Scan body and reset to null in its finally block, so it is
        /// non-null only while a scan body runs and Cancel can only signal it in that window.
        /// </summary>
        private CancellationTokenSource _cancelToken;

        /// <summary>
        /// GetCapabilities stores Item1 of this result as _capabilities and returns the tuple
        /// unchanged, without catching exceptions from it.
        /// </summary>
        protected abstract Tuple<ScanCapabilities, ScanServiceResult> GetCapabilitiesInternal(DeviceInfo deviceInfo);

        /// <summary>
        /// Called only after a non-null capabilities result, to produce the extra payload stored in
        /// ScanSerializableObject next to the device info and capabilities.
        /// </summary>
        protected abstract object CreateExtraDataInternal();

        /// <summary>
        /// Reached only after paper source validation passes and only for non-virtual devices; any
        /// exception it throws becomes ErrorOthers with exists set to false.
        /// </summary>
        protected abstract ScanServiceResult CheckDocumentExistInternal(DeviceInfo deviceInfo, ScanPaperSource paperSource, out bool exists);

        /// <summary>
        /// Runs on a thread-pool thread with the token of the source Scan created.
        /// BasicScanService.Start forwards the returned result to the caller only when it is not
        /// Success, so successful output has to go through the callback.
        /// </summary>
        protected abstract ScanServiceResult ScanInternal(DeviceInfo deviceInfo, ScanTicket ticket, BasicScanService.ScanResultCallbackInternal callback, CancellationToken cancelToken);

        /// <summary>
        /// Called by Cancel on every request, whether or not a scan is running, after the token, if
        /// present, has been signalled.
        /// </summary>
        protected abstract void CancelInternal(bool force = false);

        /// <summary>
        /// Leaves _capabilities null, so GetCapabilities must run before CheckDocumentExist or Scan
        /// can pass validation.
        /// </summary>
        public BasicScan(DeviceInfo deviceInfo)
        {
            _deviceInfo = deviceInfo;
        }

        /// <summary>
        /// Takes capabilities that are already known, which GetCapabilities returns as they are for
        /// a virtual device without any device query.
        /// </summary>
        protected BasicScan(DeviceInfo deviceInfo, ScanCapabilities capabilities)
        {
            _deviceInfo = deviceInfo;
            _capabilities = capabilities;
        }

        /// <summary>
        /// Any deviceInfo with a ConnectionInfo is rebuilt as a ScanCommandBasicScan from the given
        /// capabilities and extra XML payload; a null deviceInfo or ConnectionInfo leads to an
        /// ArgumentException.
        /// </summary>
        public static BasicScan RestoreBasicScan(DeviceInfo deviceInfo, ScanCapabilities capabilities, string extraXmlData)
        {
            if ((deviceInfo != null) && (deviceInfo.ConnectionInfo != null))
            {
                return new ScanCommandBasicScan(deviceInfo, capabilities, extraXmlData);
            }
            else
            {
                throw new ArgumentException("Specified capabilities could be created for future version.");
            }
        }

        /// <summary>
        /// For a virtual device, returns the stored _capabilities (null if none were given) with
        /// Success and never calls the subclass. Otherwise _capabilities is overwritten with the
        /// subclass result even when that is null, so a failed query clears earlier capabilities
        /// and later validation sees null.
        /// </summary>
        public Tuple<ScanCapabilities, ScanServiceResult> GetCapabilities()
        {
            if (ScanUtil.IsVirtualDevice(_deviceInfo))
            {
                return new Tuple<ScanCapabilities, ScanServiceResult>(_capabilities, new ScanServiceResult() { State = ScanState.Success });
            }

            Tuple<ScanCapabilities, ScanServiceResult> result = GetCapabilitiesInternal(_deviceInfo);
            _capabilities = result.Item1;
            if (_capabilities != null)
            {
                // Attaches serialization data so BasicScanService.RestoreServiceInternal can later
                // rebuild an equivalent service from these capabilities alone.
                _capabilities.SerializedData = new ScanSerializableObject(_deviceInfo, _capabilities, CreateExtraDataInternal());
            }
            return result;
        }

        /// <summary>
        /// The out value is assigned on every path: false on validation failure or exception, true
        /// for a virtual device, otherwise whatever the subclass reports.
        /// </summary>
        public ScanServiceResult CheckDocumentExist(ScanPaperSource paperSource, out bool exists)
        {
            try
            {
                string message = "";
                // Validation comes before the virtual-device shortcut, so a virtual device still
                // rejects a source that its capabilities say cannot be checked.
                if (ScanService.ValidateScanPaperSourceCheckability(paperSource, _capabilities, ref message) == false)
                {
                    exists = false;
                    return new ScanServiceResult()
                    {
                        State = ScanState.ErrorInvalidParam,
                        Detail = message,
                        ErrorLocation = new StackTrace(),
                    };
                }

                if (ScanUtil.IsVirtualDevice(_deviceInfo))
                {
                    exists = true;
                    return new ScanServiceResult() { State = ScanState.Success };
                }

                return CheckDocumentExistInternal(_deviceInfo, paperSource, out exists);
            }
            catch (Exception ex)
            {
                // Exceptions from validation or from the subclass become ErrorOthers, carrying the
                // exception message and its stack trace.
                exists = false;
                return new ScanServiceResult()
                {
                    State = ScanState.ErrorOthers,
                    Detail = ex.Message,
                    ErrorLocation = new StackTrace(ex),
                };
            }
        }

        /// <summary>
        /// The work runs through Task.Run, and ConfigureAwait(false) lets the remainder continue
        /// without the caller's synchronization context. Every failure, including exceptions from
        /// validation or ScanInternal, comes back as a result rather than a thrown exception.
        /// </summary>
        public async Task<ScanServiceResult> Scan(ScanTicket ticket, BasicScanService.ScanResultCallbackInternal callback)
        {
            ScanServiceResult result = await Task.Run(() =>
            {
                try
                {
                    // A fresh source per call; a Cancel arriving concurrently signals whichever
                    // source is stored at that moment.
                    _cancelToken = new CancellationTokenSource();
                    CancellationToken cToken = _cancelToken.Token;

                    string message = "";
                    if (ScanService.ValidateScanTicket(ticket, _capabilities, ref message) == false)
                    {
                        return new ScanServiceResult()
                        {
                            State = ScanState.ErrorInvalidParam,
                            Detail = message,
                            ErrorLocation = new StackTrace(),
                        };
                    }

                    // The source was created just above, so this is true only if Cancel ran
                    // between its creation and this check.
                    if (cToken.IsCancellationRequested)
                    {
                        return new ScanServiceResult()
                        {
                            State = ScanState.ErrorCancel,
                            Detail = "Cancellation has been called by user.",
                            ErrorLocation = new StackTrace(),
                        };
                    }

                    // A virtual device passes validation and the cancellation check, but produces
                    // no images and makes no callbacks.
                    if (ScanUtil.IsVirtualDevice(_deviceInfo))
                    {
                        return new ScanServiceResult() { State = ScanState.Success };
                    }
                    return ScanInternal(_deviceInfo, ticket, callback, cToken);
                }
                catch (Exception ex)
                {
                    return new ScanServiceResult()
                    {
                        State = ScanState.ErrorOthers,
                        Detail = ex.Message,
                        ErrorLocation = new StackTrace(ex),
                    };
                }
                finally
                {
                    // Cleared whatever the outcome, so a later Cancel reaches only CancelInternal.
                    _cancelToken = null;
                }
            }).ConfigureAwait(false);

            // Forces a full garbage collection after every scan, successful or not, before the
            // result is returned.
            GC.Collect();
            return result;
        }

        public void Cancel(bool force = false)
        {
            if (_cancelToken != null)
            {
                _cancelToken.Cancel();
            }
            // Runs even when no token exists, so the subclass receives every cancel request
            // together with its force flag.
            CancelInternal(force);
        }

        /// <summary>
        /// Picks a fixed ladder from the smaller of the two optical DPIs. Example: 600x1200 gives a
        /// minimum of 600, which is &gt; 500, so 100, 150, 200, 300, 400 and 600. 400x400 gives 100
        /// to 400. 300x600 gives a minimum of 300, which is not &gt; 300, so 100 to 300.
        /// </summary>
        protected static List<Resolution> CalculateResolutionsFromOpticalResolution(Resolution optRes)
        {
            List<Resolution> resolutions = new List<Resolution>();
            if (optRes != null)
            {
                int minDPI = Math.Min(optRes.XDpi, optRes.YDpi);
                if (minDPI > 500)
                {
                    resolutions.Add(new Resolution() { XDpi = 100, YDpi = 100 });
                    resolutions.Add(new Resolution() { XDpi = 150, YDpi = 150 });
                    resolutions.Add(new Resolution() { XDpi = 200, YDpi = 200 });
                    resolutions.Add(new Resolution() { XDpi = 300, YDpi = 300 });
                    resolutions.Add(new Resolution() { XDpi = 400, YDpi = 400 });
                    resolutions.Add(new Resolution() { XDpi = 600, YDpi = 600 });
                }
                else if (minDPI > 300)
                {
                    resolutions.Add(new Resolution() { XDpi = 100, YDpi = 100 });
                    resolutions.Add(new Resolution() { XDpi = 150, YDpi = 150 });
                    resolutions.Add(new Resolution() { XDpi = 200, YDpi = 200 });
                    resolutions.Add(new Resolution() { XDpi = 300, YDpi = 300 });
                    resolutions.Add(new Resolution() { XDpi = 400, YDpi = 400 });
                }
                else if (minDPI > 200)
                {
                    resolutions.Add(new Resolution() { XDpi = 100, YDpi = 100 });
                    resolutions.Add(new Resolution() { XDpi = 150, YDpi = 150 });
                    resolutions.Add(new Resolution() { XDpi = 200, YDpi = 200 });
                    resolutions.Add(new Resolution() { XDpi = 300, YDpi = 300 });
                }
            }

            // Reached for null input or for a minimum of 200 DPI or less. The fallback still lists
            // 300, so a 200x200 optical resolution yields 100, 200 and 300.
            if (resolutions.Count == 0)
            {
                resolutions.Add(new Resolution() { XDpi = 100, YDpi = 100 });
                resolutions.Add(new Resolution() { XDpi = 200, YDpi = 200 });
                resolutions.Add(new Resolution() { XDpi = 300, YDpi = 300 });
            }

            return resolutions;
        }

        /// <summary>
        /// Precondition: the dictionary must hold FB, ADF, ADFDuplex and Auto, because each is read
        /// with the indexer, which throws KeyNotFoundException for a missing key. A source enters
        /// the result only when both its Validated and ValidPaperSource flags are true.
        /// </summary>
        protected static Dictionary<ScanPaperSource, List<DocumentSize>> CreateScanDocumentSizes(Dictionary<ScanPaperSource, ScanSizeInfo> docSizeSupports)
        {
            Dictionary<ScanPaperSource, List<DocumentSize>> result = new Dictionary<ScanPaperSource, List<DocumentSize>>();
            if (docSizeSupports[ScanPaperSource.FB].Validated && docSizeSupports[ScanPaperSource.FB].ValidPaperSource)
            {
                result.Add(ScanPaperSource.FB, CreateCompatibleDocumentSizeList(docSizeSupports[ScanPaperSource.FB]));
            }
            if (docSizeSupports[ScanPaperSource.ADF].Validated && docSizeSupports[ScanPaperSource.ADF].ValidPaperSource)
            {
                result.Add(ScanPaperSource.ADF, CreateCompatibleDocumentSizeList(docSizeSupports[ScanPaperSource.ADF]));
            }
            if (docSizeSupports[ScanPaperSource.ADFDuplex].Validated && docSizeSupports[ScanPaperSource.ADFDuplex].ValidPaperSource)
            {
                result.Add(ScanPaperSource.ADFDuplex, CreateCompatibleDocumentSizeList(docSizeSupports[ScanPaperSource.ADFDuplex]));
            }

            if (docSizeSupports[ScanPaperSource.Auto].Validated && docSizeSupports[ScanPaperSource.Auto].ValidPaperSource)
            {
                result.Add(ScanPaperSource.Auto, CreateCompatibleDocumentSizeList(docSizeSupports[ScanPaperSource.Auto]));
            }
            else if (result.ContainsKey(ScanPaperSource.FB) && result.ContainsKey(ScanPaperSource.ADF))
            {
                // When Auto is not valid itself but both FB and ADF are, Auto gets their union
                // without duplicates: the FB order first, then the ADF sizes not already present,
                // and ADFDuplex takes no part. Example: FB with A3Support and ADF with only
                // LegalSupport give Auto the whole FB list followed by Legal.
                result.Add(ScanPaperSource.Auto, new List<DocumentSize>());
                if (result.ContainsKey(ScanPaperSource.FB))
                {
                    foreach (DocumentSize size in result[ScanPaperSource.FB])
                    {
                        if (result[ScanPaperSource.Auto].Contains(size) == false)
                        {
                            result[ScanPaperSource.Auto].Add(size);
                        }
                    }
                }
                if (result.ContainsKey(ScanPaperSource.ADF))
                {
                    foreach (DocumentSize size in result[ScanPaperSource.ADF])
                    {
                        if (result[ScanPaperSource.Auto].Contains(size) == false)
                        {
                            result[ScanPaperSource.Auto].Add(size);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Starts from ten sizes that every valid source gets and appends optional groups by flag.
        /// B4Support is consulted only when A3Support is false, and both of those branches add B4
        /// and Tabloid, so no size is added twice. Example: LegalSupport and A6Support alone give
        /// 10 + 1 + 4 = 15 entries, and every flag set gives 19.
        /// </summary>
        private static List<DocumentSize> CreateCompatibleDocumentSizeList(ScanSizeInfo sizeInfo)
        {
            List<DocumentSize> result = new List<DocumentSize>() {
                DocumentSize.A4,
                DocumentSize.B5,
                DocumentSize.Executive,
                DocumentSize.EDP,
                DocumentSize.LongEdgeFeed,
                DocumentSize.IndexCard,
                DocumentSize.Letter,
                DocumentSize.A5Lef,
                DocumentSize.B5Lef,
                DocumentSize.A4Lef
            };
            if (sizeInfo.LegalSupport)
            {
                result.Add(DocumentSize.Legal);
            }
            if (sizeInfo.A6Support)
            {
                result.Add(DocumentSize.A6);
                result.Add(DocumentSize.A7);
                result.Add(DocumentSize.A5);
                result.Add(DocumentSize.B6);
            }
            if (sizeInfo.A3Support)
            {
                result.Add(DocumentSize.B4);
                result.Add(DocumentSize.Tabloid);
                result.Add(DocumentSize.A3);
                result.Add(DocumentSize.A6Lef);
            }
            else if (sizeInfo.B4Support)
            {
                result.Add(DocumentSize.B4);
                result.Add(DocumentSize.Tabloid);
            }
            return result;
        }

        /// <summary>
        /// Maps originalValue linearly from [originalMin, originalMax] onto [rangeMin, rangeMax] in
        /// float and casts the offset to int, truncating toward zero, before adding rangeMin.
        /// Example: 25 from -50..50 onto 0..255 gives 255 * 0.75 = 191.25, so 191. Values outside
        /// the original range are not clamped and extrapolate, and originalMin must differ from
        /// originalMax to avoid dividing by zero.
        /// </summary>
        protected static int InterpolateValueInRange(int originalValue, int originalMin, int originalMax, int rangeMin, int rangeMax)
        {
            return rangeMin + (int)((float)(rangeMax - rangeMin) * ((float)(originalValue - originalMin) / (float)(originalMax - originalMin)));
        }

        /// <summary>
        /// Always passes body's value to finallyHandler. If body throws, the handler gets
        /// default(T) and the exception propagates after the handler returns, so cleanup that
        /// depends on body's result runs on both paths.
        /// </summary>
        protected static T TryFinally<T>(Func<T> body, Action<T> finallyHandler)
        {
            T result = default(T);

            try
            {
                result = body();
            }
            finally
            {
                finallyHandler(result);
            }

            return result;
        }

        /// <summary>
        /// Terminates the processor and sets the ref to null, so a second call does nothing. The
        /// processor's outcome only replaces a Success result: an earlier error in result is kept,
        /// and a processor failure turns Success into the processor's state with an
        /// image-processing detail.
        /// </summary>
        protected static void TerminateScanResultProcessor(ref ScanResultProcessor scanProcessor, ref ScanServiceResult result)
        {
            if (scanProcessor != null)
            {
                ScanState scanResult = scanProcessor.Terminate();
                if (result.State == ScanState.Success && scanResult != ScanState.Success)
                {
                    result.State = scanResult;
                    result.Detail = "Image processing has error.";
                    result.ErrorLocation = new StackTrace();
                }
                scanProcessor = null;
            }
        }
    }
}
