/*
 * Adapts a fax transmission service wrapper, resolved through RDI, to the Elravo layer: it turns
 * device and capability descriptors into ADK types, runs capability and print-area queries, builds
 * previews and sends fax jobs. SetDeviceInfo has to run first, because every other instance method
 * uses the wrapper it stores. The preview and send operations each create a private callback
 * object that the service calls from its own threads. That object keeps one result instance up to
 * date, and the operation returns that same instance to its caller. The cancelRequest flag and the
 * active send callback are shared: Abort writes them, StartSendFax reads them, and both operations
 * clear them when they end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.FaxTx;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.ADK.Connector;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using DeviceInfo = Norvirex.AppDevKit.Common.DeviceInfo;
using ImagingInfo = Norvirex.AppDevKit.Common.ImagingInfo;


namespace Elravo.ADK
{
    /// <summary>
    /// Holds one service wrapper, the device info, the send callback for the job in progress and a
    /// cancel flag. All failures are reported either as ElravoCoreException or as a final Error
    /// status sent through the caller's callbacks.
    /// </summary>
    public class ADKFaxTx : IADKFaxTx
    {
        // 機能コード
        private static readonly FunctionCode functionCode = FunctionCode.ADK_WRAPPER;

        // 障害情報コード
        private static readonly MajorCode majorCode = MajorCode.NONE;

        /// <summary>ADK FAX Tx サービスラッパー</summary>
        private IADKFaxTxServiceWrapper faxTxServiceWrapper;

        /// <summary>ADK FAX Tx <see cref="FaxTxResultCallback"/> の実装</summary>
        private ADKFaxTxResultCallbackImpl adkFaxTxResultCallback;

        /// <summary>中断要求フラグ<br />送信、プレビュー生成、中断を制御用のフラグ</summary>
        private bool cancelRequest;

        /// <summary>
        /// Filled by SetDeviceInfo and passed to each new send callback in StartSendFax.
        /// </summary>
        private DeviceInfo deviceInfo;
        /// <summary>
        /// FaxTx初期化
        /// </summary>
        /// <param name="deviceInfoCap"></param>
        /// <param name="capabilities"></param>
        /// <returns></returns>
        /// <exception cref="ElravoCoreException"></exception>
        public bool SetDeviceInfo(DeviceInfoCapability deviceInfoCap, FaxTxCapability capabilities=null)
        {
            // Resolved again on every call, so calling SetDeviceInfo a second time replaces the
            // wrapper and creates a new service. GetFaxTxCapabilities, GetPrintArea, Abort and
            // both Start methods use this field without checking it for null.
            faxTxServiceWrapper = RDI.Resolve<IADKFaxTxServiceWrapper>();
            // If resolution fails, nothing is converted or created, deviceInfo keeps its earlier
            // value, and the failure is logged and thrown with the base fax error code.
            if(faxTxServiceWrapper == null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(faxTxServiceWrapper));
                throw new ElravoCoreException(ElravoCoreErrorCode.FAXTX_ERROR_CODE_BASE);
            }
            var adkConverter = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfoCap);
            deviceInfo = adkConverter.GetDeviceInfo();
            // Capabilities are optional. When none are given, CreateService receives null instead
            // of a converted set.
            var adkCap = capabilities != null ? ElravoFaxTxCapabilityToADKFaxTxCapabilities.ConvertToADKCapabilities(capabilities) : null;  
            faxTxServiceWrapper.CreateService(deviceInfo, adkCap);
            // Always returns true; the only way this method signals failure is by throwing.
            return true;
        }

        /// <summary>
        /// runtimeからデバイス項目の取得
        /// </summary>
        /// <param name="pbParam"></param>
        /// <returns></returns>
        /// <exception cref="ElravoCoreException"></exception>
        public ElravoFaxTxServiceResult GetFaxTxCapabilities(out FaxTxCapability pbParam)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_IN);

            FaxTxCapabilities capabilities;
            // The wrapper fills capabilities through its out parameter, and that value is
            // converted only after the result has been checked.
            FaxTxServiceResult result = faxTxServiceWrapper.GetFaxTxCapabilities(out capabilities);

            // pbParam is cleared first, so it stays null on both throwing paths.
            pbParam = null;
            // A missing result throws the plain base code. A result whose State is not OK throws
            // with its Detail and its converted state code. Only an OK result goes on to
            // conversion.
            if (result is null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result));
                throw new ElravoCoreException(ElravoCoreErrorCode.FAXTX_ERROR_CODE_BASE);
            }
            else if(result.State != FaxTxState.OK)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result));
                throw new ElravoCoreException(result.Detail, result.State.ConvertToElravoCoreErrorCode());
            }

            pbParam = ADKFaxTxCapabilitiesToElravoFaxTxCapability.ConvertToElravoCapability(capabilities);
            // The static converter's own null check never fires here, because a null result was
            // already rejected above.
            ElravoFaxTxServiceResult elravoResult = FaxTxServiceResultToElravoFaxTxServiceResult(result);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(elravoResult));
            return elravoResult;
        }

        /// <summary>
        /// 印刷エリアを取得
        /// </summary>
        /// <param name="ticket"></param>
        /// <param name="printArea"></param>
        /// <returns></returns>
        /// <exception cref="ElravoCoreException"></exception>
        public ElravoFaxTxServiceResult GetPrintArea(FaxTxParam ticket, out PrintArea printArea)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_IN);

            // Only ticket.ImageParam is used to build the image parameters, so a null ticket
            // throws NullReferenceException before any FUNC_OUT log entry is written.
            FaxTxImageParams imageParams = FaxTxProviderParamToFaxTxJob.CreateImageParams(ticket.ImageParam);
            ImagingInfo imagingInfo;
            FaxTxServiceResult result = faxTxServiceWrapper.GetImagingInfo(imageParams, out imagingInfo);

            printArea = null;
            if (result is null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result));
                throw new ElravoCoreException(ElravoCoreErrorCode.FAXTX_ERROR_CODE_BASE);
            }
            else if (result.State != FaxTxState.OK)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result));
                throw new ElravoCoreException(result.Detail, result.State.ConvertToElravoCoreErrorCode());
            }

            // The imaging info is converted to a PrintArea only after the service has reported OK.
            ADKPrintAreaToElravoPrintArea adkToElravo = new ADKPrintAreaToElravoPrintArea(imagingInfo);
            printArea = adkToElravo.GetPrintArea();

            ElravoFaxTxServiceResult elravoResult = FaxTxServiceResultToElravoFaxTxServiceResult(result);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(elravoResult));
            return elravoResult;
        }



        /// <summary>
        /// ADK FaxTx サービスの中断
        /// </summary>
        public void Abort()
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_IN);

            // The flag is set before callbacks are stopped and the service is aborted. This lets
            // the CheckCancel that follows StartSendFaxAsync see the request and end the send
            // through its error path.
            cancelRequest = true;
            // The send callback exists only while StartSendFax runs. StopCallback(true) sends one
            // final Error status with BF_CANCEL_BEFORE_PRINT_ERR_CODE, unless a final status
            // already went out, and blocks any later notice.
            if (adkFaxTxResultCallback != null)
            {
                adkFaxTxResultCallback.StopCallback(true);
            }
            // The service is aborted whether a send, a preview or nothing is running.
            faxTxServiceWrapper.Abort();
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT);
        }


        /// <summary>
        /// FaxTxプレビュー作成開始
        /// </summary>
        /// <param name="param"></param>
        /// <param name="statusCallback"></param>
        /// <param name="progressCallback"></param>
        /// <returns></returns>
        /// <exception cref="ElravoCoreException"></exception>
        [SuppressMessage("Design", "CA1031:一般的な例外はキャッチしません", Justification = "<保留中>")]
        public async Task<ADKFaxTxPreviewResult> StartCreateFaxTxPreview(FaxTxProviderParam param, Action<ADKFaxTxStatus> statusCallback, Action<ADKFaxTxPreviewProgress> progressCallback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_IN, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(param)).ConfigureAwait(false);
            // Missing arguments are rejected with base code + 2 before the listener is told
            // anything.
            if (param is null || statusCallback is null || progressCallback is null)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace).ConfigureAwait(false);
                throw new ElravoCoreException(ElravoCoreErrorCode.FAXTX_ERROR_CODE_BASE + 2);
            }

            ADKFaxTxPreviewResult adkFaxTxPreviewResult = null;
            FaxTxPreviewCallbackImpl faxTxPreviewCallbackImpl = null;
            try
            {
                // The source image count is the progress total until the service reports its own
                // page count through FaxTxTotalPagesCallback.
                int _sourceImagesCount = param.FaxParam.SourceImagesCount;
                // The constructor hands back the result object through out. Callbacks update that
                // same object later, and it is what this method returns.
                faxTxPreviewCallbackImpl = new FaxTxPreviewCallbackImpl(statusCallback, progressCallback, _sourceImagesCount, out adkFaxTxPreviewResult);
                // This first InProgress status goes straight to the listener, not through
                // CallStatusCallback, so the result's State keeps its initial InProgress value.
                statusCallback(new ADKFaxTxStatus(BaseFuncState.InProgress, null));

                FaxTxJob _faxTxJob = new FaxTxProviderParamToFaxTxJob(param).GetFaxTxJob();
                FaxTxImageParams _imageParams = _faxTxJob.ImageParams;
                List<string> _sourceImages = param.FaxParam.SourceImagesList.ToCopiedList();
                // Images and the final status arrive through faxTxPreviewCallbackImpl while this
                // await is pending.
                await faxTxServiceWrapper.StartCreateFaxTxPreviewAsync(_sourceImages, _imageParams, param.FaxTxPreviewParam.PreviewWidthMax, param.FaxTxPreviewParam.PreviewHeightMax, faxTxPreviewCallbackImpl).ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                ElravoErrorInfo info = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, functionCode), description: null);
                ADKFaxTxStatus status = new ADKFaxTxStatus(BaseFuncState.Error, info);
                faxTxPreviewCallbackImpl?.CallStatusCallback(status, BaseFuncState.Error, lastCallback: true, "Error Occurred while executing StartCreatePreview");
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROCESSED_ERROR, "", LogOutput.TypeCritical, info, LogOutput.ObjectContainer(ex, status)).ConfigureAwait(false);
            }
            catch (Exception ex2)
            {
                ElravoErrorInfo info2 = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex2, functionCode), description: null);
                ADKFaxTxStatus status2 = new ADKFaxTxStatus(BaseFuncState.Error, info2);
                faxTxPreviewCallbackImpl?.CallStatusCallback(status2, BaseFuncState.Error, lastCallback: true, "Error Occurred while executing StartCreatePreview");
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROCESSED_ERROR, "", LogOutput.TypeCritical, info2, LogOutput.ObjectContainer(ex2, status2)).ConfigureAwait(false);
            }

            // Only the semaphore is released. The service must have stopped calling back by now,
            // because Wait on a disposed SemaphoreSlim throws ObjectDisposedException.
            faxTxPreviewCallbackImpl?.Dispose();
            // Clearing the flag keeps an Abort issued during a preview from making the next
            // StartSendFax fail in CheckCancel.
            cancelRequest = false;
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(adkFaxTxPreviewResult)).ConfigureAwait(false);
            // Null only when the failure happened before the callback was constructed.
            return adkFaxTxPreviewResult;
        }

        /// <summary>
        /// ADK FaxTx サービス結果を ElravoFaxTxServiceResult に変換する
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        /// <exception cref="ElravoCoreException"></exception>
        public static ElravoFaxTxServiceResult FaxTxServiceResultToElravoFaxTxServiceResult(FaxTxServiceResult result)
        {
            // A null service result is rejected with base code + 2.
            if (result is null)
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.FAXTX_ERROR_CODE_BASE + 2);
            }
            // State is mapped through ConvertToElravoFaxTxState, and Detail is copied unchanged.
            return new ElravoFaxTxServiceResult()
            {
                State = result.State.ConvertToElravoFaxTxState(),
                Detail = result.Detail,
            };
        }

        /// <summary>
        /// ADK FaxTx <see cref="FaxTxPreviewCallback"/> の実装クラス<br />
        /// ADK FaxTx 内部のスレッドから呼ばれてコールバックを通知する (不定)。
        /// </summary>
        [SuppressMessage("Design", "CA1001:型はその所有フィールドを破棄する必要があります", Justification = "dispose 済")]
        private class FaxTxPreviewCallbackImpl : FaxTxPreviewCallback, IDisposable
        {

            /// <summary>@V5 ステータス値のみをレイヤー上位に通知するためのコールバックハンドラ</summary>
            private readonly Action<ADKFaxTxStatus> statusCallback;

            /// <summary>@V5 プレビュー作成結果(Progress)を通知するためのコールバックハンドラ</summary>
            private readonly Action<ADKFaxTxPreviewProgress> progressCallback;

            /// <summary>Preview 機能の結果</summary>
            private readonly ADKFaxTxPreviewResult adFaxTxPreviewResult;

            /// <summary>悲観的な旧コードのステータス変更時間が逆転する様に見える問題を回避するための同期処理</summary>
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);

            /// <summary>処理中のプレビューのデフォルトの状態</summary>
            private readonly ADKFaxTxStatus adkFaxTxStatus = new ADKFaxTxStatus(BaseFuncState.InProgress, null);

            /// <summary>Preview画像のリスト</summary>
            private readonly List<ElravoFaxTxPreviewImage> imageList = new List<ElravoFaxTxPreviewImage>();

            /// <summary>プレビュー画像の合計枚数</summary>
            private int totalPreviewImage;

            /// <summary>
            /// The result starts with the default InProgress status, the shared image list and
            /// InProgress state. It is passed out so the caller can hold it before any callback
            /// arrives.
            /// </summary>
            public FaxTxPreviewCallbackImpl(Action<ADKFaxTxStatus> statusCallback, Action<ADKFaxTxPreviewProgress> progressCallback, int totalPreviewImage, out ADKFaxTxPreviewResult adkFaxTxPreviewResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                this.totalPreviewImage = totalPreviewImage;

                adFaxTxPreviewResult = new ADKFaxTxPreviewResult(adkFaxTxStatus, imageList, BaseFuncState.InProgress, null);
                adkFaxTxPreviewResult = adFaxTxPreviewResult;
            }

            /// <summary>
            /// Replaces the seeded total; the result argument is ignored. For example, with 3
            /// source images and a callback reporting 5 pages, later progress notices report a
            /// total of 5.
            /// </summary>
            public void FaxTxTotalPagesCallback(FaxTxServiceResult result, int totalPages)
            {
                this.totalPreviewImage = totalPages;
            }

            /// <summary>
            /// The state defaults to Error, so any service state other than OK or IN_PROGRESS ends
            /// in an Error status.
            /// </summary>
            public void FaxTxPreviewCallback(FaxTxServiceResult result, FaxTxPreviewImage preview)
            {
                var tmpADKFuncState = BaseFuncState.Error;
                // OK sends the final image if one is given and then a Complete status. IN_PROGRESS
                // sends a progress notice only and returns. Every other state skips straight to
                // the Error status.
                switch (result.State)
                {
                    case FaxTxState.OK:
                        if (preview != null)
                        {
                            CallProgressCallback(preview);
                        }
                        tmpADKFuncState = BaseFuncState.Complete;
                        break;
                    case FaxTxState.IN_PROGRESS:
                        CallProgressCallback(preview);
                        return;
                    default:
                        break;
                }

                // The error code is converted even for OK, so the Complete status also carries an
                // error info built from that converted code.
                ElravoCoreErrorCode elravoErrorCode = result.State.ConvertToElravoCoreErrorCode();
                ADKFaxTxStatus elravoStatus = new ADKFaxTxStatus(tmpADKFuncState, new ElravoErrorInfo(elravoErrorCode, result.Detail));
                // Every call other than IN_PROGRESS is treated as final and sets the result's
                // State, so each such call overwrites it again.
                CallStatusCallback(elravoStatus, tmpADKFuncState, lastCallback: true, result.Detail);
            }

            /// <summary>
            /// ADKからレイヤーへのプログレス通知の呼び出し
            /// </summary>
            /// <param name="preview"></param>
            private void CallProgressCallback(FaxTxPreviewImage preview)
            {
                // The semaphore makes progress and status notices, coming from service threads and
                // from the catch blocks in StartCreateFaxTxPreview, reach the listener one at a
                // time in the order they acquire it.
                sem.Wait();
                try
                {
                    ElravoFaxTxPreviewImage elravoFaxTxPreviewImage = CreateElravoFaxTxPreviewImage(preview);
                    // Each notice carries the image's own PageIndex together with the current
                    // total.
                    ADKFaxTxPreviewProgress progress = new ADKFaxTxPreviewProgress(preview.PageIndex, totalPreviewImage, elravoFaxTxPreviewImage);
                    // The image is stored in the list before the listener is told about it.
                    imageList.Add(elravoFaxTxPreviewImage);
                    progressCallback(progress);
                }
                finally
                {
                    sem.Release();
                }
            }

            /// <summary>
            /// ADKからレイヤーへのステータスコールバック通知の呼び出し
            /// </summary>
            /// <param name="adkFaxTxStatus"></param>
            /// <param name="state"></param>
            /// <param name="lastCallback"></param>
            public void CallStatusCallback(ADKFaxTxStatus adkFaxTxStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                // Shares the semaphore with CallProgressCallback, so a status notice never
                // interleaves with a progress notice.
                sem.Wait();
                try
                {
                // The result's status takes Detail, ElravoErrorInfo and State from the passed
                // status first. After that, the passed object's State and Detail are overwritten
                // with the state and detail arguments, and that object is what the listener
                // receives. For example, a catch block passes an Error status, and the listener
                // gets State Error with Detail "Error Occurred while executing
                // StartCreatePreview".
                adFaxTxPreviewResult.ADKFuncStatus.Detail = adkFaxTxStatus.Detail;
                adFaxTxPreviewResult.ADKFuncStatus.ElravoErrorInfo = adkFaxTxStatus.ElravoErrorInfo;
                adFaxTxPreviewResult.ADKFuncStatus.State = adkFaxTxStatus.State;
                adkFaxTxStatus.State = state;
                adkFaxTxStatus.Detail = detail;
                // Only final calls change the result's own State; other calls change only its
                // status object.
                if (lastCallback)
                {
                    adFaxTxPreviewResult.State = state;
                }

                statusCallback(adkFaxTxStatus);
                }
                finally
                {
                    sem.Release();
                }
            }


            /// <summary>
            /// ElravoFaxTxPreviewImage 作成
            /// </summary>
            /// <param name="preview"></param>
            /// <returns></returns>
            private ElravoFaxTxPreviewImage CreateElravoFaxTxPreviewImage(FaxTxPreviewImage preview)
            {
                // Only the FullName strings of the preview and source images are kept, along with
                // the page index.
                return new ElravoFaxTxPreviewImage()
                {
                    PreviewImage = preview.PreviewImage.FullName,
                    SourceImage = preview.SourceImage.FullName,
                    PageIndex = preview.PageIndex,
                };
            }

            /// <summary>
            /// 開放する
            /// </summary>
            public void Dispose()
            {
                // The semaphore is the only resource this class disposes.
                sem.Dispose();
            }
        }

        /// <summary>
        /// ADK FaxTx サービスにファクスジョブを送信する処理
        /// </summary>
        /// <param name="param"></param>
        /// <param name="statusCallback"></param>
        /// <param name="progressCallback"></param>
        /// <returns></returns>
        /// <exception cref="ElravoCoreException"></exception>
        [SuppressMessage("Design", "CA1031:一般的な例外はキャッチしません", Justification = "<保留中>")]
        public async Task<ADKFaxTxResult> StartSendFax(FaxTxProviderParam param, Action<ADKFaxTxStatus> statusCallback, Action<ADKFaxTxProgress> progressCallback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_IN, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(param)).ConfigureAwait(false);
            // The same argument check as the preview path, also using base code + 2.
            if (param is null || statusCallback is null || progressCallback is null)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace).ConfigureAwait(false);
                throw new ElravoCoreException(ElravoCoreErrorCode.FAXTX_ERROR_CODE_BASE + 2);
            }

            ADKFaxTxResult adkFaxTxResult = null;
            try
            {
                // The job is converted before the callback exists. A conversion failure therefore
                // reaches the outer catch with no callback, so ErrroOccer only aborts the service
                // and the method returns null.
                FaxTxJob faxTxJob = new FaxTxProviderParamToFaxTxJob(param).GetFaxTxJob();
                // An Abort that arrives before this point throws OperationCanceledException, which
                // goes to the outer catch before the service is started.
                CheckCancel();
                
                // The callback is kept in a field so that Abort and ErrroOccer can reach it. Its
                // result object is passed out here and updated by later callbacks.
                adkFaxTxResultCallback = new ADKFaxTxResultCallbackImpl(statusCallback, progressCallback, deviceInfo, out adkFaxTxResult);
                // Tells the listener the job is in progress before the service starts.
                adkFaxTxResultCallback.CallbackInProgress();

                // Task.Run moves the blocking task.Wait onto a pool thread instead of the caller's
                // context.
                await Task.Run(() =>
                {
                    try
                    {
                        // The send is started before the cancel check. An Abort in between throws
                        // here, the inner catch runs ErrroOccer, and since Abort already sent the
                        // cancel status, CallbackError sends nothing more.
                        Task task = faxTxServiceWrapper.StartSendFaxAsync(faxTxJob, adkFaxTxResultCallback);
                        CheckCancel();
                        // Blocks until the send task ends. Task.Wait rethrows a failure wrapped in
                        // an AggregateException, and the catch below handles it.
                        task.Wait();
                    }
                    catch (Exception e)
                    {
                        // Handling the error here lets the outer await complete normally, so the
                        // outer catch never sees this exception.
                        ErrroOccer(e, "ADKFaxTx/StartFaxSend Error");
                    }
                }).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Failures outside the pool task are logged as critical first and then handled the
                // same way.
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROCESSED_ERROR, "", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e)).ConfigureAwait(false);
                ErrroOccer(e, "ADKFaxTx/StartFaxSend Error");
            }

            

            // The callback is disposed and cleared, so a later Abort only aborts the service and
            // does not touch a disposed callback.
            if (adkFaxTxResultCallback != null)
            {
                adkFaxTxResultCallback.Dispose();
                adkFaxTxResultCallback = null;
            }
            // Resets the flag so the next operation does not start out cancelled.
            cancelRequest = false;
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(adkFaxTxResult)).ConfigureAwait(false);
            // The result is Complete unless a callback changed it. It is null if the failure
            // happened before the callback was created.
            return adkFaxTxResult;
        }

        /// <summary>
        /// Guards the read of cancelRequest in CheckCancel.
        /// </summary>
        private object lockObj = new object();
        /// <summary>
        /// Turns a pending Abort into OperationCanceledException, which the catch blocks in
        /// StartSendFax then report as an error.
        /// </summary>
        private void CheckCancel()
        {
            lock (lockObj)
            {
                if (cancelRequest)
                {
                    throw new OperationCanceledException();
                }
            }
        }

        /// <summary>
        /// Converts the exception with functionCode and majorCode and sends one final error
        /// carrying the converted code, the detail and the exception. It then silences the callback
        /// with StopCallback(false) and aborts the service. If a final status has already gone out,
        /// CallbackError sends nothing and only the silencing and abort take effect.
        /// </summary>
        private void ErrroOccer(Exception e, string detail)
        {
            ElravoCoreException re = ElravoCoreException.ConvertToElravoCoreException(e, functionCode, majorCode);
            if (adkFaxTxResultCallback != null)
            {
                adkFaxTxResultCallback.CallbackError(re.elravoCoreErrorCode, detail, re);
                adkFaxTxResultCallback.StopCallback(false);
            }
            if (faxTxServiceWrapper != null)
            {
                faxTxServiceWrapper.Abort();
            }
        }

        /// <summary>
        /// ADK FaxTx <see cref="FaxTxResultCallback"/> の実装クラス<br />
        /// ADK FaxTx 内部のスレッドから呼ばれてコールバックを通知する (不定)。
        /// </summary>
        [SuppressMessage("Design", "CA1001:型はその所有フィールドを破棄する必要があります", Justification = "dispose 済")]
        private class ADKFaxTxResultCallbackImpl : FaxTxResultCallback, IDisposable
        {

            /// <summary>コールバック生存通知フラグ true:通知可能、false:通知済み</summary>
            private bool noticeFlag = true;

            /// <summary>@V5 ステータス値のみをレイヤー上位に通知するためのコールバックハンドラ</summary>
            private Action<ADKFaxTxStatus> statusCallback;

            /// <summary>@V5 ステータス進行状況(プログレス値)を通知するためのコールバックハンドラ</summary>
            private Action<ADKFaxTxProgress> progressCallback;

            /// <summary>
            /// This is the same instance StartSendFax returns, so every final notice below also
            /// records its status and State here.
            /// </summary>
            private ADKFaxTxResult adkFaxTxResult;

            /// <summary>
            /// 悲観的な旧コードのステータス変更時間が逆転する様に見える問題を回避するための同期処理へ
            /// </summary>
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);

            /// <summary>@V5 ジョブの総ページ数。プログレス通知時に必要となる</summary>
            private int totalPageCount;

            /// <summary>
            /// ADK正常終了フラグ
            /// </summary>
            private bool adkSuccessFlag;

            

            /// <summary>
            /// The result starts as Complete with a Complete status. A send that ends without any
            /// final callback therefore returns Complete, and the success, cancel and error paths
            /// overwrite these values.
            /// </summary>
            public ADKFaxTxResultCallbackImpl(Action<ADKFaxTxStatus> statusCallback, Action<ADKFaxTxProgress> progressCallback,
                DeviceInfo devinfo, out ADKFaxTxResult adkFaxTxResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;

                this.adkFaxTxResult = new ADKFaxTxResult(new ADKFaxTxStatus(BaseFuncState.Complete), BaseFuncState.Complete);
                adkFaxTxResult = this.adkFaxTxResult;
            }

            /// <summary>
            /// ADKからレイヤーへのコールバック動作について中止を行う
            /// </summary>
            /// <param name="cancelFlg"></param>
            public void StopCallback(bool cancelFlg = true)
            {
                // ADKに対してキャンセルリクエストの場合
                if (cancelFlg)
                {
                    // On a cancel request, the cancel status is the final notice, unless another
                    // final notice was already sent.
                    CallbackCancel();
                    return;
                }

                // キャンセルリクエストではない場合はADK層でコールバックが止まるように制御する
                sem.Wait();
                // Without a cancel request, the flag is cleared silently, so later notices from
                // the service are dropped and the listener gets no extra status.
                noticeFlag = false;
                sem.Release();
            }


            /// <summary>
            /// 結果通知コールバック
            /// </summary>
            /// <param name="result"></param>
            /// <param name="progress"></param>
            public void FaxTxResultCallback(FaxTxServiceResult result, int progress)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_IN, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result, progress));
                // The code is computed before the switch, but only the error fall-through below
                // uses it.
                ElravoCoreErrorCode convertErrorCode = result.State.ConvertToElravoCoreErrorCode();
                // IN_PROGRESS and LIMIT_EXCEEDED are shown as REDO progress, HOLD_RETRY as
                // WAITING, and OK reports the final SUCCESS. NETWORK_PENDING, CANCEL, CONNECT_FAILED
                // and unknown states fall through to the single error report.
                switch (result.State)
                {
                    case FaxTxState.IN_PROGRESS:
                    case FaxTxState.LIMIT_EXCEEDED:
                        // The total is totalPageCount, which stays 0 until FaxTxTotalPagesCallback
                        // runs. With 4 pages reported and progress 2, the listener gets REDO 2 of
                        // 4.
                        CallbackProgress(ADKFaxTxJobState.REDO, progress, totalPageCount);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result));
                        return;
                    case FaxTxState.OK:     // 正常終了
                        // A final SUCCESS status is reported here, unless a final status was
                        // already sent.
                        adkSuccessFlag = true;
                        // Only the first final notice counts, so an OK that arrives after a cancel
                        // or an error changes nothing for the listener.
                        CallbackSuccess();
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result, adkSuccessFlag));
                        return;
                    case FaxTxState.HOLD_RETRY:
                        CallbackProgress(ADKFaxTxJobState.WAITING, progress, totalPageCount);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result, progress, totalPageCount));
                        return;
                    // NETWORK_PENDING writes its FUNC_OUT log entry and then breaks into the error
                    // report below, ending the job like the states that follow.
                    case FaxTxState.NETWORK_PENDING:
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result));
                        break;
                    //エラー処理を開始する場合
                    case FaxTxState.CANCEL:
                    case FaxTxState.CONNECT_FAILED:
                    default:
                        break;
                }
                // Sends the final Error status with the converted state code and the service's
                // Detail.
                CallbackError(convertErrorCode, result.Detail);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result));

            }

            /// <summary>
            /// ジョブの総ページ数を取得<br />
            /// ジョブの総ページ数はプログレス通知に必要となるため<br />
            /// プログレスではなくページ数についてはコールバックで取得し、保持する<br />
            /// </summary>
            /// <param name="result"></param>
            /// <param name="totalPages"></param>
            public void FaxTxTotalPagesCallback(FaxTxServiceResult result, int totalPages)
            {
                // Overwritten on every call; the result argument is ignored.
                totalPageCount = totalPages;
            }


            #region コールバック

            /// <summary>
            /// レイヤー上位へ処理中のコールバックを通知する(複数回通知する可能性あり)
            /// </summary>
            public void CallbackInProgress()
            {
                // Unlike the other notices, this one releases the semaphore in a finally block, so
                // an exception thrown by the listener does not leave it held.
                sem.Wait();
                try
                {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_IN);

                ADKFaxTxStatus status = null;
                // Sent only while notices are still allowed. Each call replaces the result's
                // status but leaves its State unchanged, so it stays Complete.
                if (noticeFlag)
                {
                    // The in-progress status carries an error info built from BF_CANCEL_ERR_CODE,
                    // and so does the success status.
                    status = new ADKFaxTxStatus(BaseFuncState.InProgress, new ElravoErrorInfo(ElravoCoreErrorCode.BF_CANCEL_ERR_CODE));
                    statusCallback(status);
                    //アダプタ結果にもコールバックした内容を設定する
                    adkFaxTxResult.ADKFuncStatus = status;
                }

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(status));
                }
                finally
                {
                    sem.Release();
                }
            }

            /// <summary>
            /// コールバックを通知し、FaxTxを終了する(ADKからレイヤーへ１回のみ)
            /// </summary>
            private void CallbackSuccess()
            {
                // Whichever of success, cancel or error gets here first sends the final notice and
                // clears noticeFlag, which blocks the other two.
                sem.Wait();
                if (noticeFlag)
                {
                    // Records the Complete status and State on the result and stops all later
                    // notices.
                    ADKFaxTxStatus status = new ADKFaxTxStatus(BaseFuncState.Complete, new ElravoErrorInfo(ElravoCoreErrorCode.BF_CANCEL_ERR_CODE));
                    statusCallback(status);
                    //アダプタ結果にもコールバックした内容を設定する
                    adkFaxTxResult.ADKFuncStatus = status;
                    adkFaxTxResult.State = BaseFuncState.Complete;
                    noticeFlag = false;
                }
                sem.Release();
            }

            /// <summary>
            /// コールバックを通知し，FaxTxを終了する(ADKからレイヤーへ１回のみ)
            /// </summary>
            /// <param name="errorCode"></param>
            private void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.BF_CANCEL_BEFORE_PRINT_ERR_CODE)
            {
                // By default the cancel status uses BF_CANCEL_BEFORE_PRINT_ERR_CODE.
                sem.Wait();
                if (noticeFlag)
                {
                    // The cancel status is an Error status, and the result's State becomes Error
                    // as well.
                    ADKFaxTxStatus status = new ADKFaxTxStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode));
                    statusCallback(status);
                    //アダプタ結果にもコールバックした内容を設定する
                    adkFaxTxResult.ADKFuncStatus = status;
                    adkFaxTxResult.State = BaseFuncState.Error;
                    noticeFlag = false;
                }
                sem.Release();
            }

            /// <summary>
            /// コールバックを通知し処理を終了する(ADKからレイヤーへ１回のみ)
            /// </summary>
            /// <param name="errorCode"></param>
            /// <param name="detail"></param>
            /// <param name="re"></param>
            public void CallbackError(ElravoCoreErrorCode errorCode, string detail = null, ElravoCoreException re = null)
            {
                // The same one-time final notice rule applies here as in success and cancel.
                sem.Wait();
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_IN, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(errorCode, detail, re));
                if (noticeFlag)
                {
                    ADKFaxTxStatus status = null;
                    // When an exception is given, the error info is built from it plus the detail,
                    // and the status's Detail is set too. Otherwise the info is built from the
                    // code and the detail alone.
                    if (re != null)
                    {
                        ElravoErrorInfo info = new ElravoErrorInfo(re, detail);
                        status = new ADKFaxTxStatus(BaseFuncState.Error, info, Detail: detail);
                    }
                    else
                    {
                        status = new ADKFaxTxStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode, detail));
                    }
                    statusCallback(status);
                    //アダプタ結果にもコールバックした内容を設定する
                    adkFaxTxResult.ADKFuncStatus = status;
                    adkFaxTxResult.State = BaseFuncState.Error;
                    noticeFlag = false;
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNC_OUT, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(adkFaxTxResult));
                sem.Release();
            }

            /// <summary>
            /// ADKからレイヤーへのプログレスのアップデート通知を行う
            /// </summary>
            /// <param name="state"></param>
            /// <param name="current"></param>
            /// <param name="total"></param>
            private void CallbackProgress(ADKFaxTxJobState state, int current, int total)
            {
                // Progress is dropped once a final notice has been sent or StopCallback has run.
                // Progress notices never change the result.
                sem.Wait();
                if (noticeFlag)
                {
                    ADKFaxTxProgress progress = new ADKFaxTxProgress(state, current, total);
                    progressCallback(progress);
                }
                sem.Release();
            }
            #endregion

            /// <summary>
            /// 開放する
            /// </summary>
            public void Dispose()
            {
                // The semaphore is the only resource this class disposes.
                sem.Dispose();
            }
        }


    }
}
