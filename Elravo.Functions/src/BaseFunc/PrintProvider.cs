/*
 * Wraps a device print interface resolved from the DI container, exposing capability and
 * print-area queries, preview-image generation, printing and cancellation. Failures are recorded
 * through SetLastErrorInfo and returned as null or error results rather than thrown. Print and
 * GetPreviewImages share one non-blocking lock, so only one job runs at a time and a second call
 * returns ProhibitOperation at once. Cancel probes that lock and calls Abort at most once per
 * running job, using a flag that the job clears under a second lock when it releases. Every path
 * logs through LogOutput.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Functions.ADK;
using Elravo.Common.Error;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Device;

namespace Elravo.Functions.BaseFunc
{
    /// <summary>
    /// PrintProvider
    /// </summary>
    public class PrintProvider : ErrorBase
    {
        /// <summary>
        /// FunctionCode
        /// </summary>
        protected override FunctionCode FunctionCode => FunctionCode.PrintProvider;
        
        /// <summary>
        /// ADKPrint
        /// </summary>
        private IADKPrint adkPrint;

        /// <summary>
        /// PreviewLock Object
        /// </summary>
        private TryLockSemaphore _previewLockObj = new TryLockSemaphore(1);

        /// <summary>
        /// PrintLock Object
        /// </summary>
        private TryLockSemaphore _printLockObj = new TryLockSemaphore(1);

        /// <summary>
        /// CancelLock Object
        /// </summary>
        private object _cancelLockObj = new object();

        /// <summary>
        /// call cancel or not
        /// </summary>
        private bool cancelRequested = false;

        /// <summary>
        /// Makes Dispose idempotent, so a second call returns at once without disposing the
        /// semaphores again.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceInfoCapability">DeviceInfoCapability</param>
        /// <param name="capabilities">PrintCapability</param>
        public PrintProvider(DeviceInfoCapability deviceInfoCapability, PrintCapability capabilities = null)
        {
            // Errors here are recorded and logged, not rethrown, so construction itself always
            // completes.
            try
            {
                adkPrint = RDI.Resolve<IADKPrint>();
                // The device info and optional capabilities are handed to the ADK once, here.
                // Every later call relies on this setup.
                adkPrint.SetDeviceInfo(deviceInfoCapability, capabilities);
            }
            catch (Exception ex)
            {
                this.SetLastErrorInfo(
                    ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.PrintProvider));
                // Waited on synchronously because a constructor cannot await.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "PrintProvider.Constructor Exception", LogOutput.TypeCritical, GetLastErrorInfo()).Wait();
            }
        }

        /// <summary>
        /// GetPrintCapability
        /// </summary>
        /// <returns>PrintCapability</returns>
        public async Task<PrintCapability> GetPrintCapability()
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodStart,
                $"PrintProvider.GetPrintCapability Start", LogOutput.TypeMethodTrace);
            try
            {
                PrintCapability printCapability = null;
                printCapability = CreatePrintCapability();
                // The ADK query is synchronous, so it runs on a pool thread to keep the caller
                // from blocking. ConfigureAwait(false) lets the rest of the method resume on any
                // thread.
                await Task.Run(() =>
                {
                    // As an out argument, printCapability is always reassigned by the callee, so
                    // the value returned is whatever the ADK writes.
                    adkPrint.GetPrintCapabilities(out printCapability);
                }).ConfigureAwait(false);
                // Success is recorded only after the ADK call returns without throwing.
                SetLastErrorInfo(ElravoCoreErrorCode.Success);
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodEnd,
                    $"PrintProvider.GetPrintCapability End", LogOutput.TypeMethodTrace,
                    GetLastErrorInfo(), LogOutput.ObjectContainer(printCapability));
                return printCapability;
            }
            catch (Exception ex)
            {
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.PrintProvider));
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception,
                    $"PrintProvider.GetPrintCapability Exception", LogOutput.TypeCritical, GetLastErrorInfo()).Wait();
                // Null signals failure. The cause is available from GetLastErrorInfo.
                return null;
            }
        }

        /// <summary>
        /// Builds a PrintCapability through its builder with two media sizes and two media weight
        /// types.
        /// </summary>
        private PrintCapability CreatePrintCapability()
        {
            var builder = new PrintCapability.Builder();
            var mediaSizeList = new List<MediaSize>();
            mediaSizeList.Add(MediaSize.PostcardEj);
            mediaSizeList.Add(MediaSize.Size_L_90x130);
            builder.AddRangeMediaSizes(mediaSizeList);

            var mediaTypeList = new List<PrintMediaType>();
            mediaTypeList.Add(PrintMediaType.MediaWeightType_WeakestHigh);
            mediaTypeList.Add(PrintMediaType.MediaWeightType_WeakestLow);
            builder.AddRangeMediaTypes(mediaTypeList);

            return builder.Build();
        }

        /// <summary>
        /// Get Print Area
        /// </summary>
        /// <param name="ticket">PrintTicket</param>
        /// <returns>PrintArea</returns>
        public async Task<PrintArea> GetPrintArea(PrintTicket ticket)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodStart,
                $"PrintProvider.GetPrintArea Start", LogOutput.TypeMethodTrace);
            try
            {
                PrintArea printArea = null;
                // Same pattern as GetPrintCapability: the synchronous ADK call runs on a pool
                // thread, and the ticket is passed to it as given.
                await Task.Run(() =>
                {
                    adkPrint.GetPrintArea(ticket, out printArea);

                }).ConfigureAwait(false);
                SetLastErrorInfo(ElravoCoreErrorCode.Success);
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodEnd,
                    $"PrintProvider.GetPrintArea End", LogOutput.TypeMethodTrace,
                    GetLastErrorInfo(), LogOutput.ObjectContainer(printArea));
                return printArea;
            }
            catch (Exception ex)
            {
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.PrintProvider));
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception,
                    $"PrintProvider.GetPrintArea Exception", LogOutput.TypeCritical, GetLastErrorInfo()).Wait();
                // Null signals failure, with the cause in the last error info.
                return null;
            }
        }

        /// <summary>
        /// Cancel All print execution
        /// </summary>
        /// <param name="force">ADK is force cancel or not</param>
        /// <returns>Cancel Request success/fail</returns>
        public bool Cancel(bool force = false)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodStart,
                $"PrintProvider.Cancel Start", LogOutput.TypeMethodTrace);
            // TryLock does not wait. Failure means Print or GetPreviewImages currently holds the
            // lock, which is the only case where cancelling can succeed.
            if (!_printLockObj.TryLock())
            {
                try
                {
                    var isOperation = false;
                    // Only the first Cancel for a running job reaches Abort. Later calls for the
                    // same job find cancelRequested already true and fall through to
                    // ProhibitOperation, as does a call whose job released the lock before this
                    // lock was taken. Abort runs outside this lock so a slow device call does
                    // not block the job's own clean-up.
                    lock (_cancelLockObj)
                    {
                        // Re-probes while holding _cancelLockObj. Jobs clear cancelRequested and
                        // release the print lock under this same lock, so the probe and the flag
                        // update cannot interleave with a job finishing.
                        bool lockFree = _printLockObj.TryLock();
                        // A successful probe actually acquired the semaphore, so it is given
                        // straight back. Otherwise the next Print or preview would be refused.
                        if (lockFree) { _printLockObj.Release(); }
                        if (!lockFree && cancelRequested == false)
                        {
                            cancelRequested = true;
                            isOperation = true;
                        }
                    }
                    if (isOperation)
                    {
                        // Because only the first Cancel sets isOperation, Abort is called at most
                        // once per job. If Abort throws, cancelRequested stays true until the job
                        // releases the lock.
                        adkPrint.Abort(force);
                        this.SetLastErrorInfo(ElravoCoreErrorCode.SuccessCancel);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodEnd,
                            $"PrintProvider.Cancel End", LogOutput.TypeMethodTrace, GetLastErrorInfo(),
                            LogOutput.ObjectContainer(true));
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.PrintProvider));
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception,
                        $"PrintProvider.Cancel Exception", LogOutput.TypeCritical, GetLastErrorInfo());
                    // Abort failures return false with the converted error. A caller that gets
                    // false cannot tell this apart from ProhibitOperation except through the last
                    // error info.
                    return false;
                }
            }
            else
            {
                // Reached when no job is running: the successful TryLock took the semaphore, so it
                // is released before reporting ProhibitOperation.
                _printLockObj.Release();
            }
            // Shared tail for both the idle case and the busy case where an earlier Cancel already
            // requested abort for this job.
            this.SetLastErrorInfo(ElravoCoreErrorCode.ProhibitOperation);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProhibitOperation,
                $"PrintProvider.Cancel ProhibitOperation", LogOutput.TypeCritical, GetLastErrorInfo(),
                LogOutput.ObjectContainer(false));
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // The semaphores are managed objects, so they are released only on the disposing path.
            // The finalizer path only sets the flag.
            if (disposing)
            {
                _previewLockObj?.Dispose();
                _printLockObj?.Dispose();
            }

            disposed = true;
        }

        /// <summary>
        /// Get Print Preview Images
        /// </summary>
        /// <param name="param">PrintProviderParam</param>
        /// <param name="statusCallback">StatusCallback</param>
        /// <param name="callback">Image Create Callback</param>
        /// <returns>Result and ImageList</returns>
        public async Task<PreviewImagesResult> GetPreviewImages(PrintProviderParam param, Action<BaseFuncStatus> statusCallback, Action<PreviewImageResult> callback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodStart,
                $"PrintProvider.GetPreviewImages Start", LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(param));
            // Starts as Error and is overwritten by every status callback. The result therefore
            // carries the last reported state, or Error if the ADK never reported one.
            var previewStatus = BaseFuncState.Error;
            PreviewImagesResult result = null;
            // Collects every image delivered by the progress callback. The list is kept even on
            // exception, so a failed run still returns the images produced before the failure.
            var imageList = new List<PrintPreveiwImage>();
            // Uses the same lock as Print, so a preview and a print never run together. Cancel
            // also treats a running preview as a job to abort.
            if (_printLockObj.TryLock())
            {
                try
                {
                    ADKPrintPreviewResult printPreviewResult = null;
                    printPreviewResult = await adkPrint.StartCreatePrintPreview(param, adkPrintStatus =>
                    {
                        previewStatus = adkPrintStatus.State;
                        var status = new BaseFuncStatus(adkPrintStatus.ElravoErrorInfo, adkPrintStatus.State);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.CallbackStart,
                            $"PrintProvider.GetPreviewImages StatusCallback", LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(status)).Wait();
                        // The caller's callback runs on whatever thread the ADK invokes it from,
                        // after the log write completes.
                        statusCallback(status);
                    }, adkPrintPreviewProgress =>
                    {
                        var image = new PrintPreveiwImage();
                        image.HeightPixel = adkPrintPreviewProgress.ElravoPrintPreviewImage.HeightPixel;
                        image.WidthPixel = adkPrintPreviewProgress.ElravoPrintPreviewImage.WidthPixel;
                        image.PageIndex = adkPrintPreviewProgress.ElravoPrintPreviewImage.PageIndex;
                        image.PreviewFileType = adkPrintPreviewProgress.ElravoPrintPreviewImage.PreviewFileType;
                        image.PreviewImage = adkPrintPreviewProgress.ElravoPrintPreviewImage.PreviewImage;
                        image.SourceImages = adkPrintPreviewProgress.ElravoPrintPreviewImage.SourceImages;
                        // This assignment overwrites the page index copied from the image just
                        // above, so the image carries the progress object's PageIndex.
                        image.PageIndex = adkPrintPreviewProgress.PageIndex;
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
                            // Any rotation value outside the four known angles is reported as no
                            // rotation.
                            default:
                                image.TopSideAngle = PrintPreveiwImage.RotateDegree.ClockWise_0;
                                break;
                        }

                        imageList.Add(image);
                        // Each image is also pushed to the caller as it arrives, tagged InProgress
                        // with the ADK's progress value. This is in addition to the full list
                        // returned at the end.
                        var funcStatus = new PreviewImageResult(BaseFuncState.InProgress,
                            adkPrintPreviewProgress.Progress, image);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.CallbackStart,
                            $"PrintProvider.GetPreviewImages ProgressCallback", LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(funcStatus)).Wait();
                        callback(funcStatus);
                    });
                    // The state comes from the last status callback, while the error info comes
                    // from the ADK's final result object.
                    result = new PreviewImagesResult(previewStatus, imageList, printPreviewResult.ADKFuncStatus.ElravoErrorInfo);
                    
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodEnd,
                        $"PrintProvider.GetPreviewImages End", LogOutput.TypeMethodTrace, GetLastErrorInfo(), LogOutput.ObjectContainer(result));
                }
                catch (Exception ex)
                {
                    this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.PrintProvider));
                    // An exception always yields an Error result holding the images gathered so
                    // far and the converted exception.
                    result = new PreviewImagesResult(BaseFuncState.Error, imageList, this.GetLastErrorInfo());
                    previewStatus = BaseFuncState.Error;
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception,
                        $"PrintProvider.GetPreviewImages Exception", LogOutput.TypeCritical, GetLastErrorInfo(), LogOutput.ObjectContainer(result)).Wait();
                }

                // Clearing the flag and releasing the lock happen together under the cancel lock.
                // If the flag were cleared first and Cancel ran before the release, Cancel would
                // see the lock held, set the flag and leave it true for the next job.
                lock (_cancelLockObj)
                {
                    cancelRequested = false;
                    _printLockObj.Release();
                }
                return result;
            }

            this.SetLastErrorInfo(ElravoCoreErrorCode.ProhibitOperation);
            // Busy path: the image list is null rather than empty, which distinguishes a refused
            // call from a run that produced no images.
            result = new PreviewImagesResult(BaseFuncState.Error, null, this.GetLastErrorInfo());
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProhibitOperation,
                $"PrintProvider.GetPreviewImages ProhibitOperation", LogOutput.TypeCritical, GetLastErrorInfo(), LogOutput.ObjectContainer(result));
            return result;
        }

        /// <summary>
        /// Print
        /// </summary>
        /// <param name="param">PrintProviderParam</param>
        /// <param name="statusCallback">StatusCallback</param>
        /// <param name="progressCallback">ProgressCallback</param>
        /// <returns>PrintResult</returns>
        public async Task<PrintResult> Print(PrintProviderParam param, Action<BaseFuncStatus> statusCallback, Action<PrintProgress> progressCallback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodStart,
                $"PrintProvider.Print Start", LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(param));
            PrintResult result = null;
            // Non-blocking: if another print or preview holds the lock, the method skips straight
            // to ProhibitOperation without waiting.
            if (_printLockObj.TryLock())
            {
                try
                {
                    ADKPrintResult printResult = null;
                    printResult = await adkPrint.StartPrint(param, adkPrintStatus =>
                    {
                        BaseFuncState state = BaseFuncState.Complete;
                        ElravoErrorInfo error = new ElravoErrorInfo(ElravoCoreErrorCode.DevelopCompleted);
                        // Only the Error state forwards the ADK's own error info. InProgress,
                        // Complete and any unlisted state all carry DevelopCompleted, and unlisted
                        // states are reported as Complete.
                        switch (adkPrintStatus.State)
                        {
                            case BaseFuncState.InProgress:
                                state = BaseFuncState.InProgress;
                                error = new ElravoErrorInfo(ElravoCoreErrorCode.DevelopCompleted);
                                break;
                            case BaseFuncState.Error:
                                state = BaseFuncState.Error;
                                error = adkPrintStatus.ElravoErrorInfo;
                                break;
                            case BaseFuncState.Complete:
                                state = BaseFuncState.Complete;
                                error = new ElravoErrorInfo(ElravoCoreErrorCode.DevelopCompleted);
                                break;
                            default:
                                state = BaseFuncState.Complete;
                                error = new ElravoErrorInfo(ElravoCoreErrorCode.DevelopCompleted);
                                break;
                        }

                        var barcode = new BaseFuncStatus(error, state);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.CallbackStart,
                            $"PrintProvider.Print StatusCallback", LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(barcode)).Wait();
                        // Status callbacks keep flowing after Cancel. Only progress callbacks are
                        // suppressed.
                        statusCallback(barcode);
                        
                    }, adkPrintProgress =>
                    {
                        PrintProgress progress = null;
                        // Only these four ADK job states produce a progress report. Any other
                        // state leaves progress null and nothing is sent.
                        switch (adkPrintProgress.State)
                        {
                            case ADKPrintJobState.InProcessingPrepareData:
                                progress = new PrintProgress(PrintJobState.InProcessingPrepareData, adkPrintProgress.PageIndex, adkPrintProgress.PageTotalNum);
                                break;
                            case ADKPrintJobState.InProcessingSendData:
                                progress = new PrintProgress(PrintJobState.InProcessingSendData, adkPrintProgress.PageIndex, adkPrintProgress.PageTotalNum);
                                break;
                            case ADKPrintJobState.UserInterventionRequired:
                                progress = new PrintProgress(PrintJobState.UserInterventionRequired, adkPrintProgress.PageIndex, adkPrintProgress.PageTotalNum);
                                break;
                            case ADKPrintJobState.WaitingInQueue:
                                // Queue waiting is reported by queue position alone, without page
                                // numbers.
                                progress = new PrintProgress(adkPrintProgress.PositionInPrintQueue);
                                break;
                        }

                        if (progress != null)
                        {
                            // Once Cancel has been accepted for this job, progress updates are
                            // logged but no longer passed to the caller, so the UI does not show
                            // progress for a job being aborted.
                            if (cancelRequested)
                            {
                                LogOutput.GetInstance().WriteAsync(LogOutput.Event.CallbackStart,
                                    $"ProgressCallback doesn't send, because Cancel is requested.", LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(progress)).Wait();
                                return;
                            }

                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.CallbackStart,
                                $"PrintProvider.Print ProgressCallback", LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(progress)).Wait();
                            progressCallback(progress);
                        }
                    });
                    // The final state and error come from the ADK's returned result, not from the
                    // last status callback.
                    result = new PrintResult( printResult.State, printResult.ADKFuncStatus.ElravoErrorInfo);
                    // The last error is updated only for a non-DevelopCompleted code. A completed
                    // print therefore leaves the previously recorded error info unchanged.
                    if (result.ElravoErrorInfo.ElravoCoreErrorCode != ElravoCoreErrorCode.DevelopCompleted)
                    {
                        this.SetLastErrorInfo(result.ElravoErrorInfo);
                    }
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodEnd,
                        $"PrintProvider.Print End", LogOutput.TypeMethodTrace, GetLastErrorInfo(), LogOutput.ObjectContainer(result));
                }
                catch (Exception ex)
                {
                    this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.PrintProvider));
                    // An exception always becomes an Error result carrying the converted
                    // exception.
                    result = new PrintResult( BaseFuncState.Error, this.GetLastErrorInfo());
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception,
                        $"PrintProvider.Print Exception", LogOutput.TypeCritical, GetLastErrorInfo(), LogOutput.ObjectContainer(result)).Wait();
                }
                // Same paired reset and release as in GetPreviewImages, so a late Cancel cannot
                // leave cancelRequested set for the next job.
                lock (_cancelLockObj)
                {
                    cancelRequested = false;
                    _printLockObj.Release();
                }
                return result;
            }
            
            this.SetLastErrorInfo(ElravoCoreErrorCode.ProhibitOperation);
            // Busy path: returns an Error result with ProhibitOperation, without touching the
            // running job.
            result = new PrintResult( BaseFuncState.Error, this.GetLastErrorInfo());
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProhibitOperation,
                $"PrintProvider.Print ProhibitOperation", LogOutput.TypeCritical, GetLastErrorInfo(), LogOutput.ObjectContainer(result));
            return result;
        }
    }
}
