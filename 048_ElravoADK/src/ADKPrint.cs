/*
 * Bridges the app's print descriptors to an ADK print service, for querying capabilities and print
 * area, generating print previews and running print jobs. SetDeviceInfo must run first, because it
 * resolves the service wrapper and creates the service that every other call uses.
 * StartCreatePrintPreview and StartPrint convert the PrintProviderParam into a PrintJob and hand
 * the wrapper a callback object. That object translates each PrintState the service reports into
 * ADKPrintStatus and progress objects for the caller's delegates, and fills in the result object
 * that the start method returns. Abort and the error path reach the running print job through the
 * shared callback field and the CancelRequest flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using Elravo.ADK.Connector;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.Functions.BaseFunc.ADK;

namespace Elravo.ADK
{

    /// <summary>
    /// Request-style methods throw ElravoCoreException on failure. The two start methods catch
    /// their own exceptions, report them through the status delegate and return the result object
    /// instead.
    /// </summary>
    public class ADKPrint : IADKPrint
    {
        /// <summary>
        /// Resolved and initialised in SetDeviceInfo. The other methods use it without a null
        /// check, so calling them before SetDeviceInfo throws a NullReferenceException.
        /// </summary>
        private IADKPrintServiceWrapper printServiceWrapper;
        /// <summary>
        /// Guards the read of CancelRequest in CheckCancel.
        /// </summary>
        private object lockObj = new object();
        /// <summary>
        /// Set by Abort and checked by CheckCancel during StartPrint. Both start methods clear it
        /// when they finish, so an Abort issued between jobs is forgotten once the next job
        /// completes.
        /// </summary>
        private bool CancelRequest;
        /// <summary>
        /// Passed to ElravoCoreException.ConvertToElravoCoreException so that converted exceptions
        /// are tagged as ADK errors.
        /// </summary>
        private FunctionCode functionCode = FunctionCode.ADK;
        private MajorCode majorCode;
        /// <summary>
        /// Holds the current print job's name only while StartPrint runs. Abort uses it for logging
        /// and then clears it.
        /// </summary>
        private string jobName;
        /// <summary>
        /// The live callback of the running print job, shared so that Abort and ErrroOccer can stop
        /// or fail it. It is null outside StartPrint.
        /// </summary>
        private ADKPrintResultCallbackImpl adkPrintResultCallback;

        /// <summary>
        /// Built from the device capability in SetDeviceInfo and used to create the service.
        /// </summary>
        private Norvirex.AppDevKit.Common.DeviceInfo devinfo;

        /// <summary>
        /// Translation table from ADK print states to core error codes. The DELETE_SPOOLED_DATA
        /// states have no entry, so a lookup for them through
        /// ConvertFromADKPrintErrorCodeToElravoErrorCode yields 0.
        /// </summary>
        internal static Dictionary<PrintState, ElravoCoreErrorCode> printErrorDic = new Dictionary<PrintState, ElravoCoreErrorCode>
        {
            {PrintState.SUCCESS, ElravoCoreErrorCode.SUCCESS},
            {PrintState.OPERATION_PROHIBITED, ElravoCoreErrorCode.ADK_PRINT_OPERATION_PROHIBITED},
            {PrintState.AQUISITION_FAILED, ElravoCoreErrorCode.ADK_PRINT_AQUISITION_FAILED},
            {PrintState.AQUISITION_REFUSED, ElravoCoreErrorCode.ADK_PRINT_AQUISITION_REFUSED},
            {PrintState.END_FAILURE, ElravoCoreErrorCode.ADK_PRINT_END_FAILURE},
            {PrintState.CONNECTION_ERROR, ElravoCoreErrorCode.ADK_COMMUNICATION_ERROR},
            {PrintState.IN_PROGRESS, ElravoCoreErrorCode.ADK_PRINT_IN_PROGRESS},
            {PrintState.CANCEL, ElravoCoreErrorCode.ADK_PRINT_CANCEL},
            {PrintState.DEVICE_ERROR, ElravoCoreErrorCode.ADK_PRINT_ERROR},
            {PrintState.AUTHENTICATION_ERROR, ElravoCoreErrorCode.ADK_AUTHENTICATION_ERROR},
            {PrintState.PARAM_ERROR, ElravoCoreErrorCode.ADK_PRINT_PARAM_ERROR},
            {PrintState.UNSUPPORTED_OPERATION, ElravoCoreErrorCode.ADK_PRINT_UNSUPPORTED_OPERATION},
        };

        /// <summary>
        /// Pairs a service result with a converted preview image.
        /// </summary>
        private struct Results
        {
            public PrintServiceResult printServiceReslut;
            public ElravoPrintPreviewImage elravoPrintPreviewImage;

            public Results(PrintServiceResult printServiceReslut, ElravoPrintPreviewImage elravoPrintPreviewImage)
            {
                this.printServiceReslut = printServiceReslut;
                this.elravoPrintPreviewImage = elravoPrintPreviewImage;
            }
        }

        /// <summary>
        /// Receives preview events from the service and forwards them to the caller's delegates.
        /// The result object it exposes through the constructor's out parameter is filled in as
        /// pages and the final status arrive.
        /// </summary>
        private class PrintPreviewCallbackImpl : PrintPreviewCallback, IDisposable
        {
            private Action<ADKPrintStatus> statusCallback;
            private Action<ADKPrintPreviewProgress> progressCallback;
            /// <summary>
            /// Expected number of preview images, reported as the total in each progress event. It
            /// starts as the estimate from GetTotalPreviewImageNum and is replaced by the page
            /// count once the service reports one.
            /// </summary>
            private int totalPreviewImage;
            private bool callbackFlg = true;
            /// <summary>
            /// A single-slot semaphore. Progress and status deliveries run one at a time, so
            /// imageList and the shared result are never updated concurrently.
            /// </summary>
            private readonly SemaphoreSlim sem = new SemaphoreSlim(initialCount: 1);

            /// <summary>
            /// Shared with the result object built in the constructor, so the result starts in
            /// IN_PROGRESS with no error info.
            /// </summary>
            private ADKPrintStatus adkPrintStatus = new ADKPrintStatus(BaseFuncState.IN_PROGRESS, null, null);
            private ADKPrintPreviewResult adkPrintPreviewResult;
            /// <summary>
            /// Collects every converted preview image. The same list instance is handed to the
            /// result, so the caller sees the images that have arrived so far.
            /// </summary>
            private List<ElravoPrintPreviewImage> imageList = new List<ElravoPrintPreviewImage>();

            public PrintPreviewCallbackImpl(Action<ADKPrintStatus> statusCallback, Action<ADKPrintPreviewProgress> progressCallback, int totalPreviewImage, out ADKPrintPreviewResult adkPrintPreviewResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                this.totalPreviewImage = totalPreviewImage;
                // The out parameter gets this same instance, so later updates made in
                // CallStatusCallback are visible through the caller's reference.
                this.adkPrintPreviewResult = new ADKPrintPreviewResult(adkPrintStatus, imageList, BaseFuncState.IN_PROGRESS, null);
                adkPrintPreviewResult = this.adkPrintPreviewResult;
            }

            public void PrintTotalPagesCallback(PrintServiceResult result, int pageCount)
            {
                // Overrides the estimate passed to the constructor. Progress events sent after
                // this use the service's own count.
                totalPreviewImage = pageCount;
            }

            public void PrintPreviewCallback(PrintServiceResult result, PrintPreviewImage preview)
            {
                ADKPrintStatus adkPrintStatus = null;
                BaseFuncState baseFuncState = BaseFuncState.ERROR;

                // IN_PROGRESS only delivers a page. The DELETE_SPOOLED_DATA states are ignored.
                // Every other state ends with one final status call whose BaseFuncState is SUCCESS
                // only for PrintState.SUCCESS.
                switch (result.State)
                {
                    case PrintState.IN_PROGRESS:
                        // Returns without a status call, so intermediate pages never change the
                        // result state.
                        CallProgressCallback(preview);
                        return;
                    case PrintState.SUCCESS:
                        // The success notification may carry the last page. It is forwarded only
                        // when present, so a null preview does not reach
                        // CreateElravoPrintPreviewImage.
                        if (preview != null)
                        {
                            CallProgressCallback(preview);
                        }
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.SUCCESS, new ElravoErrorInfo(ElravoCoreErrorCode.SUCCESS, result.Detail), null);
                        baseFuncState = BaseFuncState.SUCCESS;
                        break;
                    case PrintState.AQUISITION_FAILED:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.ERROR, new ElravoErrorInfo(ElravoCoreErrorCode.ADK_PRINT_AQUISITION_FAILED, result.Detail), null);
                        break;
                    case PrintState.UNSUPPORTED_OPERATION:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.ERROR, new ElravoErrorInfo(ElravoCoreErrorCode.ADK_PRINT_UNSUPPORTED_OPERATION, result.Detail), null);
                        break;
                    case PrintState.END_FAILURE:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.ERROR, new ElravoErrorInfo(ElravoCoreErrorCode.ADK_PRINT_END_FAILURE, result.Detail), null);
                        break;
                    case PrintState.OPERATION_PROHIBITED:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.ERROR, new ElravoErrorInfo(ElravoCoreErrorCode.ADK_PRINT_OPERATION_PROHIBITED, result.Detail), null);
                        break;
                    case PrintState.CANCEL:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.ERROR, new ElravoErrorInfo(ElravoCoreErrorCode.ADK_PRINT_CANCEL, result.Detail), null);
                        break;
                    case PrintState.AQUISITION_REFUSED:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.ERROR, new ElravoErrorInfo(ElravoCoreErrorCode.ADK_PRINT_AQUISITION_REFUSED, result.Detail), null);
                        break;
                    case PrintState.PARAM_ERROR:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.ERROR, new ElravoErrorInfo(ElravoCoreErrorCode.ADK_PRINT_PARAM_ERROR, result.Detail), null);
                        break;
                    case PrintState.CONNECTION_ERROR:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.ERROR, new ElravoErrorInfo(ElravoCoreErrorCode.ADK_COMMUNICATION_ERROR, result.Detail), null);
                        break;
                    case PrintState.AUTHENTICATION_ERROR:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.ERROR, new ElravoErrorInfo(ElravoCoreErrorCode.ADK_AUTHENTICATION_ERROR, result.Detail), null);
                        break;
                    // Spool cleanup notices have no meaning for a preview and produce neither
                    // progress nor status.
                    case PrintState.DELETE_SPOOLED_DATA_SUCCESS:
                    case PrintState.DELETE_SPOOLED_DATA_FAILURE:
                        return;
                    // Any state not listed here, DEVICE_ERROR included, is reported as the generic
                    // ADK_PRINT_ERROR.
                    default:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.ERROR, new ElravoErrorInfo(ElravoCoreErrorCode.ADK_PRINT_ERROR, result.Detail), null);
                        break;
                }
                // lastCallback is true, so this call also sets the overall result state.
                CallStatusCallback(adkPrintStatus, baseFuncState, true, result.Detail);
            }

            private void CallProgressCallback(PrintPreviewImage preview)
            {
                // Waits for any status delivery in progress, so a page is never added to imageList
                // while the final status is being written.
                sem.Wait();
                try
                {
                if (callbackFlg)
                {
                    ElravoPrintPreviewImage elravoPrintPreviewImage = CreateElravoPrintPreviewImage(preview);
                    // The page index comes from the service. The total is the current value of
                    // totalPreviewImage, which may still be the estimate.
                    ADKPrintPreviewProgress adkPrintPreviewProgress = new ADKPrintPreviewProgress(preview.PageIndex, totalPreviewImage, elravoPrintPreviewImage);
                    // The image is stored before the delegate is called, so the result already
                    // contains it when the caller is notified.
                    imageList.Add(elravoPrintPreviewImage);
                    progressCallback(adkPrintPreviewProgress);
                }
                }
                finally
                {
                    sem.Release();
                }
            }

            /// <summary>
            /// Copies the incoming status into the result's function status, then rewrites the
            /// incoming object's State and Detail and passes it to the delegate.
            /// StartCreatePrintPreview also calls this directly to report a caught exception.
            /// </summary>
            public void CallStatusCallback(ADKPrintStatus adkPrintStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                sem.Wait();
                try
                {
                if (callbackFlg)
                {
                    // These copies take the values before the rewrite below. The result therefore
                    // keeps the status's original Detail, while the delegate receives the detail
                    // argument.
                    adkPrintPreviewResult.ADKFuncStatus.Detail = adkPrintStatus.Detail;
                    adkPrintPreviewResult.ADKFuncStatus.ElravoErrorInfo = adkPrintStatus.ElravoErrorInfo;
                    adkPrintPreviewResult.ADKFuncStatus.State = adkPrintStatus.State;
                    // Only the final call may move the overall result out of IN_PROGRESS.
                    if (lastCallback)
                    {
                        adkPrintPreviewResult.State = state;
                    }
                    // Mutates the caller-supplied status object. Do not reuse that object after
                    // this call expecting its original state.
                    adkPrintStatus.State = state;
                    adkPrintStatus.Detail = detail;
                    statusCallback(adkPrintStatus);
                }
                }
                finally
                {
                    sem.Release();
                }
            }

            private ElravoPrintPreviewImage CreateElravoPrintPreviewImage(PrintPreviewImage preview)
            {
                ElravoPrintPreviewImage elravoPrintPreviewImage = new ElravoPrintPreviewImage();
                // Paths are passed as full file names, not FileInfo objects. The same applies to
                // each source image below.
                elravoPrintPreviewImage.PreviewImage = preview.PreviewImage.FullName;
                elravoPrintPreviewImage.HeightPixel = preview.HeightPixel;
                elravoPrintPreviewImage.WidthPixel = preview.WidthPixel;

                List<String> sourceImages = new List<string>();
                // Iterates SourceImages directly, so a null list from the service throws here and
                // the page is lost.
                foreach (FileInfo image in preview.SourceImages)
                {
                    sourceImages.Add(image.FullName);
                }
                elravoPrintPreviewImage.SourceImages = sourceImages;

                switch (preview.TopSideAngle)
                {
                    case RotateDegree.RD_0:
                        elravoPrintPreviewImage.TopSideAngle = ElravoRotateDegree.RD_0;
                        break;
                    case RotateDegree.RD_180:
                        elravoPrintPreviewImage.TopSideAngle = ElravoRotateDegree.RD_180;
                        break;
                    case RotateDegree.RD_270:
                        elravoPrintPreviewImage.TopSideAngle = ElravoRotateDegree.RD_270;
                        break;
                    case RotateDegree.RD_90:
                        elravoPrintPreviewImage.TopSideAngle = ElravoRotateDegree.RD_90;
                        break;
                    // An unrecognised rotation is mapped to RD_90, not RD_0.
                    default:
                        elravoPrintPreviewImage.TopSideAngle = ElravoRotateDegree.RD_90;
                        break;
                }

                switch (preview.PreviewFileType)
                {
                    case Norvirex.AppDevKit.Common.FileType.FILE_TYPE_BMP:
                        elravoPrintPreviewImage.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.FILE_TYPE_BMP;
                        break;
                    case Norvirex.AppDevKit.Common.FileType.FILE_TYPE_XPS:
                        elravoPrintPreviewImage.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.FILE_TYPE_XPS;
                        break;
                    case Norvirex.AppDevKit.Common.FileType.FILE_TYPE_RAW:
                        elravoPrintPreviewImage.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.FILE_TYPE_RAW;
                        break;
                    case Norvirex.AppDevKit.Common.FileType.FILE_TYPE_PDF:
                        elravoPrintPreviewImage.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.FILE_TYPE_PDF;
                        break;
                    case Norvirex.AppDevKit.Common.FileType.FILE_TYPE_JPEG:
                        elravoPrintPreviewImage.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.FILE_TYPE_JPEG;
                        break;
                    case Norvirex.AppDevKit.Common.FileType.FILE_TYPE_PNG:
                        elravoPrintPreviewImage.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.FILE_TYPE_PNG;
                        break;
                    // An unknown file type leaves PreviewFileType at the value set by the
                    // ElravoPrintPreviewImage constructor.
                    default:
                        break;
                }

                return elravoPrintPreviewImage;
            }

            public void Dispose()
            {
                sem.Dispose();
            }
        }

        /// <summary>
        /// Receives print job events from the service and turns them into status and progress
        /// callbacks. Only the first terminal outcome (success, cancel or error) is reported; after
        /// that, noticeFlag blocks further notifications.
        /// </summary>
        private class ADKPrintResultCallbackImpl : PrintResultCallback, IDisposable
        {
            private Action<ADKPrintStatus> statusCallback;
            private Action<ADKPrintProgress> progressCallback;
            private readonly SemaphoreSlim sem = new SemaphoreSlim(initialCount: 1);
            /// <summary>
            /// Cleared by the first terminal notification or by StopPolling(false). Once it is
            /// false, no status or progress reaches the delegates and the result is no longer
            /// changed.
            /// </summary>
            private bool noticeFlag = true;
            private ADKPrintResult adkPrintResult;

            /// <summary>
            /// Page total reported by the service. It is used only in log output.
            /// </summary>
            private int totalPageCount;

            /// <summary>
            /// Set when the service reports SUCCESS. It is read only for logging.
            /// </summary>
            private bool adkSuccessFlag;


            public ADKPrintResultCallbackImpl(Action<ADKPrintStatus> statusCallback, Action<ADKPrintProgress> progressCallback, String jobName, Norvirex.AppDevKit.Common.DeviceInfo devinfo, out ADKPrintResult adkPrintResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                // The result starts as SUCCESS. It changes only when CallbackInProgress,
                // CallbackSuccess, CallbackCancel or CallbackError run while notifications are
                // still enabled.
                this.adkPrintResult = new ADKPrintResult(new ADKPrintStatus(BaseFuncState.SUCCESS, null, null), BaseFuncState.SUCCESS, null);
                adkPrintResult = this.adkPrintResult;
            }

            /// <summary>
            /// With cancelFlg true (used by Abort), an error is reported, which by default is
            /// ADK_PRINT_AQUISITION_FAILED. With false (used by ErrroOccer), notifications are
            /// silenced without reporting anything.
            /// </summary>
            public void StopPolling(bool cancelFlg = true)
            {
                if (cancelFlg)
                {
                    CallbackCancel();
                }
                else
                {
                    // Taken under the semaphore so that the flag does not change in the middle of
                    // a delivery.
                    sem.Wait();
                    noticeFlag = false;
                    sem.Release();
                }
            }

            public void PrintResultCallback(PrintServiceResult result, int progress)
            {
                // Logging is waited on synchronously, so each service event is fully logged before
                // it is handled.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_IN, result, progress).Wait();

                // Stays 0 for any state not listed below, so an unlisted state is still reported
                // as an error, with code 0.
                ElravoCoreErrorCode errorCode = 0;
                switch (result.State)
                {
                    case PrintState.DELETE_SPOOLED_DATA_SUCCESS:
                        // A successful spool deletion is forwarded as PRINTING progress rather
                        // than as a status.
                        CallbackProgress(ADKPrintJobState.PRINTING, progress, 100);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, result).Wait();
                        return;

                    // A success ends the job and disables every later notification.
                    case PrintState.SUCCESS:
                        adkSuccessFlag = true;
                        CallbackSuccess();
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, result, adkSuccessFlag).Wait();
                        return;

                    case PrintState.IN_PROGRESS:
                    case PrintState.DELETE_SPOOLED_DATA_FAILURE:
                        // IN_PROGRESS maps to PRINTING and DELETE_SPOOLED_DATA_FAILURE maps to
                        // COMPLETED. Both pass the service's progress value against a fixed total
                        // of 100.
                        CallbackProgress(result.State == PrintState.IN_PROGRESS ? ADKPrintJobState.PRINTING : ADKPrintJobState.COMPLETED, progress, 100);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, result, progress, totalPageCount).Wait();
                        return;

                    case PrintState.DEVICE_ERROR:
                        errorCode = ElravoCoreErrorCode.ADK_PRINT_ERROR;
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, result).Wait();
                        break;
                    case PrintState.UNSUPPORTED_OPERATION:
                        errorCode = ElravoCoreErrorCode.ADK_PRINT_UNSUPPORTED_OPERATION;
                        break;
                    case PrintState.AQUISITION_FAILED:
                        errorCode = ElravoCoreErrorCode.ADK_PRINT_AQUISITION_FAILED;
                        break;
                    case PrintState.END_FAILURE:
                        errorCode = ElravoCoreErrorCode.ADK_PRINT_END_FAILURE;
                        break;
                    case PrintState.AUTHENTICATION_ERROR:
                        errorCode = ElravoCoreErrorCode.ADK_AUTHENTICATION_ERROR;
                        break;
                    case PrintState.CONNECTION_ERROR:
                        errorCode = ElravoCoreErrorCode.ADK_COMMUNICATION_ERROR;
                        break;
                    case PrintState.OPERATION_PROHIBITED:
                        errorCode = ElravoCoreErrorCode.ADK_PRINT_OPERATION_PROHIBITED;
                        break;
                    case PrintState.AQUISITION_REFUSED:
                        errorCode = ElravoCoreErrorCode.ADK_PRINT_AQUISITION_REFUSED;
                        break;
                    case PrintState.CANCEL:
                        errorCode = ElravoCoreErrorCode.ADK_PRINT_CANCEL;
                        break;
                    case PrintState.PARAM_ERROR:
                        errorCode = ElravoCoreErrorCode.ADK_PRINT_PARAM_ERROR;
                        break;
                }
                // Reached only by the error states and by unlisted states. The service's detail
                // text travels with the error code.
                CallbackError(errorCode, result.Detail);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, result).Wait();
            }

            void PrintResultCallback.PrintTotalPagesCallback(PrintServiceResult result, int pageCount)
            {
                // Recorded only for logging. It does not affect the progress total, which stays at
                // 100.
                totalPageCount = pageCount;
            }

            public void PrintPageIndexCallback(PrintServiceResult result, int pageIndex)
            {
                //doNothing
            }

            /// <summary>
            /// StartPrint sends this before the job starts, so the caller's first status is
            /// IN_PROGRESS and the result's function status holds the same object.
            /// </summary>
            public void CallbackInProgress()
            {
                sem.Wait();
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_IN).Wait();

                ADKPrintStatus adkPrintStatus = null;
                if (noticeFlag)
                {
                    adkPrintStatus = new ADKPrintStatus(BaseFuncState.IN_PROGRESS, new ElravoErrorInfo(ElravoCoreErrorCode.SUCCESS), null);
                    statusCallback(adkPrintStatus);
                    adkPrintResult.ADKFuncStatus = adkPrintStatus;
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, adkPrintStatus).Wait();

                sem.Release();
            }

            /// <summary>
            /// Marks the result SUCCESS and disables notifications, so a later error or cancel from
            /// the service is not reported.
            /// </summary>
            private void CallbackSuccess()
            {
                sem.Wait();
                if (noticeFlag)
                {
                    ADKPrintStatus adkPrintStatus = new ADKPrintStatus(BaseFuncState.SUCCESS, new ElravoErrorInfo(ElravoCoreErrorCode.SUCCESS), null);
                    statusCallback(adkPrintStatus);
                    adkPrintResult.ADKFuncStatus = adkPrintStatus;
                    adkPrintResult.State = BaseFuncState.SUCCESS;
                    noticeFlag = false;
                }
                sem.Release();
            }

            /// <summary>
            /// Reports an error state without detail text. The code defaults to
            /// ADK_PRINT_AQUISITION_FAILED because StopPolling passes none.
            /// </summary>
            private void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.ADK_PRINT_AQUISITION_FAILED)
            {
                sem.Wait();
                if (noticeFlag)
                {
                    ADKPrintStatus adkPrintStatus = new ADKPrintStatus(BaseFuncState.ERROR, new ElravoErrorInfo(errorCode, null), null);
                    statusCallback(adkPrintStatus);
                    adkPrintResult.ADKFuncStatus = adkPrintStatus;
                    adkPrintResult.State = BaseFuncState.ERROR;
                    noticeFlag = false;
                }
                sem.Release();
            }

            /// <summary>
            /// The terminal error path, used both by service states and by exceptions passed in
            /// through ErrroOccer. Only the first terminal outcome changes the result.
            /// </summary>
            public void CallbackError(ElravoCoreErrorCode errorCode, string detail = null, ElravoCoreException re = null)
            {
                sem.Wait();

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_IN, errorCode, detail, re).Wait();

                if (noticeFlag)
                {
                    ADKPrintStatus adkPrintStatus = null;
                    // With an exception, the error info is built from it and detail also becomes
                    // the status detail. Without one, only the error code and detail go into the
                    // error info.
                    if (re != null)
                    {
                        ElravoErrorInfo re_ = new ElravoErrorInfo(re, detail);
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.ERROR, re_, detail);
                    }
                    else
                    {
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.ERROR, new ElravoErrorInfo(errorCode, detail), null);
                    }

                    statusCallback(adkPrintStatus);
                    adkPrintResult.ADKFuncStatus = adkPrintStatus;
                    adkPrintResult.State = BaseFuncState.ERROR;
                    noticeFlag = false;
                }

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, adkPrintResult).Wait();

                sem.Release();
            }

            /// <summary>
            /// Forwards progress only while notifications are enabled, so no progress arrives after
            /// a terminal status.
            /// </summary>
            private void CallbackProgress(ADKPrintJobState state, int current, int total)
            {
                sem.Wait();
                if (noticeFlag)
                {
                    ADKPrintProgress adkPrintProgress = new ADKPrintProgress(state, current, total);
                    progressCallback(adkPrintProgress);
                }
                sem.Release();
            }

            private void CallbackProgress(int spooledJobNum)
            {
                sem.Wait();
                if (noticeFlag)
                {
                    ADKPrintProgress adkPrintProgress = new ADKPrintProgress(spooledJobNum);
                    progressCallback(adkPrintProgress);
                }
                sem.Release();
            }

            public void Dispose()
            {
                sem.Dispose();
            }
        }

        /// <summary>
        /// Looks a state up in printErrorDic. For example, CANCEL gives ADK_PRINT_CANCEL, while
        /// DELETE_SPOOLED_DATA_SUCCESS, which has no entry, gives 0.
        /// </summary>
        private ElravoCoreErrorCode ConvertFromADKPrintErrorCodeToElravoErrorCode(PrintState state)
        {
            ElravoCoreErrorCode errorCode = 0;
            if (printErrorDic.ContainsKey(state))
            {
                errorCode = printErrorDic[state];
            }
            return errorCode;
        }

        /// <summary>
        /// Throws if no wrapper is registered, and otherwise returns true. It must run before the
        /// other operations because they all use printServiceWrapper.
        /// </summary>
        public bool SetDeviceInfo(DeviceInfoCapability deviceInfocap, PrintCapability capability = null)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_IN, deviceInfocap).Wait();
            // Resolving again on each call replaces any earlier wrapper with the one currently
            // registered.
            printServiceWrapper = RDI.Resolve<IADKPrintServiceWrapper>();
            if (printServiceWrapper == null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, printServiceWrapper).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.ADK_PRINT_ERROR);
            }

            //DeviceInfo
            ElravoDeviceInfoCapabilityToADKDeviceInfo elravoDeviceInfoCapabilityToDeviceInfo = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfocap);
            devinfo = elravoDeviceInfoCapabilityToDeviceInfo.GetDeviceInfo();

            //PrintCapability
            ElravoPrintCapabilityToADKPrintCapabilities elravoPrintCapabilityToPrintCapabilities = new ElravoPrintCapabilityToADKPrintCapabilities(capability);
            PrintCapabilities adkPrintCapabilities = elravoPrintCapabilityToPrintCapabilities.GetPrintCapabilities();

            // The service is created from converted device info and capabilities. A null
            // capability is handed to the converter unchanged.
            printServiceWrapper.CreateService(devinfo, adkPrintCapabilities);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, true, printServiceWrapper).Wait();
            return true;
        }

        /// <summary>
        /// Fetches the ADK capabilities, throws on a null or unsuccessful result, and otherwise
        /// converts them into the app's PrintCapability.
        /// </summary>
        public virtual ElravoPrintServiceResult GetPrintCapabilities(out PrintCapability pbParam)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_IN).Wait();
            PrintCapabilities pbCapabilities;
            PrintServiceResult printServiceResult = printServiceWrapper.GetPrintCapabilities(out pbCapabilities);
            pbParam = null;
            if (printServiceResult != null)
            {
                // A failure result becomes an ElravoCoreException that carries the service's
                // detail and the code looked up in printErrorDic.
                if (printServiceResult.State != PrintState.SUCCESS)
                {
                    //当処理の実行結果が成功ではない場合、エラーテーブルを参照し、エラーコードを変換する
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, printServiceResult).Wait();
                    throw new ElravoCoreException(printServiceResult.Detail, ConvertFromADKPrintErrorCodeToElravoErrorCode(printServiceResult.State));
                }
            }
            else
            {
                // A null result gives no state to translate, so the generic ADK_PRINT_ERROR is
                // used.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, printServiceResult).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.ADK_PRINT_ERROR);
            }
            ADKPrintCapabilitiesToElravoPrintCapability adkPrintCapabilitiesToElravoPrintCapability = new ADKPrintCapabilitiesToElravoPrintCapability(pbCapabilities);
            pbParam = adkPrintCapabilitiesToElravoPrintCapability.GetElravoPrintCapability();
            // Reached only with a SUCCESS result, so the state lookup in the conversion always
            // finds an entry.
            var result = PrintServiceResultToElravoPrintServiceResult(printServiceResult);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, result).Wait();
            return result;
        }

        /// <summary>
        /// The flag is set first so that a StartPrint still in its setup stops at its next
        /// CheckCancel.
        /// </summary>
        public void Abort(bool force = false)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_IN).Wait();
            CancelRequest = true;
            // Snapshot of the job name for the exit log, taken before the name is cleared below.
            var oldJobName = string.Copy(jobName ?? "");
            if (adkPrintResultCallback != null)
            {
                // Reports the cancel through the job's status delegate before the service is told
                // to abort, so the caller sees an error state even if the service later reports a
                // different outcome.
                adkPrintResultCallback.StopPolling();
            }
            // The force flag is passed through unchanged.
            printServiceWrapper.Abort(force);
            jobName = null;
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, oldJobName).Wait();
        }

        /// <summary>
        /// Translates a service result into the app's result type. A null result throws
        /// ADK_AUTHENTICATION_ERROR.
        /// </summary>
        public static ElravoPrintServiceResult PrintServiceResultToElravoPrintServiceResult(PrintServiceResult result)
        {
            // Rebuilt on every call. The DELETE_SPOOLED_DATA states are absent from it.
            Dictionary<PrintState, ElravoPrintState> ElravoPrintState_Dic = new Dictionary<PrintState, ElravoPrintState>
            {
                {PrintState.SUCCESS, ElravoPrintState.SUCCESS},
                {PrintState.OPERATION_PROHIBITED, ElravoPrintState.OPERATION_PROHIBITED},
                {PrintState.UNSUPPORTED_OPERATION, ElravoPrintState.UNSUPPORTED_OPERATION},
                {PrintState.AUTHENTICATION_ERROR, ElravoPrintState.AUTHENTICATION_ERROR},
                {PrintState.AQUISITION_FAILED, ElravoPrintState.AQUISITION_FAILED},
                {PrintState.AQUISITION_REFUSED, ElravoPrintState.AQUISITION_REFUSED},
                {PrintState.PARAM_ERROR, ElravoPrintState.PARAM_ERROR},
                {PrintState.END_FAILURE, ElravoPrintState.END_FAILURE},
                {PrintState.CONNECTION_ERROR, ElravoPrintState.CONNECTION_ERROR},
                {PrintState.DEVICE_ERROR, ElravoPrintState.DEVICE_ERROR},
                {PrintState.IN_PROGRESS, ElravoPrintState.IN_PROGRESS},
                {PrintState.CANCEL, ElravoPrintState.CANCEL}
            };

            if (result == null)
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.ADK_AUTHENTICATION_ERROR);
            }

            // The Dictionary indexer throws KeyNotFoundException for a state missing from the
            // table, such as DELETE_SPOOLED_DATA_SUCCESS.
            return new ElravoPrintServiceResult
            {
                State = ElravoPrintState_Dic[result.State],
                Detail = result.Detail,
            };
        }

        /// <summary>
        /// Apart from the argument check, failures do not propagate. They are reported through the
        /// status delegate and the method returns the result object, which is null if the failure
        /// came before the callback object was built.
        /// </summary>
        public async Task<ADKPrintPreviewResult> StartCreatePrintPreview(PrintProviderParam param, Action<ADKPrintStatus> statusCallback, Action<ADKPrintPreviewProgress> progressCallback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_IN, param);

            // Missing arguments throw before any delegate is called.
            if (param == null || statusCallback == null || progressCallback == null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.ADK_INTERNAL_PARAM_ERROR);
            }
            ADKPrintPreviewResult adkPrintPreviewResult = null;

            PrintPreviewCallbackImpl printPreviewCallbackImpl = null;
            try
            {
                // The estimate is computed first, so a malformed parameter fails here, before the
                // callback object exists, and the caller gets no status at all.
                var totalCount = GetTotalPreviewImageNum(param);
                printPreviewCallbackImpl = new PrintPreviewCallbackImpl(statusCallback, progressCallback, totalCount, out adkPrintPreviewResult);
                // This first IN_PROGRESS notice goes straight to the delegate, not through the
                // callback object, so it does not touch the result.
                statusCallback(new ADKPrintStatus(BaseFuncState.IN_PROGRESS, null, null));

                //printprovider param → PrintJob に変換

                PrintProviderParamToPrintJob printProviderParamToPrintJob = new PrintProviderParamToPrintJob(param);
                PrintJob printJob = printProviderParamToPrintJob.GetPrintJob();

                // The service's preview events arrive through the callback object while this await
                // is pending. The maximum width and height come from the preview parameters.
                await printServiceWrapper.StartCreatePrintPreview(printJob, param.PrintPreviewParam.PreviewWidthMax, param.PrintPreviewParam.PreviewHeightMax, printPreviewCallbackImpl).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                // Handled the same way as other exceptions: converted, reported as the final
                // status, then logged.
                ElravoErrorInfo elravoErrorInfo = new ElravoErrorInfo(e: (ElravoCoreException.ConvertToElravoCoreException(e, functionCode)));
                ADKPrintStatus adkPrintStatus = new ADKPrintStatus(BaseFuncState.ERROR, elravoErrorInfo);

                // Null when the failure happened while the estimate was being computed. In that
                // case the error is only logged.
                if (printPreviewCallbackImpl != null)
                {
                    printPreviewCallbackImpl.CallStatusCallback(adkPrintStatus, BaseFuncState.ERROR, lastCallback: true, detail: "Error Occurred while executing StartCreatePreview");
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, elravoErrorInfo, e, adkPrintStatus).Wait();
            }
            catch (Exception e)
            {
                ElravoErrorInfo elravoErrorInfo = new ElravoErrorInfo(e: ElravoCoreException.ConvertToElravoCoreException(e, functionCode));
                ADKPrintStatus adkPrintStatus = new ADKPrintStatus(BaseFuncState.ERROR, elravoErrorInfo);

                if (printPreviewCallbackImpl != null)
                {
                    printPreviewCallbackImpl.CallStatusCallback(adkPrintStatus, BaseFuncState.ERROR, lastCallback: true, detail: "Error Occurred while executing StartCreatePreview");
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, elravoErrorInfo, e, adkPrintStatus).Wait();
            }

            if (printPreviewCallbackImpl != null)
            {
                // Disposed after the service call finishes, which releases the semaphore used for
                // delivery.
                printPreviewCallbackImpl.Dispose();
            }

            // Clears any cancel request so that the next operation starts fresh.
            CancelRequest = false;
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, adkPrintPreviewResult);
            return adkPrintPreviewResult;
        }

        /// <summary>
        /// Estimates the number of preview sheets as the sum, over all documents, of the page count
        /// divided by the pages per sheet and rounded up.
        /// </summary>
        private int GetTotalPreviewImageNum(PrintProviderParam param)
        {
            int count = 0;
            Elravo.Common.Descriptor.Element.PrintTicket defaultTicket = param.PrintParam.DefaultTicket;
            IList<Elravo.Common.Descriptor.Element.PrintDocument> documents = param.PrintParam.PrintDocumentsList;

            foreach (var document in documents)
            {
                // A document without its own ticket uses the job's default ticket. If both are
                // missing, the next line throws.
                Elravo.Common.Descriptor.Element.PrintTicket ticket = document.Ticket ?? defaultTicket;

                // A missing or unrecognised layout counts as one page per sheet.
                int layout = 1;
                if (ticket.HasLayoutType)
                {
                    switch (ticket.LayoutType)
                    {
                        case Elravo.Common.Descriptor.Element.LayoutType.EL_LAYOUT_1:
                            layout = 1;
                            break;

                        case Elravo.Common.Descriptor.Element.LayoutType.EL_LAYOUT_2:
                            layout = 2;
                            break;

                        case Elravo.Common.Descriptor.Element.LayoutType.EL_LAYOUT_4:
                            layout = 4;
                            break;

                        case Elravo.Common.Descriptor.Element.LayoutType.EL_LAYOUT_N_UP:
                            // N-up counts as nine pages per sheet.
                            layout = 9;
                            break;

                        case Elravo.Common.Descriptor.Element.LayoutType.EL_LAYOUT_16:
                            layout = 16;
                            break;
                    }
                }
                // Ceiling division. For example, 5 pages with EL_LAYOUT_4 give (5 + 4 - 1) / 4 = 2
                // sheets, and 0 pages give 0.
                count += (document.DocumentCount + layout - 1) / layout;
            }
            return count;
        }


        /// <summary>
        /// Runs one print job and returns its result. After the argument check, every failure is
        /// reported through the status delegate and the method still returns, giving null if the
        /// failure came before the callback object was created.
        /// </summary>
        public async Task<ADKPrintResult> StartPrint(PrintProviderParam param, Action<ADKPrintStatus> statusCallback, Action<ADKPrintProgress> progressCallback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_IN, param);

            if (param == null || statusCallback == null || progressCallback == null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.ADK_INTERNAL_PARAM_ERROR);
            }
            ADKPrintResult adkPrintResult = null;

            try
            {
                // printprovider param→PrintJob に変換
                PrintProviderParamToPrintJob printProviderParamToPrintJob = new PrintProviderParamToPrintJob(param);
                PrintJob printJob = printProviderParamToPrintJob.GetPrintJob();

                // Recorded so that Abort can log which job it stopped.
                jobName = param.PrintParam.JobName;
                // The first cancel point. An Abort that arrived before this throws here, and no
                // status is reported because the callback object does not exist yet.
                CheckCancel();

                // Published in the shared field so that Abort and ErrroOccer can reach this job.
                adkPrintResultCallback = new ADKPrintResultCallbackImpl(statusCallback, progressCallback, jobName, devinfo, out adkPrintResult);

                // Sets the result's function status to IN_PROGRESS before the service starts.
                adkPrintResultCallback.CallbackInProgress();
                // Runs the service call on the thread pool and blocks there until the job ends,
                // while the service delivers state changes through the callback object.
                await Task.Run(() =>
                {
                    try
                    {
                        Task task = printServiceWrapper.StartPrint(printJob, adkPrintResultCallback);
                        // A second cancel point after the job has started. Throwing here goes to
                        // the inner catch, which fails the job and aborts the service.
                        CheckCancel();
                        task.Wait();
                    }
                    catch (Exception e)
                    {
                        // ErrroOccer reports the exception as the terminal error and aborts the
                        // service.
                        ErrroOccer(e, "ADKPrint/StartPrint Error");
                    }
                });
            }
            catch (Exception e)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, e).Wait();
                // Catches failures during conversion, during the first cancel check and while
                // creating the callback object. These are handled the same way as failures inside
                // the task.
                ErrroOccer(e, "ADKPrint/StartPrint Error");
            }

            // Clears per-job state whether the job succeeded or failed, so a later Abort cannot
            // reach this finished job.
            jobName = null;
            adkPrintResultCallback = null;
            CancelRequest = false;
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, adkPrintResult);
            return adkPrintResult;
        }


        /// <summary>
        /// Throws OperationCanceledException when an Abort has been requested. Each caller turns
        /// this into an error report.
        /// </summary>
        private void CheckCancel()
        {
            lock (lockObj)
            {
                if (CancelRequest)
                {
                    throw new OperationCanceledException();
                }
            }
        }

        /// <summary>
        /// Converts the exception to a core exception, reports it to the job's status delegate,
        /// silences later notifications and tells the service to abort without force.
        /// </summary>
        private void ErrroOccer(Exception e, string detail)
        {
            ElravoCoreException re = ElravoCoreException.ConvertToElravoCoreException(e, functionCode, majorCode);
            if (adkPrintResultCallback != null)
            {
                // Reports the error first, so the caller sees the error before the service's
                // reaction to the abort can arrive.
                adkPrintResultCallback.CallbackError(re.elravoCoreErrorCode, detail, re);
            }
            if (adkPrintResultCallback != null)
            {
                // Disables notifications so that whatever the service reports after the abort is
                // not delivered.
                adkPrintResultCallback.StopPolling(false);
            }
            if (printServiceWrapper != null)
            {
                // The service is aborted without force.
                printServiceWrapper.Abort(false);
            }
        }

        /// <summary>
        /// Converts the ticket, asks the service for imaging info and returns the printable area it
        /// describes.
        /// </summary>
        public ElravoPrintServiceResult GetPrintArea(Elravo.Common.Descriptor.Element.PrintTicket ticket, out PrintArea printArea)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_IN).Wait();
            ElravoPrintTicketToADKPrintTicket elravoPrintTicketToPrintTicket = new ElravoPrintTicketToADKPrintTicket(ticket);
            ImagingInfo imagingInfo;
            // The ticket is converted into the ADK ticket type before the query.
            PrintServiceResult printServiceResult = printServiceWrapper.GetImagingInfo(elravoPrintTicketToPrintTicket.GetPrintTicket(), out imagingInfo);

            printArea = null;

            if (printServiceResult != null)
            {
                // Failure handling follows the same pattern as GetPrintCapabilities: a non-success
                // state is translated through printErrorDic, and a null result becomes
                // ADK_PRINT_ERROR.
                if (printServiceResult.State != PrintState.SUCCESS)
                {
                    //当処理の実行結果が成功ではない場合、エラーテーブルを参照し、エラーコードを変換する
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, printServiceResult).Wait();
                    throw new ElravoCoreException(printServiceResult.Detail, ConvertFromADKPrintErrorCodeToElravoErrorCode(printServiceResult.State));
                }
            }
            else
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, printServiceResult).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.ADK_PRINT_ERROR);
            }

            // Reached only after a successful result, so imagingInfo has been filled by the
            // service call.
            ADKPrintAreaToElravoPrintArea adkPrintAreaToElravoPrintArea = new ADKPrintAreaToElravoPrintArea(imagingInfo);
            printArea = adkPrintAreaToElravoPrintArea.GetPrintArea();

            // The conversion finds an entry for the state here because only SUCCESS reaches this
            // line.
            var result = PrintServiceResultToElravoPrintServiceResult(printServiceResult);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ADK_OUT, result).Wait();
            return result;
        }
    }
}
