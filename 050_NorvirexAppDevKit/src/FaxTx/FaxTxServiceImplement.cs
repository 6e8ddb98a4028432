/*
 * Implements FaxTxService by delegating to a FaxSender held in _sender, which every preview and
 * send method needs. A virtual device gets its sender at construction or through
 * RestoreServiceInternal. A real device gets one only after GetFaxTxCapabilities succeeds over
 * TCP/IP, so that call must come first or the preview and send methods throw
 * InvalidOperationException. The two asynchronous entry points claim a task slot through MarkTask
 * and release it in finally, so a second call of the same kind made while one is running is
 * refused. Abort raises _cancelPreview, which is read between preview pages, and forwards a cancel
 * to the sender.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

using Norvirex.Common.DeviceControl;
using Norvirex.Imaging;
using Norvirex.IO;

using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.FaxTx
{
    /// <summary>
    /// This internal implementation class of FaxTxService for supporting feature FAXTX as ADK Core resource manipulation.
    /// </summary>
    class FaxTxServiceImplement : FaxTxService
    {
        /// <summary>
        /// Pairs each listed DocumentSize with the MediaSize of the same name. Sizes that are not
        /// listed have no entry.
        /// </summary>
        static readonly Dictionary<DocumentSize, MediaSize> _sizeMaps = new Dictionary<DocumentSize, MediaSize>
        {
            { DocumentSize.A4, MediaSize.A4 },
            { DocumentSize.A4_LEF, MediaSize.A4_LEF },
            { DocumentSize.EXECUTIVE_LEF, MediaSize.EXECUTIVE_LEF },
            { DocumentSize.LETTER, MediaSize.LETTER },
            { DocumentSize.LEGAL, MediaSize.LEGAL },
            { DocumentSize.LEGAL_LEF, MediaSize.LEGAL_LEF }
        };

        /// <summary>
        /// The progress value in the end of job.
        /// </summary>
        const int PROGRESS_END = 100;

        /// <summary>
        /// Null until a sender is restored or created; the preview and send methods check it before
        /// doing anything else.
        /// </summary>
        FaxSender _sender;
        /// <summary>
        /// Set by Abort and cleared at the start of StartCreateFaxTxPreview; the preview worker
        /// reads it after each page it delivers.
        /// </summary>
        bool _cancelPreview;

        internal FaxTxServiceImplement(DeviceInfo deviceInfo, FaxTxCapabilities caps = null) : base(deviceInfo)
        {
            _deviceInfo = deviceInfo;
            // For a virtual device the sender is restored at once, from caps when they are given.
            // For a real device _sender stays null here.
            if (IsVirtualDevice(_deviceInfo))
            {
                _sender = FaxSender.RestoreFaxSender(deviceInfo, caps);
            }
        }

        /// <summary>
        /// Restore this service object.
        /// </summary>
        /// <param name="capabilities">specify enough capabilities previous got</param>
        /// <returns>the service object if the Restore processing finished successfully</returns>
        /// <exception cref="InvalidOperationException">the <c>DevicePersistentInfo</c> of <c>SerializedData</c> is null or empty in the <c>capabilities</c></exception>
        internal static FaxTxServiceImplement RestoreServiceInternal(FaxTxCapabilities capabilities)
        {
            // capabilities must not be null, because SerializedData is read from it directly. A
            // SerializedData of another type becomes null through "as" and is rejected below.
            FaxTxSerializableObject serializableObj = capabilities.SerializedData as FaxTxSerializableObject;
            if (serializableObj == null || String.IsNullOrEmpty(serializableObj.DevicePersistentInfo))
            {
                throw new InvalidOperationException("FaxTxCapabilities must be restored for appropriate SerializableObject, or which had been generated for DeviceInfo.");
            }
            DeviceInfo deviceInfo = new DeviceInfo(serializableObj.DevicePersistentInfo);
            // The object initializer runs after the constructor. For a virtual device it therefore
            // replaces the sender the constructor restored without capabilities with one restored
            // from them.
            return new FaxTxServiceImplement(deviceInfo) { _sender = FaxSender.RestoreFaxSender(deviceInfo, capabilities) };
        }

        /// <inheritdoc/>
        public override FaxTxServiceResult GetFaxTxCapabilities(out FaxTxCapabilities capabilities)
        {
            FaxTxCapabilities obtainedCapabilities = null;
            // Every path, including the catch, ends in the finally block below, which assigns the
            // out parameter. capabilities is therefore null whenever no sender returned any.
            try
            {
                // A sender that already exists is queried again rather than recreated. This covers
                // a virtual device, or a real device after an earlier success.
                if (this._sender != null)
                {
                    // Virtual device
                    var response = this._sender.GetCapabilities();
                    obtainedCapabilities = response.Item1;
                    if (obtainedCapabilities == null)
                    {
                        return new FaxTxServiceResult
                        {
                            State = response.Item2,
                            ErrorLocation = new StackTrace(),
                            Detail = "The connection to selected device could not be established."
                        };
                    }
                    else
                    {
                        // Indicate successful connection to device
                        return new FaxTxServiceResult { State = FaxTxState.Success };
                    }
                }
                else
                {
                    // Real device
                    if (!_deviceInfo.SupportedFunctions.Contains(SupportFunction.FAXTX))
                    {
                        return new FaxTxServiceResult
                        {
                            State = FaxTxState.ErrorNotSupportDevice,
                            ErrorLocation = new StackTrace(),
                            Detail = "Device doesn't support FaxTx capabilities."
                        };
                    }
                    FaxSender sender = null;
                    // Only TCP/IP gets a sender. Any other interface leaves sender null and yields
                    // ErrorOthers.
                    if (_deviceInfo.ConnectionInfo.Interface == ConnectionType.TCPIP)
                    {
                        sender = this.CreateNetworkFaxSender(_deviceInfo);
                    }
                    if (sender == null)
                    {
                        return new FaxTxServiceResult
                        {
                            State = FaxTxState.ErrorOthers,
                            ErrorLocation = new StackTrace(),
                            Detail = "API doesn't support this interface now."
                        };
                    }
                    var response = sender.GetCapabilities();
                    FaxTxCapabilities caps = response.Item1;
                    // On failure the state reported by the sender in Item2 is passed through, and
                    // _sender is left unchanged.
                    if (caps == null)
                    {
                        return new FaxTxServiceResult
                        {
                            State = response.Item2,
                            ErrorLocation = new StackTrace(),
                            Detail = "The connection to selected device could not be established."
                        };
                    }
                    else
                    {
                        obtainedCapabilities = caps;
                        // Stored only after capabilities were obtained, so a failed attempt does
                        // not enable the preview and send methods.
                        _sender = sender;
                        // Indicate successful connection to device
                        return new FaxTxServiceResult { State = FaxTxState.Success };
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, whether from creating the sender or from querying it, becomes
                // ErrorOthers carrying its message.
                return new FaxTxServiceResult
                {
                    State = FaxTxState.ErrorOthers,
                    ErrorLocation = new StackTrace(e),
                    Detail = e.Message
                };
            }
            finally
            {
                capabilities = obtainedCapabilities;
            }
        }

        /// <summary>
        /// A subclass can override this to supply a different NetworkFaxSender.
        /// </summary>
        protected internal virtual NetworkFaxSender CreateNetworkFaxSender(DeviceInfo deviceInfo)
        {
            return new NetworkFaxSender(deviceInfo);
        }

        /// <inheritdoc/>
        /// <para>See also <see cref="Norvirex.Imaging.IBrFaxImageCreator.GetImagingInfo"/></para>
        public override FaxTxServiceResult GetImagingInfo(FaxTxImageParams ticket, out ImagingInfo rect)
        {
            // This check sits outside the try, so a null ticket throws instead of becoming an
            // ErrorInvalidParam result.
            if (ticket == null)
            {
                throw new ArgumentNullException("Argument must not be null");
            }
            ImagingInfo imagingInfo = null;
            try
            {
                IBrFaxImageCreator imageCreator = Environment.Current.CreateFaxImageCreator();
                BrFaxImageParameters imageParams = ADKCoreFaxTxUtils.ToBrFaxImageParameters(ticket);
                // headerInfo is non-null only when the ticket has a CustomHeader.
                BrFaxImageHeaderInfo headerInfo = ticket.CustomHeader == null ? null : new BrFaxImageHeaderInfo();

                var result = imageCreator.GetImagingInfo(imageParams, headerInfo);
                RectSize size = new RectSize();
                size.Unit = MeasurementUnit.MM;
                // PaperSize values are scaled by 1000 and truncated toward zero by the int cast.
                size.Width = (int)(result.Item1.PaperSize.Width * 1000.0);
                size.Height = (int)(result.Item1.PaperSize.Height * 1000.0);
                Resolution resolution = new Resolution();

                // Fine uses 200 by 200 dpi; every other resolution uses 200 by 100.
                if (ticket.Resolution == FaxTxResolution.Fine)
                {
                    resolution.XDpi = 200;
                    resolution.YDpi = 200;
                }
                else
                {
                    resolution.XDpi = 200;
                    resolution.YDpi = 100;
                }
                ImagingInfo.PixelArea imageArea = new ImagingInfo.PixelArea();
                // Pixel counts are the returned area times the dpi, truncated. For example, a
                // height of 11 gives 11 * 100 = 1100 rows at a non-Fine resolution and 2200 at
                // Fine.
                imageArea.Width = (Int32)(result.Item2.Width * resolution.XDpi);
                imageArea.Height = (Int32)(result.Item2.Height * resolution.YDpi);
                imagingInfo = new ImagingInfo(size, resolution, imageArea);
                return new FaxTxServiceResult { State = FaxTxState.Success };
            }
            catch (Exception e)
            {
                // Any failure while building the info, including one from the parameter
                // conversion, is reported as ErrorInvalidParam with the exception message.
                return new FaxTxServiceResult
                {
                    State = FaxTxState.ErrorInvalidParam,
                    Detail = e.Message,
                    ErrorLocation = new StackTrace(e)
                };
            }
            finally
            {
                rect = imagingInfo;
            }
        }

        /// <inheritdoc/>
        public override async System.Threading.Tasks.Task StartCreateFaxTxPreview(List<FileInfo> sourceImages, FaxTxImageParams param, Int32 previewWidthMax, Int32 previewHeightMax, FaxTxPreviewCallback callback)
        {
            // In this async method these exceptions are not thrown straight to the caller; they
            // fault the returned Task and surface when it is awaited. All of them come before
            // MarkTask, so a rejected call never holds the preview slot.
            if (_sender == null)
            {
                throw new InvalidOperationException("This api might not be supported for your device.");
            }
            if (param == null || callback == null || sourceImages == null)
            {
                throw new ArgumentNullException("Argument must not be null.");
            }
            if (previewWidthMax <= 0 || previewHeightMax <= 0)
            {
                throw new ArgumentException("Preview max must be positive.");
            }
            if (param.CacheDir == null)
            {
                throw new ArgumentException("Valid argument directory for cache must be passed.");
            }
            if (sourceImages.Count < 1)
            {
                throw new ArgumentException("Valid argument member must be set.");
            }
            // MarkTask returns false while a preview started earlier has not finished.
            if (!MarkTask(ExecutionTask.CreatePreview, true)) {
                throw new InvalidOperationException("This api could not be called again during previous call processing.");
            }
            try {
                // Cleared before the worker starts, so an Abort issued before this call does not
                // cancel this run.
                this._cancelPreview = false;
                FaxTxServiceResult previewResult = await System.Threading.Tasks.Task.Run<FaxTxServiceResult>(() =>
                {
                    int cnt = 0;
                    int max = sourceImages.Count;
                    // The page total is reported before any page is rendered. Pages are numbered
                    // from 1 by the pre-increment below. For three images the page callbacks carry
                    // ProcessingPleaseRequestNext, ProcessingPleaseRequestNext, then Success.
                    callback.FaxTxTotalPagesCallback(new FaxTxServiceResult(), max);
                    foreach (IBrFileInfo brFileInfo in ADKCoreFaxTxUtils.ToIBrFileInfoList(sourceImages))
                    {
                        FaxTxPreviewImage image;
                        FaxTxServiceResult callResult = _sender.CreatePreview(brFileInfo, param, previewWidthMax, previewHeightMax, ++cnt, max, out image);
                        if (callResult.State != FaxTxState.Success || image == null)
                        {
                            // A failed page or a missing image ends the loop. That result reaches
                            // the callback through the check after the await, not here.
                            return callResult;
                        }
                        callback.FaxTxPreviewCallback(new FaxTxServiceResult { State = cnt < max ? FaxTxState.ProcessingPleaseRequestNext : FaxTxState.Success }, image);
                        // Cancellation is checked only after a page has been delivered, so the
                        // page being rendered when Abort is called still reaches the callback.
                        if (_cancelPreview)
                        {
                            return new FaxTxServiceResult { State = FaxTxState.ErrorCancel, Detail = "Service is aborted.", ErrorLocation = new StackTrace() };
                        }
                    }
                    return new FaxTxServiceResult();
                }).ConfigureAwait(false);
                //This is the method using asynchronous callback so the call has to be done away with Task block.
                if (previewResult.State != FaxTxState.Success)
                {
                    // An unsuccessful outcome is reported once more with a null image. Because of
                    // ConfigureAwait(false), this callback and the release in finally may run on a
                    // thread-pool thread rather than in the caller's context.
                    callback.FaxTxPreviewCallback(previewResult, null);
                }
            }
            finally
            {
                // Runs even when the worker or a callback throws, so the preview slot is released.
                MarkTask(ExecutionTask.CreatePreview, false);
            }
        }

        /// <inheritdoc/>
        public override FaxTxServiceResult CreateFaxTxPreview(FileInfo sourceImage, FaxTxImageParams param, int previewWidthMax, int previewHeightMax, int pageNumber, int totalPages, out FaxTxPreviewImage image)
        {
            // This is the synchronous single-page variant and takes no task slot. Unlike
            // StartSendFax, it requires CacheDir to be non-null but not to exist. It does check
            // that the source file exists.
            if (_sender == null)
            {
                throw new InvalidOperationException("This api might not be supported for your device.");
            }
            if (sourceImage == null || param == null)
            {
                throw new ArgumentNullException("Argument must not be null.");
            }
            if (previewWidthMax <= 0 || previewHeightMax <= 0)
            {
                throw new ArgumentException("Preview max must be positive.");
            }
            if (param.CacheDir == null)
            {
                throw new ArgumentException("Valid argument directory for cache must be passed.");
            }
            var brIO = ADKCoreFaxTxUtils.ToIBrFileInfo(sourceImage);
            if(!brIO.Exists())
            {
                throw new ArgumentException("Valid argument member must be correctly set.");
            }
            // pageNumber and totalPages are passed through unchecked.
            return _sender.CreatePreview(brIO, param, previewWidthMax, previewHeightMax, pageNumber, totalPages, out image);
        }

        /// <inheritdoc/>
        public override async System.Threading.Tasks.Task StartSendFax(FaxTxJob job, FaxTxResultCallback callback)
        {
            // As in the preview method, these exceptions fault the returned Task. Here the cache
            // directory must both be set and exist.
            if (_sender == null)
            {
                throw new InvalidOperationException("This api might not be supported for your device.");
            }
            if (job == null || callback == null)
            {
                throw new ArgumentNullException("Argument must not be null.");
            }
            if (job.ImageParams == null || job.SourceImages == null || job.SourceImages.Count < 1 || job.Addresses == null || job.Addresses.Count < 1)
            {
                throw new ArgumentException("Valid argument member must be set.");
            }
            if (job.ImageParams.CacheDir == null || !job.ImageParams.CacheDir.Exists)
            {
                throw new ArgumentException("Valid argument directory for cache must be passed.");
            }
            // A second send while one is in progress is refused.
            if (!MarkTask(ExecutionTask.FaxSending, true)) {
                throw new InvalidOperationException("This api could not be called again during previous call processing.");
            }
            try
            {
                // The final callback reports PROGRESS_END whatever state SendFax returned. If
                // SendFax throws, no final callback is made, but finally still releases the slot.
                FaxTxServiceResult sendResult = await this._sender.SendFax(job, callback);
                // This is the method using asynchronous callback, so send completion status in this stage, not in the closure handler.
                callback.FaxTxResultCallback(sendResult, PROGRESS_END);
            }
            finally
            {
                MarkTask(ExecutionTask.FaxSending, false);
            }
        }

        /// <inheritdoc/>
        public override void Abort()
        {
            // The flag is raised even when there is no sender. _sender.Cancel is forwarded
            // whenever a sender exists, whether a preview, a send or nothing is running.
            _cancelPreview = true;
            if (_sender != null)
            {
                _sender.Cancel();
            }
        }
    }
}
