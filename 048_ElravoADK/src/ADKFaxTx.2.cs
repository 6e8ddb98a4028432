/*
 * Adapts an ADK fax transmission service, resolved through dependency injection, to the Elravo
 * function interface by converting device info, capabilities, job parameters and results between
 * the two sets of types. SetDeviceInfo must run first, because it is the only place the service
 * wrapper is assigned, and every other method calls that wrapper. Preview creation and fax sending
 * each build a private callback object that the service calls from its own threads. Each object
 * uses a one-permit semaphore to put notices in order, forwards progress and status to the
 * caller's delegates, and fills a result object that the start method returns once the service
 * task ends. Apart from null arguments, failures inside the start methods are reported through the
 * status delegate and the returned result instead of being thrown, and Abort works through the
 * shared cancelRequest flag, which each start method clears when it ends.
 */
using Norvirex.AppDevKit.FaxTx;
using RC = Elravo.Common.Error;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using Elravo.Common.UtilFunc;
using static Elravo.Common.Log.LogOutput;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.ADK.Connector;
using Elravo.Common.Error;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using Elravo.Functions.ADK.ADKCommon;

namespace Elravo.ADK
{
    /// <summary>
    /// Holds a single send callback in a field, so Abort and ErrroOccer act on the send that was
    /// started most recently.
    /// </summary>
    public class ADKFaxTx : IADKFaxTx
    {
        /// <summary>
        /// Passed to ConvertToElravoCoreException so converted errors carry this function's code;
        /// the preview path passes only this code, and the send path also passes majorCode.
        /// </summary>
        private static readonly RC.FunctionCode functionCode = RC.FunctionCode.ADK_FAX_TX;
        private static readonly RC.MajorCode majorCode = RC.MajorCode.NONE;
        private IADKFaxTxServiceWrapper faxTxServiceWrapper;
        private ADKFaxTxResultCallbackImpl adkFaxTxResultCallback;
        /// <summary>
        /// Set by Abort, read by CheckCancel during a send, and cleared at the end of each start
        /// method. An Abort made while no job is running stays set, and the next StartSendFax then
        /// cancels at its first CheckCancel.
        /// </summary>
        private bool cancelRequest = false;
        /// <summary>
        /// Filled by SetDeviceInfo and handed to the send callback's constructor.
        /// </summary>
        private Norvirex.AppDevKit.Common.DeviceInfo deviceInfo;

        /// <summary>
        /// Resolves the wrapper, converts the capability into ADK device info and creates the
        /// service with it. A null wrapper is logged and raised as ADK_FAX_TX_INTERNAL_ERROR.
        /// Otherwise the method returns true, and calling it again resolves a wrapper and creates a
        /// service again.
        /// </summary>
        public bool SetDeviceInfo(DeviceInfoCapability deviceInfoCap)
        {
            faxTxServiceWrapper = RDI.Resolve<IADKFaxTxServiceWrapper>();
            if (faxTxServiceWrapper == null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT, ObjectContainer(faxTxServiceWrapper)).Wait();
                throw new ElravoCoreException(RC.ElravoCoreErrorCode.ADK_FAX_TX_INTERNAL_ERROR);
            }

            ConnectorDeviceInfo cdi = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfoCap);
            deviceInfo = cdi.GetDeviceInfo();
            faxTxServiceWrapper.CreateService(deviceInfo);

