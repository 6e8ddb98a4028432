/*
 * Wraps an injected print adapter so callers can query capabilities and print areas, generate
 * preview images and print, with each outcome recorded as the last error info and logged. Preview
 * generation and printing share one try-lock, so at most one of them runs at a time on an
 * instance, and a second request is refused with ProhibitOperation instead of waiting. Cancel
 * checks that same lock and a cancel flag under a separate monitor, then tells the adapter to
 * abort. The running preview or print clears the flag and releases the lock together under that
 * monitor, so Cancel never acts on a job that has already finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Functions.ADK;

namespace Elravo.Functions.BaseFunc
{
    /// <summary>
    /// Generates preview images and prints documents.
    /// </summary>
    public class ESPrintProvider : ErrorBase
    {
        #region Error

        /// <summary>
        /// function code
        /// </summary>
        protected override FunctionCode FunctionCode => FunctionCode.ESPrint;

        #endregion Error

        #region Members

        /// <summary>
        /// Lock object of GetPreviewImages processing.
        /// </summary>
        TryLockSemaphore _previewLockObj = new TryLockSemaphore(1);

        /// <summary>
        /// Lock object of Print processing.
        /// </summary>
        TryLockSemaphore _printLockObj = new TryLockSemaphore(1);

        /// <summary>
        /// Lock object of Cancel processing.
        /// </summary>
        object _cancelLockObj = new object();

        /// <summary>
        /// Adk instance.
        /// </summary>
        private IADKESPrint adkESPrint;

        /// <summary>
        /// Is Cancel requested while printing or generating preview images?
        /// </summary>
        private bool cancelRequested = false;

        #endregion Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ESPrintProvider"/> class.
        /// </summary>
        /// <param name="deviceInfoCapability"></param>
        /// <param name="capabilities"></param>
        public ESPrintProvider(DeviceInfoCapability deviceInfoCapability, ESPrintCapability capabilities = null)
        {
            // If resolving or configuring the adapter throws, the constructor still completes; the
            // failure is only stored as last error info and logged, blocking on the log write
            // because a constructor cannot await.
            try
            {
                // The adapter comes from the DI container, and the device info and optional
                // capabilities are passed to it before any other call is made.
                this.adkESPrint = RDI.Resolve<IADKESPrint>();
                this.adkESPrint.SetDeviceInfo(deviceInfoCapability, capabilities);
            }
            catch (Exception ex)
            {
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.ESPrint, MajorCode.Invalid, MinorCode.Invalid));
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcException, "ESPrintProvider.Constructor Exception",
                    LogOutput.TypeCritical,
                    this.GetLastErrorInfo()).Wait();
            }
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Get ESPrint capabilities.
        /// </summary>
        /// <returns>ESPrint capabilities</returns>
        public async Task<ESPrintCapability> GetPrintCapability()
        {
            // Trace logging brackets the call; the capability object is logged on success and the
            // converted error on failure.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcStart, "ESPrintProvider.GetPrintCapability Start",
            LogOutput.TypeMethodTrace).ConfigureAwait(false);

            // Declared outside the lambda so that the out argument written inside Task.Run is
            // visible here once the task completes.
            ESPrintCapability printCapability = null;
            try
            {
                // The adapter call is synchronous and returns its data through an out parameter,
                // so it is moved to a thread-pool task and awaited.
                await Task.Run(() => this.adkESPrint.GetPrintCapabilities(out printCapability)).ConfigureAwait(false);

                // Response
                this.SetLastErrorInfo(ElravoCoreErrorCode.OK, null);

                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcEnd, "ESPrintProvider.GetPrintCapability End",
                LogOutput.TypeMethodTrace, GetLastErrorInfo(), LogOutput.ObjectContainer(printCapability)).ConfigureAwait(false);

                // On success the last error info is reset to OK before the capability is returned.
                return printCapability;
            }
            catch (Exception ex)
            {
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.ESPrint, MajorCode.Invalid, MinorCode.Invalid));
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcException, "ESPrintProvider.GetPrintCapability Exception",
                LogOutput.TypeCritical,
                this.GetLastErrorInfo()).ConfigureAwait(false);

                // Any exception from the adapter or from logging ends here: the caller gets null
                // and must read the last error info to learn why.
                return null;
            }
        }

        /// <summary>
        /// Get print area for each paper size.
        /// </summary>
        /// <param name="ticket">Print ticket which includes paper size and print density.</param>
        /// <returns>Specifies the valid print area for each paper size.</returns>
        public async Task<PrintArea> GetPrintArea(ESPrintProviderParam ticket)
        {
            // Follows the same pattern as GetPrintCapability, but the ticket is passed through to
            // the adapter unchanged.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcStart, "ESPrintProvider.GetPrintArea Start",
            LogOutput.TypeMethodTrace);

            PrintArea printArea = null;
            try
            {
                // Task.Run offloads the synchronous adapter call; printArea is filled through the
                // captured out variable.
                await Task.Run(() => this.adkESPrint.GetPrintArea(ticket, out printArea)).ConfigureAwait(false);

                // Response
                this.SetLastErrorInfo(ElravoCoreErrorCode.OK, null);

                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcEnd, "ESPrintProvider.GetPrintArea End",
                LogOutput.TypeMethodTrace,
                GetLastErrorInfo(), LogOutput.ObjectContainer(printArea));

                return printArea;
            }
            catch (Exception ex)
            {
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.ESPrint, MajorCode.Invalid, MinorCode.Invalid));
                // In this path the exception log write is waited on synchronously rather than
                // awaited.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcException, "ESPrintProvider.GetPrintArea Exception",
                LogOutput.TypeCritical,
                GetLastErrorInfo()).Wait();

                // A null area means failure; the cause is in the last error info.
                return null;
            }
        }
        #endregion Public Methods

        #region Asynchronous state transition methods

        /// <summary>
        /// Generate preview images.
        /// </summary>
        /// <param name="param">ESPrint parameters.</param>
        /// <param name="statusCallback">Callback which notifies process status.</param>
        /// <param name="callback">Callback which notifies progress.</param>
        /// <returns>Preview result.</returns>
        public async Task<ESPreviewImagesResult> GetPreviewImages(
            ESPrintProviderParam param, Action<BaseFuncStatus> statusCallback, Action<ESPreviewImageResult> callback)
        {
            // The input parameters are logged before the lock is tried, so even refused requests
            // leave a trace of what was asked.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcStart, "ESPrintProvider.GetPreviewImages Start",
                LogOutput.TypeMethodTrace,
                null, LogOutput.ObjectContainer(param)).ConfigureAwait(false);

            // Takes the same lock as Print, not the preview lock, so a preview and a print exclude
            // each other, and Cancel can abort either of them.
            if (this._printLockObj.TryLock())
            {
                ESPreviewImagesResult result = null;
                // Starts as Error and is overwritten by each status callback; if the adapter never
                // reports a status, the final result state stays Error.
                var status = BaseFuncState.Error;
                // Collects every page delivered by the progress callback; the same list is
                // returned in the final result, including after an exception, so partial previews
                // are kept.
                var imageList = new List<ESPrintPreveiwImage>();
                // Local function handed to the adapter: it records the latest state for the final
                // result and forwards each status to the caller after logging it synchronously.
                void adkStatusCallback(ADKESPrintStatus adkPrintStatus)
                {
                    status = adkPrintStatus.State;

                    var baseFuncStatus = new BaseFuncStatus(adkPrintStatus.ElravoErrorInfo, adkPrintStatus.State);
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Any, "ESPrintProvider.GetPreviewImages StatusCallback",
                        LogOutput.TypeMethodTrace
                        , null, LogOutput.ObjectContainer(baseFuncStatus)).Wait();

                    statusCallback(baseFuncStatus);
                }

                // Local function handed to the adapter: it copies each preview page into the
                // public image type, adds it to the list and reports it to the caller as an
                // InProgress result.
                void adkProgressCallback(ADKESPrintPreviewProgress adkPrintPreviewProgress)
                {
                    // enum translate
                    var image = new ESPrintPreveiwImage();
                    image.HeightPixel = adkPrintPreviewProgress.ElravoPrintPreviewImage.HeightPixel;
                    image.WidthPixel = adkPrintPreviewProgress.ElravoPrintPreviewImage.WidthPixel;
                    image.PageIndex = adkPrintPreviewProgress.ElravoPrintPreviewImage.PageIndex;
                    image.PreviewFileType = adkPrintPreviewProgress.ElravoPrintPreviewImage.PreviewFileType;
                    image.PreviewImage = adkPrintPreviewProgress.ElravoPrintPreviewImage.PreviewImage;
                    image.SourceImages = adkPrintPreviewProgress.ElravoPrintPreviewImage.SourceImages;
                    // PageIndex is assigned twice; this later assignment, from the progress
                    // object, is the value the image keeps.
                    image.PageIndex = adkPrintPreviewProgress.PageIndex;
                    // Translates the adapter's rotation into the public enum. Any value outside
                    // the four known angles is reported as ClockWise_0.
                    switch (adkPrintPreviewProgress.ElravoPrintPreviewImage.TopSideAngle)
                    {
                        case ElravoRotateDegree.ClockWise_0:
                            image.TopSideAngle = PrintPreveiwImage.RotateDegree.ClockWise_0;
                            break;
                        case ElravoRotateDegree.ClockWise_90:
                            image.TopSideAngle = PrintPreveiwImage.RotateDegree.ClockWise_90;
                            break;
                        case ElravoRotateDegree.ClockWise_180:
                            image.TopSideAngle = PrintPreveiwImage.RotateDegree.ClockWise_180;
                            break;
                        case ElravoRotateDegree.ClockWise_270:
                            image.TopSideAngle = PrintPreveiwImage.RotateDegree.ClockWise_270;
                            break;
                        default:
                            image.TopSideAngle = PrintPreveiwImage.RotateDegree.ClockWise_0;
                            break;
                    }

                    imageList.Add(image);

                    // Each per-page result carries InProgress and the adapter's progress value;
                    // the final state is only set in the result built after
                    // StartCreatePrintPreview returns.
                    var imageResult = new ESPreviewImageResult(BaseFuncState.InProgress, adkPrintPreviewProgress.Progress, image, null);
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Any, "ESPrintProvider.GetPreviewImages ProgressCallback",
                        LogOutput.TypeMethodTrace,
                        null, LogOutput.ObjectContainer(imageResult)).Wait();

                    callback(imageResult);
                }

                try
                {
                    // The callbacks may run during this await; status and imageList are shared
                    // with them through the closures.
                    var adkPreviewResult = await this.adkESPrint.StartCreatePrintPreview(param, adkStatusCallback, adkProgressCallback).ConfigureAwait(false);

                    // Response
                    result = new ESPreviewImagesResult(status, imageList, adkPreviewResult.ADKFuncStatus.ElravoErrorInfo);
                    // Last error info is only updated on failure, so after a successful preview it
                    // still holds whatever an earlier call left there.
                    if (result.ElravoErrorInfo.ElravoCoreErrorCode != ElravoCoreErrorCode.OK)
                    {
                        this.SetLastErrorInfo(result.ElravoErrorInfo);
                    }

                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcEnd, "ESPrintProvider.GetPreviewImages End",
                        LogOutput.TypeMethodTrace, GetLastErrorInfo(), LogOutput.ObjectContainer(result)).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    // Any exception, including one thrown by a caller's callback that propagates
                    // back out of the adapter, is converted and produces an Error result holding
                    // the images gathered so far.
                    this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.ESPrint, MajorCode.Invalid, MinorCode.Invalid));
                    result = new ESPreviewImagesResult(BaseFuncState.Error, imageList, this.GetLastErrorInfo());
                    status = BaseFuncState.Error;

                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcException, "ESPrintProvider.GetPreviewImages Exception",
                        LogOutput.TypeCritical, GetLastErrorInfo(), LogOutput.ObjectContainer(result)).ConfigureAwait(false);
                }
                finally
                {
                    // Clearing the flag and releasing the lock under the cancel monitor makes the
                    // pair atomic for Cancel: Cancel sees either a running job with its flag
                    // intact or a free lock, never a released lock with a stale flag.
                    lock (this._cancelLockObj)
                    {
                        // Reset here so that a cancel aimed at this job does not affect the next
                        // preview or print.
                        this.cancelRequested = false;
                        this._printLockObj.Release();
                    }
                }
                return result;
            }
            else
            {
                // Another preview or print holds the lock: the request is rejected at once with
                // ProhibitOperation, and the result has no image list.
                this.SetLastErrorInfo(ElravoCoreErrorCode.ProhibitOperation, null);
                var result = new ESPreviewImagesResult(BaseFuncState.Error, null, this.GetLastErrorInfo());

                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProhibitOperation, "ESPrintProvider.GetPreviewImages ProhibitOperation",
                    LogOutput.TypeCritical, GetLastErrorInfo(), LogOutput.ObjectContainer(result));
                return result;
            }
        }

        /// <summary>
        /// Print a job.
        /// </summary>
        /// <param name="param">ESPrint parameters.</param>
        /// <param name="statusCallback">Callback which notifies process status.</param>
        /// <param name="progressCallback">Callback which notifies progress.</param>
        /// <returns>Print result.</returns>
        public async Task<ESPrintResult> Print(
            ESPrintProviderParam param, Action<BaseFuncStatus> statusCallback, Action<ESPrintProgress> progressCallback)
        {
            // Logged before the lock is tried, like the preview path.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcStart, "ESPrintProvider.Print Start",
            LogOutput.TypeMethodTrace,
            null, LogOutput.ObjectContainer(param));

            // Shares the lock with GetPreviewImages, so a print cannot start while a preview is
            // running, and the reverse also holds.
            if (this._printLockObj.TryLock())
            {
                ESPrintResult result = null;
                // Local function that maps the adapter's state for the caller: only Error passes
                // the adapter's error info through, InProgress and Complete are sent with OK, and
                // any other state is reported as Complete.
                void adkStatusCallback(ADKESPrintStatus adkPrintStatus)
                {
                    // enum translate
                    BaseFuncState status = BaseFuncState.Complete;
                    var errorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.OK);
                    switch (adkPrintStatus.State)
                    {
                        case BaseFuncState.InProgress:
                            status = BaseFuncState.InProgress;
                            errorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.OK);
                            break;
                        case BaseFuncState.Error:
                            status = BaseFuncState.Error;
                            errorInfo = adkPrintStatus.ElravoErrorInfo;
                            break;
                        case BaseFuncState.Complete:
                        default:
                            status = BaseFuncState.Complete;
                            errorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.OK);
                            break;
                    }

                    var baseFuncStatus = new BaseFuncStatus(errorInfo, status);
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Any, "ESPrintProvider.Print StatusCallback",
                        LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(baseFuncStatus)).Wait();

                    statusCallback(baseFuncStatus);
                }

                // Local function that forwards page index, total page count and progress, but
                // stops forwarding once Cancel has set the flag, so the caller gets no progress
                // updates after asking to cancel.
                void adkProgressCallback(ADKESPrintProgress adkPrintProgress)
                {
                    var printProgress = new ESPrintProgress(adkPrintProgress.PageIndex, adkPrintProgress.PageTotalNum, adkPrintProgress.Progress);
                    // The flag is read without taking the cancel monitor, so a progress call that
                    // overlaps the moment Cancel sets the flag may still be forwarded.
                    if (this.cancelRequested == true)
                    {
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Any, "ProgressCallback doesn't send, because Cancel is requested.",
                            LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(printProgress)).Wait();
                        return;
                    }
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Any, "ESPrintProvider.Print ProgressCallback",
                        LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(printProgress)).Wait();

                    progressCallback(printProgress);
                }

                try
                {
                    // Unlike the preview call, this await does not use ConfigureAwait(false).
                    var adkPrintResult = await this.adkESPrint.StartPrint(param, adkStatusCallback, adkProgressCallback);

                    // Response
                    result = new ESPrintResult(adkPrintResult.State, adkPrintResult.ADKFuncStatus.ElravoErrorInfo);
                    // As in preview, the last error info changes only when the adapter reports a
                    // failure.
                    if (result.ElravoErrorInfo.ElravoCoreErrorCode != ElravoCoreErrorCode.OK)
                    {
                        this.SetLastErrorInfo(result.ElravoErrorInfo);
                    }

                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcEnd, "ESPrintProvider.Print End",
                        LogOutput.TypeMethodTrace, GetLastErrorInfo(), LogOutput.ObjectContainer(result));
                }
                catch (Exception ex)
                {
                    // Exceptions from the adapter or from a caller's callback are turned into an
                    // Error result rather than rethrown.
                    this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.ESPrint, MajorCode.Invalid, MinorCode.Invalid));
                    result = new ESPrintResult(BaseFuncState.Error, this.GetLastErrorInfo());

                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcException, "ESPrintProvider.Print Exception",
                        LogOutput.TypeCritical, GetLastErrorInfo(), LogOutput.ObjectContainer(result)).Wait();
                }
                finally
                {
                    // Release print process.
                    lock (this._cancelLockObj)
                    {
                        // Cleared together with the lock release under the cancel monitor,
                        // matching the preview path, so that Cancel's re-check under that monitor
                        // sees a consistent state.
                        this.cancelRequested = false;
                        this._printLockObj.Release();
                    }
                }
                return result;
            }
            else
            {
                this.SetLastErrorInfo(ElravoCoreErrorCode.ProhibitOperation, null);

                // Busy case: no adapter call is made and the caller gets an Error result with
                // ProhibitOperation.
                var result = new ESPrintResult(BaseFuncState.Error, this.GetLastErrorInfo());
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProhibitOperation, "ESPrintProvider.Print ProhibitOperation",
                    LogOutput.TypeCritical, GetLastErrorInfo(), LogOutput.ObjectContainer(result));
                return result;
            }
        }
        #endregion Asynchronous state transition methods

        #region Synchronous state transition methods

        /// <summary>
        /// Cancel an ongoing print job.
        /// </summary>
        /// <returns>Result: True or False</returns>
        public bool Cancel()
        {
            // Synchronous method, so every log write blocks on its task.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcStart, "ESPrintProvider.Cancel Start",
                            LogOutput.TypeMethodTrace).Wait();
            // A successful TryLock means no preview or print is running; the lock is given back
            // and the method falls through to ProhibitOperation.
            if (!this._printLockObj.TryLock())
            {
                try
                {
                    // Holding the cancel monitor stops a running job from releasing the lock and
                    // clearing the flag while this check and the abort take place.
                    lock (this._cancelLockObj)
                    {
                        // If cancel request is accepted, return true. A job that released the
                        // print lock before this lock was taken is not cancelled.
                        bool lockFree = this._printLockObj.TryLock();
                        // The job finished between the first check and entering the monitor; the
                        // lock just taken is returned, and the method falls through to
                        // ProhibitOperation.
                        if (lockFree) { this._printLockObj.Release(); }
                        // A second Cancel for the same job finds the flag already set and falls
                        // through to return false, so Abort is sent at most once per job.
                        if (!lockFree && this.cancelRequested == false)
                        {
                            // Set before Abort, so the print progress callback starts suppressing
                            // updates even if Abort then throws; the running job's finally block
                            // clears the flag.
                            this.cancelRequested = true;

                            // Processing Cancel
                            this.adkESPrint.Abort();

                            // True only means the abort request was sent; the job's own result and
                            // status callbacks report how it actually ended.
                            this.SetLastErrorInfo(ElravoCoreErrorCode.Canceled, null);

                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcEnd, "ESPrintProvider.Cancel End",
                                LogOutput.TypeMethodTrace, GetLastErrorInfo(), LogOutput.ObjectContainer(true)).Wait();
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure inside the monitor, such as Abort throwing, returns false; the
                    // flag may already be set and stays set until the job ends.
                    this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.ESPrint, MajorCode.Invalid, MinorCode.Invalid));
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProcException, "ESPrintProvider.Cancel Exception",
                        LogOutput.TypeCritical,
                        this.GetLastErrorInfo()).Wait();

                    // Failed.
                    return false;
                }
            }
            else
            {
                // Releases the lock taken by the probe at the top, so the probe leaves the lock
                // free.
                _printLockObj.Release();
            }

            // Reached when nothing is running, when the job finished during the check, or when a
            // cancel was already requested; all three report ProhibitOperation and return false.
            this.SetLastErrorInfo(ElravoCoreErrorCode.ProhibitOperation, null);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProhibitOperation, "ESPrintProvider.Cancel ProhibitOperation",
                LogOutput.TypeCritical, GetLastErrorInfo(), LogOutput.ObjectContainer(false)).Wait();
            return false;
        }
        #endregion Synchronous state transition methods

        #region Dispose

        /// <summary>
        /// Disposed.
        /// </summary>
        bool disposed = false;

        /// <summary>
        /// Release processing
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Repeated calls do nothing after the first.
            if (this.disposed)
                return;

            // The semaphores are managed objects, so they are disposed only on the disposing path;
            // the flag is set on both paths.
            if (disposing)
            {
                {
                    // The preview lock is only created and disposed in this class; no method here
                    // acquires it.
                    this._previewLockObj?.Dispose();
                }

                {
                    // Disposing while a preview or print holds this lock leaves that job to call
                    // Release on a disposed semaphore in its finally block.
                    this._printLockObj?.Dispose();
                }
            }

            // Marked after the resources are released, so an exception while disposing leaves the
            // flag unset.
            disposed = true;
        }

        #endregion Dispose
    }
}
