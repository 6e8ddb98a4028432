/*
 * Adapts a device fax-transmission library to the Elravo layer. It resolves a service wrapper
 * through RDI, converts Elravo parameters and capabilities to library types and back, and turns
 * library results into Elravo results or exceptions. SetDeviceInfo must run first, because it
 * fills faxTxServiceWrapper and deviceInfo, which every other method uses. Preview and send run
 * asynchronously and report to caller-supplied delegates through two nested callback classes; each
 * class fills in a result object that the method then returns. A shared cancelRequest flag, set by
 * Abort, is checked during send and cleared when each preview or send finishes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.FaxTx;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Validation;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.ADK.Connector;

namespace Elravo.ADK
{
    /// <summary>
    /// ADKFaxTx
    /// </summary>
    public class ADKFaxTx : IADKFaxTx
    {
        /// <summary>
        /// Passed to ElravoCoreException.ConvertToElravoCoreException when caught exceptions are
        /// turned into Elravo errors, both in the preview error path and in ErrroOccer.
        /// </summary>
        private static readonly FunctionCode functionCode = FunctionCode.NorviRex;
        /// <summary>
        /// Passed along with functionCode only from ErrroOccer; the preview error path uses the
        /// conversion overload without it.
        /// </summary>
        private static readonly MajorCode majorCode = 0;


        /// <summary>
        /// The IADKFaxTxServiceWrapper instance.
        /// </summary>
		private IADKFaxTxServiceWrapper faxTxServiceWrapper;

        /// <summary>
        /// The ADKFaxTxResultCallbackImpl instance.
        /// </summary>
        private  ADKFaxTxResultCallbackImpl adkFaxTxResultCallback;

        /// <summary>
        /// Cancel request Flag
        /// </summary>
        private bool cancelRequest = false;

        /// <summary>
        /// Object to lock.
        /// </summary>
        private object lockObj = new object();

        /// <summary>
		/// ADK DeviceInfo
		/// </summary>
		private DeviceInfo deviceInfo;

        /// <summary>
		/// Set Device Info
		/// </summary>
		/// <param name="deviceInfoCap">ElravoDeviceInfoを格納したDeviceInfoCapabilityのインスタンス</param>
		/// <returns>Success:true Failure:ADK-side exception</returns>
		public bool SetDeviceInfo(DeviceInfoCapability deviceInfoCap, FaxTxCapability capabilities = null)
        {
            // The wrapper is resolved again on every call, so a repeated SetDeviceInfo replaces
            // the wrapper and service used by all later calls.
            faxTxServiceWrapper = RDI.Resolve<IADKFaxTxServiceWrapper>();

            // A failed resolve is logged and reported as Unexpected before deviceInfo or the
            // service are touched.
            if (faxTxServiceWrapper == null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.API, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(faxTxServiceWrapper)).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.Unexpected);
            }

            // Kept in a field because StartSendFax hands it to each result callback it creates.
            deviceInfo = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfoCap).GetDeviceInfo();

            // Capabilities are optional: with none given, null goes to CreateService instead of a
            // converted set. The method reports failure only by exception, so true means the
            // service was created.
            faxTxServiceWrapper.CreateService(deviceInfo, capabilities != null ? ElravoFaxTxCapabilityToADKFaxTxCapabilities.ConvertToADKCapabilities(capabilities) : null);
            return true;
        }

        /// <summary>
        /// FaxTx Get Capabilities
        /// </summary>
        /// <param name="pbParam">ADKFaxTxCapabilitiesを格納したRodemFaxTxCapabilityのインスタンス</param>
        /// <returns>FaxTx Service Result</returns>
        public ElravoFaxTxServiceResult GetFaxTxCapabilities(out FaxTxCapability pbParam)
		{
            // Log writes are awaited synchronously with Wait, so each entry is written before the
            // method continues.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.II, "", FUNCTION_ID_TYPE.FROM_INNER, null).Wait();

            FaxTxCapabilities faxTxCapabilities;
            // Relies on SetDeviceInfo having run; before that faxTxServiceWrapper is null.
            FaxTxServiceResult result = faxTxServiceWrapper.GetFaxTxCapabilities(out faxTxCapabilities);

			// Set before the checks; because out is by reference, the caller's variable is null
			// even when a check below throws.
			pbParam = null;

			// Only a Normal result gets past this block: any other state throws with the library
			// detail and a mapped error code, and a null result throws Unexpected.
			if (result != null)
            {
                if (result.State != FaxTxState.Normal)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.API, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(result)).Wait();
                    throw new ElravoCoreException(result.Detail, result.State.ConvertToElravoCoreErrorCode());
                }
			}
			else
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.API, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(result)).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.Unexpected);
			}

			// Converted only after the state is confirmed Normal, so the capabilities come from a
			// successful call.
			pbParam = ADKFaxTxCapabilitiesToElravoFaxTxCapability.ConvertToElravoCapability(faxTxCapabilities);

			// Since only Normal results reach this point, the returned state is the converted
			// Normal state.
			ElravoFaxTxServiceResult resultElravo =FaxTxServiceResultToElravoFaxTxServiceResult(result);

            LogOutput.GetInstance().WriteAsync(LogOutput.Event.GI, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(resultElravo)).Wait();
			return resultElravo;
		}

        /// <summary>
        /// FaxTx Get Print Area
        /// </summary>
        /// <param name="ticket">Printing parameter</param>
        /// <param name="printArea">Printing area information</param>
        /// <returns>FaxTxServiceResult</returns>
        public ElravoFaxTxServiceResult GetPrintArea(FaxTxParam ticket, out PrintArea printArea)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.II, "", FUNCTION_ID_TYPE.FROM_INNER, null).Wait();

            // Parameter Conversion Elravo -> ADK
           var imageParam = FaxTxProviderParamToFaxTxJob.CreateImageParams(ticket.ImageParam);

            ImagingInfo imagingInfo;
            // Same contract as the capability query: the call must return a non-null result in
            // Normal state, or the method throws before any conversion.
            FaxTxServiceResult result = faxTxServiceWrapper.GetImagingInfo(imageParam, out imagingInfo);

        
            // Assigned before the checks, for the same reason as in GetFaxTxCapabilities: the
            // caller's variable is null if the result is rejected.
            printArea = null;

			if (result != null)
			{
				if (result.State != FaxTxState.Normal)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.API, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(result)).Wait();
                    throw new ElravoCoreException(result.Detail, result.State.ConvertToElravoCoreErrorCode());

				}
			}
			else
			{
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.API, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(result)).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.Unexpected);
			}

			// imagingInfo is converted only after the Normal check, so it comes from a successful
			// call.
			var converter = new ADKPrintAreaToElravoPrintArea(imagingInfo);
			printArea = converter.GetPrintArea();

			ElravoFaxTxServiceResult resultElravo = FaxTxServiceResultToElravoFaxTxServiceResult(result);

            LogOutput.GetInstance().WriteAsync(LogOutput.Event.GI, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(resultElravo)).Wait();
            return resultElravo;
        }

        /// <summary>
        /// FaxTx Abort Process 
        /// </summary>
        public void Abort()
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.II, "", FUNCTION_ID_TYPE.FROM_INNER, null).Wait();

            // Read by CheckCancel during StartSendFax; the preview path never checks it, but both
            // paths clear it when they finish.
            cancelRequest = true;

            // The result callback exists only while a StartSendFax call is between creating it and
            // its cleanup. While idle or during preview it is null, and only the wrapper is
            // aborted.
            if (this.adkFaxTxResultCallback != null)
            {
                // With true, StopCallback sends a single cancel ERROR status, unless a final
                // notice was already sent. It then blocks later notices, so library callbacks that
                // arrive after the abort cannot overwrite the canceled result.
                this.adkFaxTxResultCallback.StopCallback(true);
            }
            // Called even when no send is active; it relies on SetDeviceInfo having created the
            // wrapper.
            this.faxTxServiceWrapper.Abort();

            LogOutput.GetInstance().WriteAsync(LogOutput.Event.GI, "", FUNCTION_ID_TYPE.FROM_INNER, null).Wait();
        }

        /// <summary>
		/// FaxTx Start Create FaxTx Preview
		/// </summary>
		/// <param name="param">FaxTx condition parameters</param>
		/// <param name="statusCallback">It is Callback of Operation condition notice</param>
		/// <param name="progressCallback">It is Callback of Preview progress notice</param>
		/// <returns>Preview processing result</returns>
		public async Task<ADKFaxTxPreviewResult> StartCreateFaxTxPreview(FaxTxProviderParam param, Action<ADKFaxTxStatus> statusCallback, Action<ADKFaxTxPreviewProgress> progressCallback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.II, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(param)).ConfigureAwait(false);

            // Invalid input throws instead of returning an ERROR result, and it does so before any
            // delegate is called.
            if (param == null || statusCallback == null || progressCallback == null)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.API, "", FUNCTION_ID_TYPE.FROM_INNER, null).ConfigureAwait(false);
                throw new ElravoCoreException(ElravoCoreErrorCode.FunctionIllegalInvocation);
            }

            // Both stay null if the callback object is never built; the method then returns null.
            ADKFaxTxPreviewResult adkFaxTxPreviewResult = null;
            FaxTxPreviewCallbackImpl callbackImpl = null;

            try
            {
                // Get total preview images count, to be used for progress notification.
                int totalPreviewImages = param.FaxParam.SourceImagesCount;

                // The constructor hands back the result object it will update, so the returned
                // value is the same instance that later status notices change.
                callbackImpl = new FaxTxPreviewCallbackImpl(statusCallback, progressCallback, totalPreviewImages, out adkFaxTxPreviewResult);
                // Sent straight to the caller's delegate rather than through callbackImpl, so the
                // result object is not touched by this first notice.
                statusCallback(new ADKFaxTxStatus(BaseFuncState.IN_PROGRESS));

                var faxTxJob = new FaxTxProviderParamToFaxTxJob(param).GetFaxTxJob();
                var sourceImageList = param.FaxParam.SourceImagesList.ToCopiedList();
                // The library reports page totals, images and completion through callbackImpl
                // while this task runs.
                await faxTxServiceWrapper.StartCreateFaxTxPreview(sourceImageList, faxTxJob.ImageParams, param.FaxTxPreviewParam.PreviewWidthMax, param.FaxTxPreviewParam.PreviewHeightMax, callbackImpl).ConfigureAwait(false);

            }
            catch (OperationCanceledException oc)
            {
                // Create error status callback.
                var elravoErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(oc, functionCode), null);
                // Exceptions are not rethrown. They become a final ERROR status sent through
                // callbackImpl, which also marks the shared result as ERROR. If the failure
                // happened before callbackImpl existed, only the log records it and null is
                // returned.
                var adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.ERROR, elravoErrorInfo);

                if (callbackImpl != null)
                {
                    // lastCallback is true, so the result's overall State becomes ERROR, and the
                    // Detail the caller sees is replaced by this fixed message.
                    callbackImpl.CallStatusCallback(adkFaxTxStatus, BaseFuncState.ERROR, true, "Error Occurred while executing StartCreatePreview");
                }

                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.E, "", 8u, elravoErrorInfo, LogOutput.ObjectContainer(oc, adkFaxTxStatus)).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Create error status callback.
                var elravoErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, functionCode), null);
                var adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.ERROR, elravoErrorInfo);

                if (callbackImpl != null)
                {
                    // Same handling as the cancellation branch above; the two differ only in which
                    // exception object is logged.
                    callbackImpl.CallStatusCallback(adkFaxTxStatus, BaseFuncState.ERROR, true, "Error Occurred while executing StartCreatePreview");
                }

                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.E, "", 8u, elravoErrorInfo, LogOutput.ObjectContainer(ex, adkFaxTxStatus)).ConfigureAwait(false);
            }
            // Reached after success and after both handled error paths, because the catch blocks
            // do not rethrow.
            if (callbackImpl != null)
            {
                callbackImpl.Dispose();
            }
            // Clears any Abort request, so a cancel issued during preview does not make the next
            // StartSendFax fail in CheckCancel.
            cancelRequest = false;

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.GI, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(adkFaxTxPreviewResult)).ConfigureAwait(false);
            return adkFaxTxPreviewResult;
        }

        /// <summary>
        /// class for object that has preview image call back
        /// </summary>
        class FaxTxPreviewCallbackImpl : FaxTxPreviewCallback,IDisposable
        {
            /// <summary>
            /// It is call back of FaxTx operation condition notice.
            /// </summary>
            private readonly Action<ADKFaxTxStatus> statusCallback;

            /// <summary>
            /// It is call back of FaxTx Preview progress.
            /// </summary>
            private readonly Action<ADKFaxTxPreviewProgress> progressCallback;

            /// <summary>
			/// FaxTx Processing result
			/// </summary>
			private readonly ADKFaxTxPreviewResult adFaxTxPreviewResult;

			/// <summary>
			/// Blocks other threads until the current thread gets a signal.
			/// </summary>
			readonly SemaphoreSlim sem = new SemaphoreSlim(1);

            /// <summary>
            /// Starts as the source image count and is replaced when the library reports total
            /// pages. Each progress notice uses it as the total.
            /// </summary>
            private int totalPreviewImage;

            /// <summary>
            /// Status held by the preview result.
            /// </summary>
            private readonly ADKFaxTxStatus adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.IN_PROGRESS);

            /// <summary>
            /// Preview images created so far.
            /// </summary>
            private readonly List<ElravoFaxTxPreviewImage> imageList = new List<ElravoFaxTxPreviewImage>();

            /// <summary>
            /// Create FaxTxPreviewCallbackImpl instance.
            /// </summary>
            /// <param name="statusCallback">It is the call back of FaxTx operation condition notice.</param>
            /// <param name="progressCallback">It is the call back of Preview progress.</param>
            /// <param name="totalPreviewImage">total preview images count</param>
            /// <param name="adkFaxTxPreviewResult">FaxTx result data.</param>
            public FaxTxPreviewCallbackImpl(Action<ADKFaxTxStatus> statusCallback, Action<ADKFaxTxPreviewProgress> progressCallback, int totalPreviewImage, out ADKFaxTxPreviewResult adkFaxTxPreviewResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                this.totalPreviewImage = totalPreviewImage;

                // Builds the single result object in IN_PROGRESS state and returns it through the
                // out parameter; CallStatusCallback later updates it in place.
                adFaxTxPreviewResult= new ADKFaxTxPreviewResult(adkFaxTxStatus, imageList, BaseFuncState.IN_PROGRESS);
                  adkFaxTxPreviewResult = adFaxTxPreviewResult;
            }

            /// <summary>
            /// ADK lib FaxTx Preview Total Pages callback
            /// </summary>
            /// <param name="result">FaxTx Processing result</param>
            /// <param name="totalPages">Number of pages printed</param>
            public void FaxTxTotalPagesCallback(FaxTxServiceResult result, int totalPages)
            {
                // Changes the total used by later progress notices. For example, if the source
                // count was 3 and the library reports 5, later notices carry 5 as the total.
                this.totalPreviewImage = totalPages;
            }

            /// <summary>
            /// ADK lib FaxTx Preview processing result for callback
            /// </summary>
            /// <param name="result">FaxTx Processing result</param>
            /// <param name="preview">fax Tx image</param>
            public void FaxTxPreviewCallback(FaxTxServiceResult result, FaxTxPreviewImage preview)
            {
                // Starts as ERROR, so any state other than Normal or JobProgress reaches the final
                // notice below as an error.
                BaseFuncState state = BaseFuncState.ERROR;
                switch (result.State)
                {
                    case FaxTxState.Normal:
                        // A Normal result may carry one last image, which is recorded and reported
                        // before the completion notice.
                        if (preview != null)
                        {
                            this.CallProgressCallback(preview);
                        }

                        // Completion notice.
                        state = BaseFuncState.SUCCESS;
                        break;
                    case FaxTxState.JobProgress:
                        // Progress only adds the page and notifies; it returns without a status
                        // notice or any change to the result state.
                        this.CallProgressCallback(preview);
                        return;
                    default:
                        break;
                }

                // For Normal this mapped code accompanies the SUCCESS state; otherwise it
                // describes the failure.
                var elravoCoreErrorCode = result.State.ConvertToElravoCoreErrorCode();

                ADKFaxTxStatus adkFaxTxStatus = new ADKFaxTxStatus(state, new ElravoErrorInfo(elravoCoreErrorCode, result.Detail));
                // Both Normal and error results are treated as the last callback, so the result's
                // overall State is set here.
                this.CallStatusCallback(adkFaxTxStatus, state, true, result.Detail);
            }

            private void CallProgressCallback(FaxTxPreviewImage preview)
            {
                // Shares the one-slot semaphore with CallStatusCallback, so adding to the image
                // list and sending notices never interleave between library threads.
                sem.Wait();
                try
                {
                ElravoFaxTxPreviewImage elravoPreview = this.CreateElravoFaxTxPreviewImage(preview);
                // Carries the library page index and the latest known total, which may have been
                // changed by FaxTxTotalPagesCallback.
                ADKFaxTxPreviewProgress adkFaxTxPreviewProgress = new ADKFaxTxPreviewProgress(preview.PageIndex, this.totalPreviewImage, elravoPreview);
                // The list belongs to the result object, so the image is added before the caller
                // is notified.
                imageList.Add(elravoPreview);
                progressCallback(adkFaxTxPreviewProgress);
                }
                finally
                {
                    sem.Release();
                }
            }

            /// <summary>
            /// Inform ADKFaxTxStatus of a state via the callback.
            /// </summary>
            /// <param name="adkFaxTxStatus">ADKFaxTxStatus instance.</param>
            /// <param name="state">BaseFuncState.</param>
            /// <param name="lastCallback">true: Notice of the last time false: otherwise</param>
            /// <param name="detail">Detailed information</param>
            public void CallStatusCallback(ADKFaxTxStatus adkFaxTxStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                this.sem.Wait();
                try
                {
                // The incoming status is first copied into the result's status. Then State and
                // Detail are overwritten on the incoming object before it is sent. So the result
                // keeps the original Detail while the caller sees the detail argument; in the
                // preview catch path, the caller gets the fixed error message.
                this.adFaxTxPreviewResult.ADKFuncStatus.Detail = adkFaxTxStatus.Detail;
                this.adFaxTxPreviewResult.ADKFuncStatus.ElravoErrorInfo = adkFaxTxStatus.ElravoErrorInfo;
                this.adFaxTxPreviewResult.ADKFuncStatus.State = adkFaxTxStatus.State;
                adkFaxTxStatus.State = state;
                adkFaxTxStatus.Detail = detail;
                // Only a final notice sets the overall result State; other notices change just the
                // status held by the result.
                if (lastCallback)
                {
                    this.adFaxTxPreviewResult.State = state;
                }
                this.statusCallback(adkFaxTxStatus);
                }
                finally
                {
                    this.sem.Release();
                }
            }

            private ElravoFaxTxPreviewImage CreateElravoFaxTxPreviewImage(FaxTxPreviewImage preview)
            {
                // Only the file paths (FullName) and page index are kept, not the library's file
                // objects.
                return new ElravoFaxTxPreviewImage()
                {
                    PreviewImage = preview.PreviewImage.FullName,
                    SourceImage = preview.SourceImage.FullName,
                    PageIndex = preview.PageIndex
                };
            }

            /// <summary>
            /// The only owned resource is the semaphore; after this, Wait and Release on it throw.
            /// </summary>
            public void Dispose()
            {
                sem.Dispose();
            }
        }

        /// <summary>
        /// Class for call back of result of FaxTx send.
        /// </summary>
        class ADKFaxTxResultCallbackImpl : FaxTxResultCallback,IDisposable
        {
            /// <summary>
            /// It is call back of FaxTx operation condition notice.
            /// </summary>
            private Action<ADKFaxTxStatus> statusCallback;

            /// <summary>
            /// It is call back of FaxTx progress.
            /// </summary>
            private Action<ADKFaxTxProgress> progressCallback;

            /// <summary>
            /// FaxTx Processing result
            /// </summary>
            private ADKFaxTxResult adkFaxTxResult;

            /// <summary>
            /// The number of pages to be sent
            /// </summary>
            private int totalPageCount = 0;

            /// <summary>
            ///Flag that knows whether processing to user or not
            /// </summary>
            private bool noticeFlag = true;

            /// <summary>
            /// Success flag
            /// </summary>
            private bool adkSuccessFlag = false;

            /// <summary>
            /// Blocks other threads until the current thread gets a signal.
            /// </summary>
            readonly SemaphoreSlim sem = new SemaphoreSlim(1);

            /// <summary>
            /// The result starts as SUCCESS. Only the error or cancel paths change it to ERROR, so
            /// a send that ends without a final library callback reports SUCCESS.
            /// </summary>
            public ADKFaxTxResultCallbackImpl(Action<ADKFaxTxStatus> statusCallback, Action<ADKFaxTxProgress> progressCallback, DeviceInfo devinfo, out ADKFaxTxResult adkFaxTxResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                this.adkFaxTxResult = new ADKFaxTxResult(new ADKFaxTxStatus(BaseFuncState.SUCCESS), BaseFuncState.SUCCESS);
                adkFaxTxResult = this.adkFaxTxResult;

            }
            /// <summary>
            /// ADK The interruption by another thread of processing of a thread of the side called.
            /// </summary>
            /// <param name="cancelFlg">Cancel flag</param>
            public void StopCallback(bool cancelFlg = true)
            {
                // true sends the cancel notice through CallbackCancel. false sends nothing and
                // just silences later notices; ErrroOccer uses it after CallbackError has sent the
                // final ERROR.
                if (cancelFlg)
                {
                    this.CallbackCancel();
                }
                else
                {
                    sem.Wait();
                    this.noticeFlag = false;
                    sem.Release();
                }
            }

            /// <summary>
            /// The FaxTxResultCallback implemetation to receive result of FaxTx.
            /// </summary>
            /// <param name="result">FaxTx Processing result</param>
            /// <param name="progress">Processing progress page number</param>
            public void FaxTxResultCallback(FaxTxServiceResult result, int progress)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.II, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(result, progress)).Wait();
                // Computed for every callback but used only by the error path after the switch.
                var elravoCoreErrorCode = result.State.ConvertToElravoCoreErrorCode();

                switch (result.State)
                {
                    // Page progress goes to the progress delegate as Sending. The total is the
                    // count from FaxTxTotalPagesCallback, or 0 if the library has not reported one
                    // yet.
                    case FaxTxState.JobProgress:
                    case FaxTxState.JobPageProgress:
                        this.CallbackProgress(ADKFaxTxJobState.Sending, progress, this.totalPageCount);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.GI, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(result)).Wait();
                        return ;
                    case FaxTxState.Normal:
                        // Normal records success and sends the SUCCESS notice.
                        this.adkSuccessFlag = true;
                        this.CallbackSuccess();
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.GI, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(result, adkSuccessFlag)).Wait();
                        return ;
                    // A detection error is reported only as UnDetect progress and sets no final
                    // state.
                    case FaxTxState.JobDetectError:
                        this.CallbackProgress(ADKFaxTxJobState.UnDetect, progress, this.totalPageCount);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.GI, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(result, progress, this.totalPageCount)).Wait();
                        return ;
                    // Logged here, then handled below like the other error states.
                    case FaxTxState.ModeError:
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.GI, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(result)).Wait();
                        break;
                    // Disconnect, cancel and any unlisted state all reach CallbackError. It
                    // produces the final ERROR unless a final notice was already sent.
                    case FaxTxState.DeviceDisconnected:
                    case FaxTxState.JobCanceled:
                    default:
                        break;
                }
                this.CallbackError(elravoCoreErrorCode, result.Detail);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.GI, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(result)).Wait();
            }

            /// <summary>
            /// The FaxTxResultCallback implemetation to receive total Pages of FaxTx.
            /// </summary>
            /// <param name="result">FaxTx Processing result</param>
            /// <param name="totalPages">number of Print Pages</param>
            public void FaxTxTotalPagesCallback(FaxTxServiceResult result, int totalPages)
            {
                // Stored for later progress notices; it sends no notice of its own.
                this.totalPageCount = totalPages;
            }

            /// <summary>
            /// FaxTx processing in progress.
            /// </summary>
            public void CallbackInProgress()
            {
                // Sends IN_PROGRESS and stores it as the result's status, but leaves the result's
                // overall State as SUCCESS.
                this.sem.Wait();
                try
                {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.II, "", FUNCTION_ID_TYPE.FROM_INNER, null).Wait();
                ADKFaxTxStatus adkFaxTxStatus = null;
                if (this.noticeFlag)
                {
                    adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.IN_PROGRESS, new ElravoErrorInfo(ElravoCoreErrorCode.__IN_PROGRESS));
                    this.statusCallback(adkFaxTxStatus);
                    this.adkFaxTxResult.ADKFuncStatus = adkFaxTxStatus;
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.GI, "", FUNCTION_ID_TYPE.FROM_INNER,null, LogOutput.ObjectContainer(adkFaxTxStatus)).Wait();
                }
                finally
                {
                    this.sem.Release();
                }
            }

            /// <summary>
            /// FaxTx completed normally.
            /// </summary>
            private void CallbackSuccess()
            {
				this.sem.Wait();
                // noticeFlag makes success, cancel and error mutually exclusive: whichever runs
                // first sends the only final notice, and later ones do nothing. For example, after
                // Abort sends the cancel notice, a following JobCanceled callback reaches
                // CallbackError and is skipped.
                if (this.noticeFlag)
                {
                    ADKFaxTxStatus adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.SUCCESS, new ElravoErrorInfo(ElravoCoreErrorCode.__SUCCESS));
                    this.statusCallback(adkFaxTxStatus);
                    this.adkFaxTxResult.ADKFuncStatus = adkFaxTxStatus;
                    this.adkFaxTxResult.State = BaseFuncState.SUCCESS;
                    this.noticeFlag = false;
                }
                this.sem.Release();
            }

            /// <summary>
            /// FaxTx canceled.
            /// </summary>
            private void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.__CANCEL)
            {
                // Defaults to the __CANCEL code; Abort's StopCallback(true) relies on this
                // default.
                this.sem.Wait();
                if (this.noticeFlag)
                {
                    ADKFaxTxStatus adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.ERROR, new ElravoErrorInfo(errorCode));
                    this.statusCallback(adkFaxTxStatus);
                    this.adkFaxTxResult.ADKFuncStatus = adkFaxTxStatus;
                    this.adkFaxTxResult.State = BaseFuncState.ERROR;
                    this.noticeFlag = false;
                }
                this.sem.Release();
            }

            /// <summary>
            /// FaxTx failed.
            /// </summary>
            /// <param name="errorCode">Error code.</param>
            /// <param name="detail">Detail message.</param>
            /// <param name="re">ElravoCoreException instance.</param>
            public void CallbackError(ElravoCoreErrorCode errorCode, string detail = null, ElravoCoreException re = null)
            {
                this.sem.Wait();
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.II, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(errorCode, detail, re)).Wait();
                if (this.noticeFlag)
                {
                    ADKFaxTxStatus adkFaxTxStatus = null;

                    // When an exception is supplied, the error info is built from it instead of
                    // from errorCode, and detail is also attached to the status itself.
                    if (re != null)
                    {
                        var elravoErrorInfo = new ElravoErrorInfo(re, detail);
                        adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.ERROR, elravoErrorInfo, detail);
                    }
                    else
                    {
                        adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.ERROR, new ElravoErrorInfo(errorCode, detail));
                    }

                    this.statusCallback(adkFaxTxStatus);
                    this.adkFaxTxResult.ADKFuncStatus = adkFaxTxStatus;
                    this.adkFaxTxResult.State = BaseFuncState.ERROR;
                    this.noticeFlag = false;
                }
                // Logs the result whether or not a notice was sent, so duplicate errors still
                // leave a trace.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.GI, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(this.adkFaxTxResult)).Wait();
                this.sem.Release();
            }

            /// <summary>
			/// FaxTx processing progress notice.
			/// </summary>
			/// <param name="state">FaxTx processing phase</param>
			/// <param name="current">Number of pages completed processing</param>
			/// <param name="total">Number of pages to be processed</param>
			private void CallbackProgress(ADKFaxTxJobState state, int current, int total)
            {
				// Progress is suppressed once a final notice was sent, so the caller never gets
				// progress after SUCCESS or ERROR.
				this.sem.Wait();
                if (this.noticeFlag)
                {
                    ADKFaxTxProgress adkFaxTxProgress = new ADKFaxTxProgress(state, current, total);

                    this.progressCallback(adkFaxTxProgress);
                }
                this.sem.Release();
            }

            /// <summary>
            /// Disposes only the semaphore; StartSendFax calls this and then clears its field.
            /// </summary>
            public void Dispose()
            {
                sem.Dispose();
            }
        }

        /// <summary>
		/// FaxTx send start process
		/// </summary>
		/// <param name="param">FaxTx condition parameters.</param>
		/// <param name="statusCallback">callback for notification of the operation status.</param>
		/// <param name="progressCallback">callback for notification of  progress status</param>
		/// <returns>FaxTx processing result.</returns>
		public async Task<ADKFaxTxResult> StartSendFax(FaxTxProviderParam param, Action<ADKFaxTxStatus> statusCallback, Action<ADKFaxTxProgress> progressCallback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.II, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(param)).ConfigureAwait(false);

            // Invalid input throws before any delegate is called, unlike later failures, which
            // become an ERROR result.
            if (param == null || statusCallback == null || progressCallback == null)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.API, "", FUNCTION_ID_TYPE.FROM_INNER, null).ConfigureAwait(false);
                throw new ElravoCoreException(ElravoCoreErrorCode.FunctionIllegalInvocation);
            }

            ADKFaxTxResult adkFaxTxResult = null;

            try
            {
                // Converted before the cancel check. A conversion failure reaches the outer catch
                // while adkFaxTxResultCallback is null, so ErrroOccer only aborts the wrapper and
                // the method returns null.
                FaxTxJob faxTxJob = new FaxTxProviderParamToFaxTxJob(param).GetFaxTxJob();

                // An Abort that arrives before this point throws here, before any callback exists,
                // so no notice is sent and null is returned.
                this.CheckCancel();

                // Kept in a field so Abort and ErrroOccer can reach the callback of the running
                // send.
                this.adkFaxTxResultCallback = new ADKFaxTxResultCallbackImpl(statusCallback, progressCallback, this.deviceInfo, out adkFaxTxResult);

                // The caller gets IN_PROGRESS before the library job starts.
                this.adkFaxTxResultCallback.CallbackInProgress();

                // Runs on a pool thread and blocks there on the library task. Errors are handled
                // inside, so this await normally completes without throwing.
                await Task.Run(() =>
                {
                    try
                    {
                        Task faxTxTask = this.faxTxServiceWrapper.StartSendFax(faxTxJob, this.adkFaxTxResultCallback);

                        // A cancel between starting the job and waiting on it throws here and goes
                        // to the inner catch. Abort has usually sent the cancel notice already, so
                        // the CallbackError that follows is skipped.
                        this.CheckCancel();

                        // Wait wraps task failures in AggregateException, and that wrapped
                        // exception is what ErrroOccer converts.
                        faxTxTask.Wait();
                    }
                    catch (Exception e)
                    {
                        this.ErrroOccer(e, "ADKFaxTx/StartFaxSend Error");
                    }
                }).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Catches failures before the pool task, such as conversion or an early cancel,
                // and logs them before the common error handling.
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.E, "", 8u, null, LogOutput.ObjectContainer(e)).ConfigureAwait(false);
                this.ErrroOccer(e, "ADKFaxTx/StartFaxSend Error");
            }

            // Disposed and cleared so a later Abort finds no callback and only aborts the wrapper.
            if (this.adkFaxTxResultCallback != null)
            {
                this.adkFaxTxResultCallback.Dispose();
                this.adkFaxTxResultCallback = null;
            }

            // Clears any Abort request, so it does not affect the next send or preview.
            cancelRequest = false;
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.GI, "", FUNCTION_ID_TYPE.FROM_INNER, null, LogOutput.ObjectContainer(adkFaxTxResult)).ConfigureAwait(false);
            return adkFaxTxResult;
        }

        /// <summary>
        /// Check cancel request.
        /// </summary>
        private void CheckCancel()
        {
            // Reads the flag under lockObj. The thrown OperationCanceledException is handled by
            // the callers' catch blocks like any other error.
            lock (lockObj)
            {
                if (this.cancelRequest)
                {
                    throw new OperationCanceledException();
                }
            }
        }

        /// <summary>
		/// Error Process 
		/// </summary>
		/// <param name="e">An instance of exception class.</param>
		/// <param name="detail">Detail message</param>
		private void ErrroOccer(Exception e, string detail)
        {
            // Converts any exception, including AggregateException from Wait, into an
            // ElravoCoreException using this class's function and major codes.
            ElravoCoreException re = ElravoCoreException.ConvertToElravoCoreException(e, functionCode, majorCode);

            if (this.adkFaxTxResultCallback != null)
            {
                // Sends the final ERROR unless success or cancel was already sent.
                // StopCallback(false) then makes sure no later progress or status reaches the
                // caller.
                this.adkFaxTxResultCallback.CallbackError(re.elravoCoreErrorCode, detail, re);
                this.adkFaxTxResultCallback.StopCallback(false);
            }

            if (this.faxTxServiceWrapper != null)
            {
                // The library job is aborted on every error path where a wrapper exists, even if
                // the callback object was never created.
                this.faxTxServiceWrapper.Abort();
            }
        }

        /// <summary>
        /// Convert service result for Elravo to Fax result
        /// </summary>
        /// <param name="result">FaxTx Processing result</param>
        /// <returns>FaxTx Processing result for Elravo</returns>

        public static ElravoFaxTxServiceResult FaxTxServiceResultToElravoFaxTxServiceResult(FaxTxServiceResult result)
        {

            // A null library result is treated as an illegal invocation rather than Unexpected.
            if (result == null)
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.FunctionIllegalInvocation);
            }


            // Only the converted state and the detail text are carried over to the Elravo result.
            return new ElravoFaxTxServiceResult()
            {
                State = result.State.ConvertToElravoFaxTxState(),
                Detail = result.Detail
            };
        }
    }
}