            return true;
        }

        /// <summary>
        /// Returns the converted service result and fills pbParam only on success. A null result
        /// raises ADK_FAX_TX_INTERNAL_ERROR, and any state other than NONE raises the code mapped
        /// from that state, with result.Detail as the exception detail.
        /// </summary>
        public ElravoFaxTxServiceResult GetFaxTxCapabilities(out FaxTxCapability pbParam)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.INFO).Wait();
            FaxTxCapabilities getFaxTxCapabilities;
            FaxTxServiceResult result = faxTxServiceWrapper.GetFaxTxCapabilities(out getFaxTxCapabilities);

            pbParam = null;

            if (result != null)
            {
                if (result.State != FaxTxState.NONE)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT, ObjectContainer(result)).Wait();
                    throw new ElravoCoreException(result.Detail, ((FaxTxState) result.State).ConvertToElravoCoreErrorCode());
                }
            }
            else
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT, ObjectContainer(result)).Wait();
                throw new ElravoCoreException(RC.ElravoCoreErrorCode.ADK_FAX_TX_INTERNAL_ERROR);
            }

            // Conversion runs only after the state check, so a failed call never reaches the
            // capability converter.
            ConnectorADKFaxTxCapabilities cpcp = new ADKFaxTxCapabilitiesToElravoFaxTxCapability(getFaxTxCapabilities);
            pbParam = cpcp.GetElravoFaxTxCapability();

            ElravoFaxTxServiceResult elravoFaxTxServiceResult = FaxTxServiceResultToElravoFaxTxServiceResult(result);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT, ObjectContainer(elravoFaxTxServiceResult)).Wait();
            return elravoFaxTxServiceResult;
        }

        /// <summary>
        /// Sets the flag before notifying, so a send that reaches its next CheckCancel sees it.
        /// StopCallback(true) sends a cancel ERROR status only if no final notice was sent yet, and
        /// the service is then aborted.
        /// </summary>
        public void Abort()
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.INFO).Wait();
            cancelRequest = true;

            if (adkFaxTxResultCallback != null)
            {
                adkFaxTxResultCallback.StopCallback(true);
            }
            faxTxServiceWrapper.Abort();
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT).Wait();
        }

        /// <summary>
        /// Null arguments are thrown as ADK_FAX_TX_PARAMETER_NULL; any later exception is caught,
        /// sent as a final ERROR status, logged as a warning, and the method still returns.
        /// </summary>
        public async Task<ADKFaxTxPreviewResult> StartCreateFaxTxPreview(FaxTxProviderParam param, Action<ADKFaxTxStatus> statusCallback, Action<ADKFaxTxPreviewProgress> progressCallback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.INFO, ObjectContainer(param)).ConfigureAwait(false);

            if (param == null || statusCallback == null || progressCallback == null)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT).ConfigureAwait(false);
                throw new ElravoCoreException(RC.ElravoCoreErrorCode.ADK_FAX_TX_PARAMETER_NULL);
            }

            // Stays null if a failure happens before the callback constructor runs, for example
            // while reading param.FaxParam, and in that case the method returns null and no status
            // is sent.
            ADKFaxTxPreviewResult adkFaxTxPreviewResult = null;
            FaxTxPreviewCallbackImpl faxTxPreviewCallbackImpl = null;
            try
            {
                // Starting total taken from the source count; FaxTxTotalPagesCallback replaces it
                // if the service reports a page count.
                int totalPreviewImage = param.FaxParam.SourceImagesCount;
                faxTxPreviewCallbackImpl = new FaxTxPreviewCallbackImpl(statusCallback, progressCallback, totalPreviewImage, out adkFaxTxPreviewResult);
                // Called directly instead of through CallStatusCallback, so the result's own state
                // stays BUSY as constructed.
                statusCallback(new ADKFaxTxStatus(BaseFuncState.BUSY));

                ConnectorFaxTxProviderParamToFaxTxJob pa = new FaxTxProviderParamToFaxTxJob(param);
                FaxTxJob adkParam = pa.GetFaxTxJob();

                // Only the image parameters of the converted job are passed to the preview call.
                var ipa = adkParam.ImageParams;

                List<string> imageList = param.FaxParam.SourceImagesList.ToCopiedList();

                // The method continues only after this task ends, and then returns the result with
                // whatever the callbacks stored in it up to that point.
                await faxTxServiceWrapper.StartCreateFaxTxPreview(imageList, ipa, param.FaxTxPreviewParam.PreviewWidthMax, param.FaxTxPreviewParam.PreviewHeightMax, faxTxPreviewCallbackImpl).ConfigureAwait(false);

            }
            catch (OperationCanceledException oce)
            {
                // Cancellation is handled the same way as the general catch below; it must come
                // first because Exception would otherwise catch it.
                ElravoErrorInfo elravoErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(oce, functionCode), errorData: null);
                ADKFaxTxStatus adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.ERROR, elravoErrorInfo);

                // Null-conditional because the callback does not exist if the failure came before
                // its constructor.
                faxTxPreviewCallbackImpl?.CallStatusCallback(adkFaxTxStatus, BaseFuncState.ERROR, lastCallback: true, detail: "Error Occurred while executing StartCreatePreview");

                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.WARN, "", 8, elravoErrorInfo, ObjectContainer(oce, adkFaxTxStatus)).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                ElravoErrorInfo elravoErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, functionCode), errorData: null);
                ADKFaxTxStatus adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.ERROR, elravoErrorInfo);

                faxTxPreviewCallbackImpl?.CallStatusCallback(adkFaxTxStatus, BaseFuncState.ERROR, lastCallback: true, detail: "Error Occurred while executing StartCreatePreview");

                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.WARN, "", 8, elravoErrorInfo, ObjectContainer(e, adkFaxTxStatus)).ConfigureAwait(false);
            }
            // Reached on both the success and the failure path, after the service task has ended
            // or thrown.
            faxTxPreviewCallbackImpl?.Dispose();
            // Clears any Abort made during this preview, so the flag does not cancel the next
            // send.
            cancelRequest = false;

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT, ObjectContainer(adkFaxTxPreviewResult)).ConfigureAwait(false);
            return adkFaxTxPreviewResult;
        }
        /// <summary>
        /// Receives preview callbacks from the service. The single semaphore permit stops progress
        /// and status notices from changing imageList and the shared result at the same time. The
        /// constructor hands the result out through an out parameter, so the caller holds the same
        /// instance that the callbacks update.
        /// </summary>
        private class FaxTxPreviewCallbackImpl : Norvirex.AppDevKit.FaxTx.FaxTxPreviewCallback, IDisposable
        {

            readonly Action<ADKFaxTxStatus> statusCallback;
            readonly Action<ADKFaxTxPreviewProgress> progressCallback;
            /// <summary>
            /// Shares imageList and the adkFaxTxStatus object, so appending previews and updating
            /// status change the returned result directly.
            /// </summary>
            readonly ADKFaxTxPreviewResult adFaxTxPreviewResult;
            int totalPreviewImage;
            readonly private SemaphoreSlim sem = new SemaphoreSlim(1);
            readonly private ADKFaxTxStatus adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.BUSY);
            readonly List<ElravoFaxTxPreviewImage> imageList = new List<ElravoFaxTxPreviewImage>();

            public FaxTxPreviewCallbackImpl(Action<ADKFaxTxStatus> statusCallback, Action<ADKFaxTxPreviewProgress> progressCallback, int totalPreviewImage, out ADKFaxTxPreviewResult adkFaxTxPreviewResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                this.totalPreviewImage = totalPreviewImage;
                // Starts as BUSY; its overall State changes only when CallStatusCallback is called
                // with lastCallback true.
                adFaxTxPreviewResult = new ADKFaxTxPreviewResult(adkFaxTxStatus, imageList, BaseFuncState.BUSY);
                adkFaxTxPreviewResult = adFaxTxPreviewResult;
            }

            /// <summary>
            /// The service result is ignored; the new total is used only in later progress reports.
            /// </summary>
            public void FaxTxTotalPagesCallback(FaxTxServiceResult result, int totalPages)
            {
                totalPreviewImage = totalPages;
            }
            /// <summary>
            /// NONE reports an optional last image and then a final COMPLETE status; DATA_CONVERT
            /// reports an image with no status; every other state sends a final ERROR status.
            /// Example: DATA_CONVERT, DATA_CONVERT and then NONE with an image give three progress
            /// reports, three list entries and one COMPLETE that sets the result State.
            /// </summary>
            public void FaxTxPreviewCallback(FaxTxServiceResult result, FaxTxPreviewImage preview)
            {
                // Starts as ERROR so every state other than NONE and DATA_CONVERT falls through to
                // an error status.
                BaseFuncState bfState = BaseFuncState.ERROR;
                switch (result.State)
                {
                    case FaxTxState.NONE:

                        if (preview != null)
                        {
                            CallProgressCallback(preview);
                        }
                        bfState = BaseFuncState.COMPLETE;

                        break;

                    case FaxTxState.DATA_CONVERT:
                        CallProgressCallback(preview);

                        return;
                    default:
                        break;
                }
                // Error info is attached for COMPLETE too, built from whatever code the NONE state
                // maps to.
                ElravoCoreErrorCode elravoCoreErrorCode = result.State.ConvertToElravoCoreErrorCode();
                ADKFaxTxStatus adkFaxTxStatus = new ADKFaxTxStatus(bfState, new ElravoErrorInfo(elravoCoreErrorCode, result.Detail));

                this.CallStatusCallback(
                    adkFaxTxStatus: adkFaxTxStatus,
                    state: bfState,
                    lastCallback: true,
                    detail: result.Detail
                    );

            }
            /// <summary>
            /// Appends the image to the result list before calling the delegate, so the delegate
            /// already sees it in the result. Example: with a total of 4 and PageIndex 2, the
            /// caller gets progress (2, 4, image).
            /// </summary>
            private void CallProgressCallback(FaxTxPreviewImage preview)
            {
                sem.Wait();
                try
                {
                var previewImage = CreateElravoFaxTxPreviewImage(preview);
                ADKFaxTxPreviewProgress adkFaxTxPreviewProgress = new ADKFaxTxPreviewProgress((int) preview.PageIndex, (int) totalPreviewImage,  previewImage);
                imageList.Add(previewImage);
                this.progressCallback(adkFaxTxPreviewProgress);
                }
                finally
                {
                    sem.Release();
                }
            }

            /// <summary>
            /// Copies the incoming status's Detail, error info and State into the result's status
            /// before overwriting the incoming State and Detail with the arguments. So the delegate
            /// receives the detail argument, while the result keeps the detail the status was built
            /// with. Both the service thread and the start method's catch blocks call this.
            /// </summary>
            public void CallStatusCallback(ADKFaxTxStatus adkFaxTxStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                sem.Wait();
                try
                {
                this.adFaxTxPreviewResult.ADKFuncStatus.Detail = adkFaxTxStatus.Detail;
                this.adFaxTxPreviewResult.ADKFuncStatus.ElravoErrorInfo = adkFaxTxStatus.ElravoErrorInfo;
                this.adFaxTxPreviewResult.ADKFuncStatus.State = adkFaxTxStatus.State;
                adkFaxTxStatus.State = state;
                adkFaxTxStatus.Detail = detail;
                if (lastCallback)
                {
                    this.adFaxTxPreviewResult.State = state;
                }
                this.statusCallback(adkFaxTxStatus);
                }
                finally
                {
                    sem.Release();
                }
            }
            /// <summary>
            /// Takes the FullName of both files plus the page index; PreviewImage and SourceImage
            /// are dereferenced without checks and must be non-null.
            /// </summary>
            private ElravoFaxTxPreviewImage CreateElravoFaxTxPreviewImage(FaxTxPreviewImage preview)
            {
                ElravoFaxTxPreviewImage elravoFaxTxPreviewImage = new ElravoFaxTxPreviewImage()
                {
                    PreviewImage = preview.PreviewImage.FullName,
                    SourceImage = preview.SourceImage.FullName,
                    PageIndex = preview.PageIndex
                };
                return elravoFaxTxPreviewImage;
            }
            /// <summary>
            /// Only the semaphore needs releasing; the delegates and the list belong to the caller
            /// and the result.
            /// </summary>
            public void Dispose()
            {
                sem.Dispose();

            }

        }

        /// <summary>
        /// A null result raises ADK_FAX_TX_PARAMETER_NULL; otherwise the state is mapped with
        /// ConvertToElravoFaxTxState and Detail is copied as is.
        /// </summary>
        public static ElravoFaxTxServiceResult FaxTxServiceResultToElravoFaxTxServiceResult(FaxTxServiceResult result)
        {
            if (result == null)
            {
                throw new ElravoCoreException(RC.ElravoCoreErrorCode.ADK_FAX_TX_PARAMETER_NULL);
            }

            ElravoFaxTxServiceResult elravoFaxTxServiceResult = new ElravoFaxTxServiceResult()
            {
                State = ((FaxTxState) result.State).ConvertToElravoFaxTxState(),
                Detail = result.Detail
            };
            return elravoFaxTxServiceResult;
        }

        /// <summary>
        /// Validates the arguments, converts them to a job, reports BUSY, runs the send on a pool
        /// thread and waits for it. Any failure after validation is caught, so the method returns
        /// the callback's result, or null if the failure came before the callback was created.
        /// </summary>
        public async Task<ADKFaxTxResult> StartSendFax(FaxTxProviderParam param, Action<ADKFaxTxStatus> statusCallback, Action<ADKFaxTxProgress> progressCallback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.INFO, ObjectContainer(param)).ConfigureAwait(false);

            if (param == null || statusCallback == null || progressCallback == null)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT).ConfigureAwait(false);
                throw new ElravoCoreException(RC.ElravoCoreErrorCode.ADK_FAX_TX_PARAMETER_NULL);
            }
            // Assigned only by the callback constructor, so a failure in conversion or in the
            // first CheckCancel leaves it null.
            ADKFaxTxResult adkFaxTxResult = null;
            try
            {
                // ADKFaxTx変換
                ConnectorFaxTxProviderParamToFaxTxJob pa = new FaxTxProviderParamToFaxTxJob(param);
                FaxTxJob faxTxJob = pa.GetFaxTxJob();
                // First cancel point: a pending Abort ends the send here before a callback exists,
                // so ErrroOccer sends no status and only aborts the service.
                CheckCancel();

                // Stored in a field so that Abort and ErrroOccer can reach it; the result starts
                // in the COMPLETE state.
                adkFaxTxResultCallback = new ADKFaxTxResultCallbackImpl(statusCallback, progressCallback, this.deviceInfo, out adkFaxTxResult);
                // The caller receives the BUSY status before the service is started.
                adkFaxTxResultCallback.CallbackInProgress();

                // スレッド起動して、ADKスレッドが呼び出されるまで待機する
                await Task.Run(() =>
                {
                    try
                    {
                        // Starts the send and then checks for cancellation before waiting. If
                        // Abort ran in between, its cancel status was already sent, so the error
                        // that ErrroOccer raises is suppressed and the caller sees only the
                        // cancel.
                        var t = faxTxServiceWrapper.StartSendFax(faxTxJob, adkFaxTxResultCallback);
                        CheckCancel();
                        // Blocks the pool thread until the send task ends; a fault in that task
                        // arrives here wrapped in an AggregateException, and ErrroOccer converts
                        // that exception.
                        t.Wait();
                    }
                    catch (Exception e)
                    {
                        // Handled inside the pool task, so Task.Run completes normally and the
                        // outer catch never sees these errors.
                        ErrroOccer(e, "ADKFaxTx/StartFaxSend Error");
                    }
                }).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.WARN, "", 8, null, ObjectContainer(e)).ConfigureAwait(false);
                // Covers failures in job conversion, the first CheckCancel, the callback
                // constructor and the BUSY notice.
                ErrroOccer(e, "ADKFaxTx/StartFaxSend Error");
            }

            // Disposed and cleared after the send task has ended, so a later Abort or ErrroOccer
            // no longer reaches this callback.
            if (adkFaxTxResultCallback != null)
            {
                adkFaxTxResultCallback.Dispose();
                adkFaxTxResultCallback = null;
            }
            cancelRequest = false;
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT, ObjectContainer(adkFaxTxResult)).ConfigureAwait(false);
            return adkFaxTxResult;
        }

        private object lockObj = new object();

        /// <summary>
        /// The OperationCanceledException thrown here goes to the start method's catch blocks and
        /// from there to ErrroOccer.
        /// </summary>
        private void CheckCancel()
        {
            lock (lockObj)
            {
                if (cancelRequest == true)
                {
                    throw new OperationCanceledException();
                }
            }
        }

        /// <summary>
        /// Reports the converted error once; the report is suppressed if a final notice was already
        /// sent. StopCallback(false) then silences later notices without adding a cancel status,
        /// and the service is aborted so the job stops.
        /// </summary>
        private void ErrroOccer(Exception e, string detail)
        {
            ElravoCoreException elravoCoreException = ElravoCoreException.ConvertToElravoCoreException(e, functionCode, majorCode);
            if (adkFaxTxResultCallback != null)
            {
                adkFaxTxResultCallback.CallbackError(elravoCoreException.elravoCoreErrorCode, detail, elravoCoreException);
                adkFaxTxResultCallback.StopCallback(false);
            }
            if (faxTxServiceWrapper != null)
            {
                faxTxServiceWrapper.Abort();
            }
            return;
        }

        /// <summary>
        /// Receives send callbacks. noticeFlag makes the first success, cancel or error notice
        /// final, and after it all progress and status notices are dropped. Example: SEND progress
        /// 1 and 2, then Abort sends a cancel ERROR; a later NONE finds noticeFlag false, sends
        /// nothing, and the result stays ERROR.
        /// </summary>
        private class ADKFaxTxResultCallbackImpl : Norvirex.AppDevKit.FaxTx.FaxTxResultCallback, IDisposable
        {
            Action<ADKFaxTxStatus> statusCallback;
            Action<ADKFaxTxProgress> progressCallback;
            ADKFaxTxResult adkFaxTxResult;
            /// <summary>
            /// Remains 0 until FaxTxTotalPagesCallback arrives, so earlier progress reports carry a
            /// total of 0.
            /// </summary>
            int totalPageCount;
            /// <summary>
            /// Set only on NONE and used only in the log entry.
            /// </summary>
            bool adkSuccessFlag;
            bool noticeFlag = true;
            readonly private SemaphoreSlim sem = new SemaphoreSlim(1);

            public ADKFaxTxResultCallbackImpl(Action<ADKFaxTxStatus> statusCallback, Action<ADKFaxTxProgress> progressCallback, Norvirex.AppDevKit.Common.DeviceInfo devinfo, out ADKFaxTxResult adkFaxTxResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                // CallbackInProgress replaces only the status, so State stays COMPLETE until a
                // success, cancel or error notice changes it.
                this.adkFaxTxResult = new ADKFaxTxResult(
                     new ADKFaxTxStatus(BaseFuncState.COMPLETE),
                     BaseFuncState.COMPLETE);

                adkFaxTxResult = this.adkFaxTxResult;
            }

            /// <summary>
            /// With true, sends one cancel ERROR status with ADK_FAX_TX_CANCEL if no final notice
            /// was sent yet; with false, only silences later notices.
            /// </summary>
            public void StopCallback(bool cancelFlg = true)
            {
                if (cancelFlg)
                {
                    CallbackCancel(); // 停止するときのデフォルト
                }
                else
                {
                    sem.Wait();
                    noticeFlag = false;
                    sem.Release();
                }
            }

            /// <summary>
            /// DATA_CONVERT and SEND are both reported as job state SEND, and SEND_OUT as SEND_OUT,
            /// and NONE means success. OTHER_ERROR, TIMEOUT, FAX_ERROR_BUSY and any other state
            /// report an error with the mapped code and result.Detail. Example: after a total of 3
            /// pages, SEND with progress 2 gives (SEND, 2, 3).
            /// </summary>
            public void FaxTxResultCallback(FaxTxServiceResult result, int progress)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.INFO, ObjectContainer(result, progress)).Wait();

                // Computed for every state but used only on the error path below the switch.
                ElravoCoreErrorCode elravoCoreErrorCode = ((FaxTxState) result.State).ConvertToElravoCoreErrorCode();


                switch (result.State)
                {
                    case FaxTxState.DATA_CONVERT:// = 11,                        //データ変換IN中
                    case FaxTxState.SEND:// = 12,                        //送信IN中
                        CallbackProgress(ADKFaxTxJobState.SEND, progress, totalPageCount);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT, ObjectContainer(result)).Wait();
                        return;
                    // NONE records success and reports COMPLETE, which is also stored in the
                    // returned result.
                    case FaxTxState.NONE:// = 0,                        //-
                        adkSuccessFlag = true;
                        CallbackSuccess();
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT, ObjectContainer(result, adkSuccessFlag)).Wait();
                        return;
                    case FaxTxState.SEND_OUT:// = 13,                        //送信OUT中
                        CallbackProgress(ADKFaxTxJobState.SEND_OUT, progress, totalPageCount);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT, ObjectContainer(result, progress, totalPageCount)).Wait();
                        return;
                    // Writes an extra EXIT log entry and is then handled the same way as the other
                    // error states.
                    case FaxTxState.OTHER_ERROR:// = 8,                  //上記以外のエラーが発生した
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT, ObjectContainer(result)).Wait();
                        break;
                    case FaxTxState.TIMEOUT:// = 9,                      //通信タイムアウト
                    case FaxTxState.FAX_ERROR_BUSY:// = 10,              //ファクス機能が実行できない
                        break;
                    default:
                        break;
                }
                CallbackError(elravoCoreErrorCode, result.Detail);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT, ObjectContainer(result)).Wait();
                return;

            }
            public void FaxTxTotalPagesCallback(FaxTxServiceResult result, int totalPages)
            {
                this.totalPageCount = totalPages;
            }

            /// <summary>
            /// Sends BUSY with ADK_FAX_TX_NO_ERROR and stores it as the result's status, leaving
            /// the result State unchanged; nothing is sent once noticeFlag is false.
            /// </summary>
            public void CallbackInProgress()
            {
                sem.Wait();
                try
                {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.INFO).Wait();
                ADKFaxTxStatus adkFaxTxStatus = null;
                if (noticeFlag)
                {
                    adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.BUSY, new ElravoErrorInfo(RC.ElravoCoreErrorCode.ADK_FAX_TX_NO_ERROR));
                    statusCallback(adkFaxTxStatus);
                    this.adkFaxTxResult.ADKFuncStatus = adkFaxTxStatus;
                }

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT, ObjectContainer(adkFaxTxStatus)).Wait();
                }
                finally
                {
                    sem.Release();
                }
            }
            /// <summary>
            /// Sets both the status and the State to COMPLETE and clears noticeFlag, so later
            /// notices are dropped.
            /// </summary>
            void CallbackSuccess()
            {
                sem.Wait();
                if (noticeFlag)
                {
                    ADKFaxTxStatus adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.COMPLETE, new ElravoErrorInfo(RC.ElravoCoreErrorCode.ADK_FAX_TX_NO_ERROR));
                    statusCallback(adkFaxTxStatus);
                    this.adkFaxTxResult.ADKFuncStatus = adkFaxTxStatus;
                    adkFaxTxResult.State = BaseFuncState.COMPLETE;
                    noticeFlag = false;
                }
                sem.Release();
            }
            /// <summary>
            /// Reached only through StopCallback(true), so in practice the code is always the
            /// default ADK_FAX_TX_CANCEL.
            /// </summary>
            void CallbackCancel(RC.ElravoCoreErrorCode errorCode = RC.ElravoCoreErrorCode.ADK_FAX_TX_CANCEL)
            {
                sem.Wait();
                if (noticeFlag)
                {
                    ADKFaxTxStatus adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.ERROR, new ElravoErrorInfo(errorCode));
                    statusCallback(adkFaxTxStatus);
                    this.adkFaxTxResult.ADKFuncStatus = adkFaxTxStatus;
                    adkFaxTxResult.State = BaseFuncState.ERROR;
                    noticeFlag = false;
                }
                sem.Release();
            }
            /// <summary>
            /// When an exception is given, the error info comes from it and the status also carries
            /// the detail; otherwise the info is built from errorCode and detail. This method is
            /// public because ErrroOccer calls it from the outer class.
            /// </summary>
            public void CallbackError(RC.ElravoCoreErrorCode errorCode, string detail = null, RC.ElravoCoreException re = null)
            {
                sem.Wait();
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.INFO, ObjectContainer(errorCode, detail, re)).Wait();

                if (noticeFlag)
                {
                    ADKFaxTxStatus adkFaxTxStatus = null;
                    if (re != null)
                    {
                        ElravoErrorInfo elravoErrorInfo = new ElravoErrorInfo(re, detail);
                        adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.ERROR, elravoErrorInfo, detail);
                    }
                    else
                    {
                        adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.ERROR, new ElravoErrorInfo(errorCode, detail));
                    }
                    statusCallback(adkFaxTxStatus);
                    this.adkFaxTxResult.ADKFuncStatus = adkFaxTxStatus;
                    adkFaxTxResult.State = BaseFuncState.ERROR;
                    noticeFlag = false;
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXIT, ObjectContainer(adkFaxTxResult)).Wait();
                sem.Release();
            }
            /// <summary>
            /// Dropped once noticeFlag is false; current and total are passed through unchanged.
            /// </summary>
            void CallbackProgress(ADKFaxTxJobState state, int current, int total)
            {
                sem.Wait();
                if (noticeFlag)
                {
                    ADKFaxTxProgress adkFaxTxProgress = new ADKFaxTxProgress(state, current, total);
                    progressCallback(adkFaxTxProgress);
                }
                sem.Release();
            }
            /// <summary>
            /// Releases only the semaphore; the delegates and the result belong to the caller.
            /// </summary>
            public void Dispose()
            {
                sem.Dispose();
            }
        }

    }
}
