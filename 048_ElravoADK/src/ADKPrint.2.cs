/*
 * Wraps an ADK print service behind the IADKPrint interface, turning caller parameters into ADK
 * jobs and ADK print states into status and progress callbacks. SetDeviceInfo resolves the service
 * wrapper from the DI container and creates the service for a converted device and capability, so
 * it has to run before GetPrintCapabilities, StartCreatePrintPreview, StartPrint or Abort, which
 * all call through that wrapper. Each preview or print run builds a nested callback object that
 * the service calls back into. That object forwards notifications to the caller and fills in the
 * result object it handed back through an out parameter when it was built. A one-permit semaphore
 * in each callback object keeps notifications from overlapping, and Abort sets CancelRequest,
 * which CheckCancel turns into an OperationCanceledException inside StartPrint.
 */
using System;
using System.Collections.Generic;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;
using System.Threading;
using Elravo.ADK.Connector;
using Elravo.Functions.BaseFunc;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Device;
using System.Threading.Tasks;
using System.IO;

namespace Elravo.ADK
{
    /// <summary>ADKを使った、印刷機能のクラスを定義します。</summary>
    public class ADKPrint : Elravo.Functions.ADK.IADKPrint
    {
        /// <summary>Print Service ラッパー</summary>
        private IADKPrintServiceWrapper printServiceWrapper;
        /// <summary>ジョブ名</summary>
        private string jobName;
        /// <summary>プリントのリザルト</summary>
        private ADKPrint.ADKPrintResultCallbackImpl adkPrintResultCallback;
        /// <summary>Cancelのリクエスト</summary>
        private bool CancelRequest;

        /// <summary>
        /// Set by SetDeviceInfo from the converted device capability and handed to the print
        /// callback's constructor on every StartPrint.
        /// </summary>
        private DeviceInfo devinfo ; 
        /// <summary>
        /// CheckCancel reads CancelRequest while holding this lock.
        /// </summary>
        private object lockObj = new object();

        /// <summary>Function Code</summary>
        private FunctionCode functionCode = FunctionCode.ADK_FUNCINFO_PRINT;

        /// <summary>
        /// Passed with functionCode to ConvertToElravoCoreException when ErrroOccer turns an
        /// exception into an error status.
        /// </summary>
        private MajorCode majorCode ;

        /// <summary>
        /// This table maps service states to error codes for
        /// ConvertFromADKPrintErrorCodeToElravoErrorCode. States not listed, such as ExitClean and
        /// ExitError, convert to 0.
        /// </summary>
        internal static Dictionary<PrintState, ElravoCoreErrorCode> printErrorDic = new Dictionary<PrintState, ElravoCoreErrorCode>(){
            { PrintState.Success, ElravoCoreErrorCode.UNKNOWNERROR },
            { PrintState.InProgress, ElravoCoreErrorCode.FAILURE },

            { PrintState.Busy, ElravoCoreErrorCode.PRINT_ERROR },
            { PrintState.NotSupported, ElravoCoreErrorCode.PRINTDRIVER_ERROR },
            { PrintState.InsufficientArgument, ElravoCoreErrorCode.INVALID_ARGS },

            { PrintState.NoMemory, ElravoCoreErrorCode.PRINTLIBRARY_ERROR },
            { PrintState.AccessDenied, ElravoCoreErrorCode.NOT_INIT },
            { PrintState.OutOfServiceError, ElravoCoreErrorCode.TIMEOUT },
            { PrintState.Cancelled, ElravoCoreErrorCode.PRINT_FAILURE },
            { PrintState.SocketError, ElravoCoreErrorCode.SOCKET_ERROR },
            { PrintState.UnALLOWEDExecution, ElravoCoreErrorCode.NOT_IMPLEMENTED },
        };


        /// <summary>
        /// ADKのStateをRodemのStateに変換する。
        /// </summary>
        private ElravoCoreErrorCode ConvertFromADKPrintErrorCodeToElravoErrorCode(PrintState state)
        {
            // Starts at 0, so a state missing from printErrorDic, such as ExitClean, comes back as
            // 0 instead of throwing.
            ElravoCoreErrorCode elravoErrCode = 0;
            // The ContainsKey guard keeps an unlisted state from raising KeyNotFoundException,
            // which the plain indexer in PrintServiceResultToElravoPrintServiceResult would do.
            if( printErrorDic.ContainsKey(state) )
            {
                elravoErrCode = printErrorDic[state];
            }
            return elravoErrCode;
        }

        /// <summary>
        /// デバイスを特定するための情報を設定する
        /// </summary>
        /// <param name="deviceInf">デバイスを特定するための情報.</param>
        public bool SetDeviceInfo(DeviceInfoCapability deviceInfocap, Elravo.Common.Descriptor.BaseFunc.PrintCapability capability=null)
        {
            // Every log write is awaited with Wait(), so the method stays synchronous and returns
            // only after the entry has been written.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_IN, "", 1, null, LogOutput.ObjectContainer(deviceInfocap)).Wait();
            // The wrapper is resolved again on each call, so calling SetDeviceInfo a second time
            // replaces the wrapper used by every later preview, print and abort.
            this.printServiceWrapper = RDI.Resolve<IADKPrintServiceWrapper>();
            if (this.printServiceWrapper == null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT, "", 1, null, LogOutput.ObjectContainer(this.printServiceWrapper)).Wait();
                // When nothing is registered the field is left null and NOT_INIT is thrown before
                // devinfo or the service are touched.
                throw new ElravoCoreException(ElravoCoreErrorCode.NOT_INIT);
            }

            // The caller's device capability is converted into ADK device info and kept in devinfo
            // for later print runs.
            var deviceInfoConvert = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfocap);
            this.devinfo = deviceInfoConvert.GetDeviceInfo();

			// capability defaults to null and is passed to the converter unchanged.
			var capabilityConvert = new ElravoPrintCapabilityToADKPrintCapabilities(capability);

			PrintCapabilities printCap = capabilityConvert.GetPrintCapabilities();

            // The service is created for this device and these capabilities, and later preview and
            // print calls run against it.
            this.printServiceWrapper.CreateService(this.devinfo, printCap);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT, "", 1, null, LogOutput.ObjectContainer(true, this.printServiceWrapper)).Wait();
            // Reaching this point means the service was created, because every failure above
            // leaves the method through an exception.
            return true;
        }
            
        /// <summary>
        /// CreateService関数でRodemDeviceスクリプトで設定した情報でサービスが作成できているか確認する
        /// </summary>
        public virtual ElravoPrintServiceResult GetPrintCapabilities(out PrintCapability pbParam)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_IN).Wait();
            PrintCapabilities resultCapability;
            // Needs the wrapper that SetDeviceInfo stored; the ADK capabilities come back through
            // resultCapability.
            PrintServiceResult result = this.printServiceWrapper.GetPrintCapabilities(out resultCapability);
            // pbParam stays null whenever the method leaves through one of the exceptions below.
            pbParam = null;

            // A null result is reported as NOT_INIT. A non-Success state is thrown with the
            // service's Detail and the code from printErrorDic, for example Busy becomes
            // PRINT_ERROR.
            if(result != null)
            {
                if(result.State != PrintState.Success)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT, "", 1, null, LogOutput.ObjectContainer(result)).Wait();
                    throw new ElravoCoreException(result.Detail,this.ConvertFromADKPrintErrorCodeToElravoErrorCode(result.State));
                }
            }
            else
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT, "", 1, null, LogOutput.ObjectContainer(result)).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.NOT_INIT);
            }

            // Capabilities are converted only after the service has reported Success.
            var converter = new ADKPrintCapabilitiesToElravoPrintCapability(resultCapability);
            pbParam = converter.GetElravoPrintCapability();

            // On this path the converted result always carries ElravoPrintState.Success.
            ElravoPrintServiceResult printResult = PrintServiceResultToElravoPrintServiceResult(result);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT, "", 1, null, LogOutput.ObjectContainer(printResult)).Wait();

            return printResult;
        }
            
        /// <summary>
        /// 印刷処理中断要求
        /// </summary>
        public void Abort()
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_IN).Wait();
            // Cancelリクエストを有効にする。
            this.CancelRequest = true;
            // The name is captured for the exit log before jobName is cleared below; a null name
            // is logged as an empty string.
            var tmpJobName = string.Copy(jobName ?? "");
            // StopPolling with its default argument first sends one Error status with PRINT_ERROR,
            // if the running print has not yet delivered a final status, and then turns off all
            // further notifications. The callback field is null once StartPrint has finished, so
            // an Abort after the run sends nothing.
            if (this.adkPrintResultCallback != null)
            {
                this.adkPrintResultCallback.StopPolling();
            }
            // The service is asked to abort even when no print is running.
            this.printServiceWrapper.Abort();
            jobName = null;
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT, "", 1, null, LogOutput.ObjectContainer(tmpJobName)).Wait();
        }
            
        /// <summary>
        /// ADKから返されるPrintServiceResultをRodemPrintServiceResultで返すため変換する。
        /// </summary>
        public static ElravoPrintServiceResult PrintServiceResultToElravoPrintServiceResult(PrintServiceResult result)
        {
            // Each ADK state maps to the Elravo state of the same name. ExitClean and ExitError
            // have no entry, so a result in either state makes the indexer below throw
            // KeyNotFoundException.
            var dic = new Dictionary<PrintState, ElravoPrintState>()
            {
                { PrintState.Success, ElravoPrintState.Success },
                { PrintState.InProgress, ElravoPrintState.InProgress },
                { PrintState.Busy, ElravoPrintState.Busy },
                { PrintState.NotSupported, ElravoPrintState.NotSupported },
                { PrintState.Cancelled, ElravoPrintState.Cancelled },
                { PrintState.InsufficientArgument, ElravoPrintState.InsufficientArgument },
                { PrintState.NoMemory, ElravoPrintState.NoMemory },
                { PrintState.AccessDenied, ElravoPrintState.AccessDenied },
                { PrintState.OutOfServiceError, ElravoPrintState.OutOfServiceError },
                { PrintState.SocketError, ElravoPrintState.SocketError },
                { PrintState.UnALLOWEDExecution, ElravoPrintState.UnALLOWEDExecution },
            };
            // A null result is rejected with INVALID_ARGS before any lookup is made.
            if (result == null)
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.INVALID_ARGS);
            }

            // Detail is copied across unchanged; only the state is translated.
            return new ElravoPrintServiceResult { State = dic[result.State], Detail = result.Detail };

        }

        /// <summary>印刷プレビュー生成開始</summary>
        /// <param name="param">印刷処理パラメータ</param>
        /// <param name="statusCallback">ステータス通知－コールパック関数</param>
        /// <param name="progressCallback">プログレス通知―コールバック関数</param>
        public async Task<ADKPrintPreviewResult> StartCreatePrintPreview(
                PrintProviderParam param,
                Action<ADKPrintStatus> statusCallback,
                Action<ADKPrintPreviewProgress> progressCallback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_IN, "", 1, null, LogOutput.ObjectContainer(param));
            ADKPrintPreviewResult adkPrintPreviewResult = null;
            // Missing arguments are rejected before any callback object exists, so the caller gets
            // an exception here instead of a status callback.
            if ((param == null) || (statusCallback == null) || (progressCallback == null))
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.INVALID_PARAM);
            }

            PrintPreviewCallbackImpl printPreviewCallbackImpl = null;

            try
            {
                // The expected image count is worked out before the callback object is built so
                // that progress reports have a total from the first page. The service may later
                // replace it through PrintTotalPagesCallback.
                int totalPreviewImage = this.GetTotalPreviewImageNum(param);
                // The constructor creates the result object and hands it back through the out
                // parameter. Callbacks update that same object, and it is what this method
                // returns.
                printPreviewCallbackImpl = new PrintPreviewCallbackImpl(statusCallback, progressCallback, totalPreviewImage, out adkPrintPreviewResult);
                // This InProgress notice goes straight to the caller's callback and does not pass
                // through CallStatusCallback, so the result object does not record it.
                statusCallback(new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.InProgress));

                PrintProviderParamToPrintJob printJobConverter = new PrintProviderParamToPrintJob(param);

                PrintJob printJob = printJobConverter.GetPrintJob();

                // Waits until the service has finished the whole preview run. A null
                // PrintPreviewParam throws here and is handled by the general catch below.
                await this.printServiceWrapper.StartCreatePrintPreview(printJob, param.PrintPreviewParam.PreviewWidthMax, param.PrintPreviewParam.PreviewHeightMax, printPreviewCallbackImpl).ConfigureAwait(false);
            }
            catch (OperationCanceledException oce)
            {
                // A cancelled preview is turned into an error with this class's function code and
                // reported as a final Error status.
                var re = new Elravo.Common.Error.ElravoErrorInfo(Elravo.Common.Error.ElravoCoreException
                        .ConvertToElravoCoreException(oce, functionCode));

                var sts = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Error, re);

                // The callback object is null when the failure happened before it was built, for
                // example inside GetTotalPreviewImageNum. In that case no status is sent and the
                // method returns null.
                if (printPreviewCallbackImpl != null)
                {
                    // lastCallback is true, so the overall result state becomes Error as well as
                    // the status.
                    printPreviewCallbackImpl.CallStatusCallback(sts, Elravo.Functions.BaseFunc.BaseFuncState.Error, true, "Error Occurred while executing StartCreatePreview");
                }

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR_OCCURRED, "", 8, re, LogOutput.ObjectContainer(oce, sts)).Wait();
            }
            catch (Exception e)
            {
                // Any other exception is handled the same way; neither catch rethrows, so the
                // caller learns of failures through the status callback and the returned result.
                var re = new Elravo.Common.Error.ElravoErrorInfo(Elravo.Common.Error.ElravoCoreException
                        .ConvertToElravoCoreException(e, functionCode));

                var sts = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Error, re);

                if (printPreviewCallbackImpl != null)
                {
                    printPreviewCallbackImpl.CallStatusCallback(sts, Elravo.Functions.BaseFunc.BaseFuncState.Error, true, "Error Occurred while executing StartCreatePreview");
                }

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR_OCCURRED, "", 8, re, LogOutput.ObjectContainer(e, sts)).Wait();
            }

            if (printPreviewCallbackImpl != null)
            {
                // The callback's semaphore is released as a resource once the service call has
                // finished or failed.
                printPreviewCallbackImpl.Dispose();
            }

            // Clears any cancel request so that it does not stop the next StartPrint at its first
            // CheckCancel.
            this.CancelRequest = false;

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT, "", 1, null, LogOutput.ObjectContainer(adkPrintPreviewResult));

            // This is the object built by the callback constructor, updated by the callbacks, or
            // null if that constructor never ran.
            return adkPrintPreviewResult;
        }

        /// <summary>
        /// 取得するプレビュー画像の枚数を算出
        /// </summary>
        /// <returns>取得するプレビュー画像の枚数</returns>
        /// <param name="param">印刷処理パラメータ</param>
        private int GetTotalPreviewImageNum(PrintProviderParam param)
        {
            // Documents that have no ticket of their own use the default ticket.
            PrintTicket defaultPrintTicket = param.PrintParam.DefaultTicket;
            IList<PrintDocument> printDocumentsList = param.PrintParam.PrintDocumentsList;
            int totalPreviewImage = 0;

            // An empty document list gives a total of 0.
            foreach (PrintDocument printDocument in printDocumentsList)
            {
                PrintTicket ticket = printDocument.Ticket ?? defaultPrintTicket;
                // division is the number of pages placed on one sheet. A ticket without a layout
                // type counts as one page per sheet.
                int division = 1;
                if (ticket.HasLayoutType)
                {
                    switch (ticket.LayoutType)
                    {
                        // Unknown layout values share the OneUp branch and count as one page per
                        // sheet.
                        default:
                        case LayoutType.OneUp:
                            division = 1;
                            break;
                        case LayoutType.TwoUp:
                            division = 2;
                            break;
                        case LayoutType.FourUp:
                            division = 4;
                            break;
                        case LayoutType.NineUp:
                            division = 9;
                            break;
                        case LayoutType.SixteenUp:
                            division = 16;
                            break;
                    }
                }
                // Rounds up per document. For example, 5 pages at TwoUp give (5+2-1)/2 = 3 images
                // and at FourUp give (5+4-1)/4 = 2. A second document of 3 pages at OneUp adds 3,
                // so the total is 6. A document with 0 pages adds 0 at any layout.
                totalPreviewImage = totalPreviewImage + ((printDocument.DocumentCount + division - 1) / division);
            }

            return totalPreviewImage;
        }

        /// <summary>印刷開始</summary>
        /// <param name="param">印刷処理パラメータ</param>
        /// <param name="statusCallback">ステータス通知－コールパック関数</param>
        /// <param name="progressCallback">プログレス通知―コールバック関数</param>
        public async Task<ADKPrintResult> StartPrint(
            Elravo.Common.Descriptor.BaseFunc.PrintProviderParam param,
            Action<ADKPrintStatus> statusCallback,
            Action<ADKPrintProgress> progressCallback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_IN, "", 1, null, LogOutput.ObjectContainer(param));
            ADKPrintResult adkPrintResult = null;
            if ((param == null) || (statusCallback == null) || (progressCallback == null))
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.INVALID_PARAM);
            }

            try
            {
                // The job is built from the caller's parameters before anything is reported, so a
                // conversion failure reaches the outer catch.
                PrintProviderParamToPrintJob printJobConverter = new PrintProviderParamToPrintJob(param);

                PrintJob printJob = printJobConverter.GetPrintJob();
                // Stored so that Abort can log which job it interrupted; cleared again when the
                // run ends.
                this.jobName = param.PrintParam.JobName;
                // A cancel requested before this point ends the run here. This run's callback
                // object does not exist yet, so the run sends no status and returns null.
                CheckCancel();

                // The result object starts in state Success and is handed back through the out
                // parameter. The callback changes it to Error only when it delivers an error or
                // cancel notice.
                this.adkPrintResultCallback = new ADKPrintResultCallbackImpl(statusCallback, progressCallback, this.jobName, this.devinfo, out adkPrintResult);
                // Sends the InProgress status and records it as the result's current status.
                this.adkPrintResultCallback.CallbackInProgress();

                // The service call runs on a pool thread and is waited on synchronously. Every
                // exception from it, including the AggregateException raised by Wait, is handled
                // inside ErrroOccer there, so the outer await completes normally.
                await Task.Run(() =>
                {
                    try
                    {
                        var task = this.printServiceWrapper.StartPrint(printJob, this.adkPrintResultCallback);
                        // Second cancel check, between starting the service task and waiting on
                        // it. If Abort has already run, its StopPolling turned notifications off,
                        // so ErrroOccer sends no further status and only aborts the service again.
                        CheckCancel();
                        task.Wait();
                    }
                    catch (Exception e)
                    {
                        this.ErrroOccer(e, "ADKPrint/StartPrint Error");
                    }
                });

            }
            catch (Exception e)
            {
                // Handles failures from job conversion, from building the callback and from the
                // first cancel check: the exception is logged, then passed to ErrroOccer.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR_OCCURRED, "", 8, null, LogOutput.ObjectContainer(e)).Wait();
                this.ErrroOccer(e, "ADKPrint/StartPrint Error");
            }

            // Clearing jobName and the callback field means a later Abort no longer reaches this
            // run's callback.
            this.jobName = null;
            this.adkPrintResultCallback = null;
            if (adkPrintResultCallback != null)
            {
                this.adkPrintResultCallback.Dispose();
                this.adkPrintResultCallback = null;
            }
            // Clears the cancel request so that the next run starts without one.
            this.CancelRequest = false;

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT, "", 1, null, LogOutput.ObjectContainer(adkPrintResult));
            // The returned object holds the last status the callback delivered; its State stays
            // Success unless an error or cancel notice got through.
            return adkPrintResult;
        }

        /// <summary>
        /// Turns a pending cancel request into an OperationCanceledException, which StartPrint's
        /// catch blocks then report through ErrroOccer.
        /// </summary>
        private void CheckCancel()
        {
            lock (this.lockObj)
            {
                if (this.CancelRequest == true)
                {
                    throw new OperationCanceledException();
                }
            }
        }

        /// <summary>
        /// Converts the exception with functionCode and majorCode and sends it as the error status.
        /// Then it turns off notifications without a cancel notice and aborts the service. Because
        /// CallbackError turns notices off, only the first final status of a run reaches the
        /// caller.
        /// </summary>
        private void ErrroOccer(Exception e, string detail)
        {
            var re = ElravoCoreException.ConvertToElravoCoreException(e, functionCode, majorCode);
            if (this.adkPrintResultCallback != null)
            {
                this.adkPrintResultCallback.CallbackError(
                    re.elravoCoreErrorCode,
                    detail,
                    re);
            }
            // Passing false turns notifications off without sending the PRINT_ERROR cancel status
            // that StopPolling would otherwise send.
            if (this.adkPrintResultCallback != null)
            {
                this.adkPrintResultCallback.StopPolling(false);
            }

            // The service is aborted even if no callback object was set.
            if (this.printServiceWrapper != null)
            {
                this.printServiceWrapper.Abort();
            }
        }

        /// <summary>
        /// Pairs an ADK service result with the preview image converted from it.
        /// </summary>
        private struct Results
        {
            public PrintServiceResult printServiceReslut;
            public ElravoPrintPreviewImage elravoPrintPreviewImage;

            public Results(
                PrintServiceResult printServiceReslut,
                ElravoPrintPreviewImage elravoPrintPreviewImage)
            {
                this.printServiceReslut = printServiceReslut;
                this.elravoPrintPreviewImage = elravoPrintPreviewImage;
            }
        }

        /// <summary>印刷プレビュー生成の進捗ステータスを受け取るコールバック関数実装</summary>
        private class PrintPreviewCallbackImpl : PrintPreviewCallback, IDisposable
        {
            /// <summary>印刷プレビュー生成ステータス通知を行うコールバック関数</summary>
            private Action<ADKPrintStatus> statusCallback;
            /// <summary>印刷プレビュー生成のプログレス通知を行うコールバック関数</summary>
            private Action<ADKPrintPreviewProgress> progressCallback;
            /// <summary>取得するプレビュー画像の枚数</summary>
            private int totalPreviewImage;

            /// <summary>
            /// Gates both the progress and the status callbacks; it is set to true when the object
            /// is created.
            /// </summary>
            private bool callbackFlg = true;

            /// <summary>ADKPrint().StartCreateProviewの戻り値</summary>
            private ADKPrintPreviewResult adkPrintPreviewResult;

            /// <summary>
            /// Has one permit, so progress and status notices from service threads and from
            /// StartCreatePrintPreview's catch blocks run one at a time. This also keeps imageList
            /// and the result in the order the notices arrive.
            /// </summary>
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);

            /// <summary>
            /// Initial InProgress status used to build the result object in the constructor.
            /// </summary>
            private ADKPrintStatus adkPrintStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.InProgress, null);
            private List<ElravoPrintPreviewImage> imageList = new List<ElravoPrintPreviewImage>();

            /// <summary>印刷プレビューの進捗処理を受け取るコールバック関数の実装</summary>
            /// <param name="statusCallback">印刷プレビュー生成ステータス通知を行うコールバック関数</param>
            /// <param name="progressCallback">印刷プレビュー生成のプログレス通知を行うコールバック関数</param>
            /// <param name="totalPreviewImage">取得するプレビュー画像の枚数</param>
            /// <param name="adkPrintPreviewResult">ADKPrint().StartCreateProviewの戻り値</param>
            public PrintPreviewCallbackImpl(
                Action<ADKPrintStatus> statusCallback,
                Action<ADKPrintPreviewProgress> progressCallback,
                int totalPreviewImage,
                out ADKPrintPreviewResult adkPrintPreviewResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                this.totalPreviewImage = totalPreviewImage;

                // The result object is built from the initial status and image list and starts in
                // state InProgress until a final status changes it.
                this.adkPrintPreviewResult = new ADKPrintPreviewResult(adkPrintStatus, imageList, Elravo.Functions.BaseFunc.BaseFuncState.InProgress);
                adkPrintPreviewResult = this.adkPrintPreviewResult;
            }

            /// <summary>印刷プレビューが生成完了した最大ページ数の通知</summary>
            /// <remarks>印刷プレビューが生成中、最大ページ数確定後に通知されるメソッド</remarks>
            /// <param name="result">ステータスを保持するクラスのインスタンス</param>
            /// <param name="pageCount">印刷プレビューが生成完了した最大ページ数</param>
            public void PrintTotalPagesCallback(PrintServiceResult result, int pageCount)
            {
                // Replaces the estimate from GetTotalPreviewImageNum; progress reports after this
                // use the count the service gave.
                this.totalPreviewImage = pageCount;
            }

            /// <summary>印刷プレビューの進捗処理を受け取るメソッド</summary>
            /// <remarks>１ページ分の印刷プレビューが生成完了するごとに通知されるメソッド</remarks>
            /// <param name="result">ステータスを保持するクラスのインスタンス</param>
            /// <param name="preview">印刷プレビュー生成される画像に関連する情報</param>
            public void PrintPreviewCallback(PrintServiceResult result, PrintPreviewImage preview)
            {
                ADKPrintStatus callbackStatus = null;
                // Starts as Error and only the Success branch changes it, so every error branch
                // reports Error both as the status and as the final state.
                Elravo.Functions.BaseFunc.BaseFuncState state = Elravo.Functions.BaseFunc.BaseFuncState.Error;
                // InProgress sends only a progress notice. Success sends any final page and then a
                // Success status. ExitClean and ExitError are ignored. Every other state becomes a
                // final Error status with a mapped code, and unlisted ones such as AccessDenied
                // get NOT_INIT.
                switch (result.State)
                {
                    case PrintState.InProgress:
                        {
                            this.CallProgressCallback(preview);
                            return;
                        }

                    case PrintState.Success:
                        // The Success notice may carry the last page or no page at all.
                        if (preview != null)
                        {
                            this.CallProgressCallback(preview);
                        }
                        callbackStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Success, new Elravo.Common.Error.ElravoErrorInfo(ElravoCoreErrorCode.UNKNOWNERROR, result.Detail));
                        state = Elravo.Functions.BaseFunc.BaseFuncState.Success;
                        break;
                    case PrintState.Busy:
                        callbackStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Error, new Elravo.Common.Error.ElravoErrorInfo(ElravoCoreErrorCode.PRINT_ERROR, result.Detail));
                        break;
                    case PrintState.Cancelled:
                        callbackStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Error, new Elravo.Common.Error.ElravoErrorInfo(ElravoCoreErrorCode.PRINT_FAILURE, result.Detail));
                        break;
                    case PrintState.InsufficientArgument:
                        callbackStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Error, new Elravo.Common.Error.ElravoErrorInfo(ElravoCoreErrorCode.INVALID_ARGS, result.Detail));
                        break;
                    case PrintState.NoMemory:
                        callbackStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Error, new Elravo.Common.Error.ElravoErrorInfo(ElravoCoreErrorCode.PRINTLIBRARY_ERROR, result.Detail));
                        break;
                    case PrintState.NotSupported:
                        callbackStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Error, new Elravo.Common.Error.ElravoErrorInfo(ElravoCoreErrorCode.PRINTDRIVER_ERROR, result.Detail));
                        break;
                    case PrintState.OutOfServiceError:
                        callbackStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Error, new Elravo.Common.Error.ElravoErrorInfo(ElravoCoreErrorCode.TIMEOUT, result.Detail));
                        break;
                    case PrintState.SocketError:
                        callbackStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Error, new Elravo.Common.Error.ElravoErrorInfo(ElravoCoreErrorCode.SOCKET_ERROR, result.Detail));
                        break;
                    case PrintState.UnALLOWEDExecution:
                        callbackStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Error, new Elravo.Common.Error.ElravoErrorInfo(ElravoCoreErrorCode.NOT_IMPLEMENTED, result.Detail));
                        break;
                    case PrintState.ExitClean:
                    case PrintState.ExitError:
                        return;
                    default:
                        callbackStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Error, new Elravo.Common.Error.ElravoErrorInfo(ElravoCoreErrorCode.NOT_INIT, result.Detail));
                        break;
                }

                // Every status reaching this line is treated as final, so it also sets the overall
                // result state.
                this.CallStatusCallback(callbackStatus, state, true, result.Detail);
            }

            /// <summary>中間通知用プログレスコールバックを呼び出す</summary>
            /// <param name="preview">プレビュー画像情報</param>
            private void CallProgressCallback(PrintPreviewImage preview)
            {
                // The wait and the release are split by try/finally, so the permit comes back even
                // if the caller's progress callback throws.
                this.sem.Wait();
                try
                {
                if (this.callbackFlg)
                {
                    // Each page is converted and added to imageList before the caller is told, so
                    // the result's list holds the pages in arrival order. The progress notice
                    // pairs the service's PageIndex with the current total.
                    ElravoPrintPreviewImage elravoPrintPreviewImage = CreateElravoPrintPreviewImage(preview);

                    ADKPrintPreviewProgress adkPrintPreviewProgress = new ADKPrintPreviewProgress(
                            preview.PageIndex, this.totalPreviewImage, elravoPrintPreviewImage);

                    this.imageList.Add(elravoPrintPreviewImage);

                    this.progressCallback(adkPrintPreviewProgress);
                }
                }
                finally
                {
                    this.sem.Release();
                }
            }

            /// <summary>ステータスコールバックを呼び出す</summary>
            /// <param name="adkPrintStatus">印刷プレビュー生成の進捗ステータス</param>
            /// <param name="state">ステート</param>
            public void CallStatusCallback(ADKPrintStatus adkPrintStatus, Elravo.Functions.BaseFunc.BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                this.sem.Wait();
                try
                {
                if (this.callbackFlg)
                {
                    // The result's status takes the Detail, error info and State of the incoming
                    // status before the last two lines overwrite that status. From
                    // StartCreatePrintPreview's catch, for example, the result keeps the original
                    // Detail while the caller receives the fixed error message as Detail.
                    this.adkPrintPreviewResult.ADKFuncStatus.Detail = adkPrintStatus.Detail;
                    this.adkPrintPreviewResult.ADKFuncStatus.ElravoErrorInfo = adkPrintStatus.ElravoErrorInfo;
                    this.adkPrintPreviewResult.ADKFuncStatus.State = adkPrintStatus.State;
                    // Only final notices change the overall result state; other notices update
                    // just the status.
                    if (lastCallback)
                    {
                        this.adkPrintPreviewResult.State = state;
                    }
                    adkPrintStatus.State = state;
                    adkPrintStatus.Detail = detail;

                    this.statusCallback(adkPrintStatus);
                }
                }
                finally
                {
                    this.sem.Release();
                }
            }

            /// <summary>プレビュー画像情報をRodem用画像情報で新規作成</summary>
            /// <param name="preview">プレビュー画像情報</param>
            /// <return>Rodem用プレビュー画像情報</return>
            private ElravoPrintPreviewImage CreateElravoPrintPreviewImage(PrintPreviewImage preview)
            {
                var elravoPrintPreviewImage = new ElravoPrintPreviewImage();
                // The preview file and each source file are passed on as full path strings.
                elravoPrintPreviewImage.PreviewImage = preview.PreviewImage.FullName;
                elravoPrintPreviewImage.HeightPixel = preview.HeightPixel;
                elravoPrintPreviewImage.WidthPixel = preview.WidthPixel;

                List<string> sourceImages = new List<string>();
                foreach (FileInfo ori in preview.SourceImages)
                {
                    sourceImages.Add(ori.FullName);
                }
                elravoPrintPreviewImage.SourceImages = sourceImages;

                // An angle that matches none of the four cases is reported as 90 degrees.
                switch (preview.TopSideAngle)
                {
                    case Norvirex.AppDevKit.Common.RotateDegree.ROTATE_DEGREE_0:
                        elravoPrintPreviewImage.TopSideAngle = Elravo.Functions.ADK.ElravoRotateDegree.ROTATE_DEGREE_0;
                        break;
                    case Norvirex.AppDevKit.Common.RotateDegree.ROTATE_DEGREE_180:
                        elravoPrintPreviewImage.TopSideAngle = Elravo.Functions.ADK.ElravoRotateDegree.ROTATE_DEGREE_180;
                        break;
                    case Norvirex.AppDevKit.Common.RotateDegree.ROTATE_DEGREE_270:
                        elravoPrintPreviewImage.TopSideAngle = Elravo.Functions.ADK.ElravoRotateDegree.ROTATE_DEGREE_270;
                        break;
                    case Norvirex.AppDevKit.Common.RotateDegree.ROTATE_DEGREE_90:
                        elravoPrintPreviewImage.TopSideAngle = Elravo.Functions.ADK.ElravoRotateDegree.ROTATE_DEGREE_90;
                        break;
                    default:
                        elravoPrintPreviewImage.TopSideAngle = Elravo.Functions.ADK.ElravoRotateDegree.ROTATE_DEGREE_90;
                        break;
                }

                // A file type that matches no case leaves PreviewFileType at whatever value
                // ElravoPrintPreviewImage gives it by default.
                switch (preview.PreviewFileType)
                {
                    case Norvirex.AppDevKit.Common.FileType.TIFF:
                        elravoPrintPreviewImage.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.TIFF;
                        break;
                    case Norvirex.AppDevKit.Common.FileType.PDF:
                        elravoPrintPreviewImage.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.PDF;
                        break;
                    case Norvirex.AppDevKit.Common.FileType.XPS:
                        elravoPrintPreviewImage.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.XPS;
                        break;
                    case Norvirex.AppDevKit.Common.FileType.PRINTINGPROTOCOL:
                        elravoPrintPreviewImage.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.PRINTINGPROTOCOL;
                        break;
                    case Norvirex.AppDevKit.Common.FileType.JPEG:
                        elravoPrintPreviewImage.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.JPEG;
                        break;
                    case Norvirex.AppDevKit.Common.FileType.XBMP:
                        elravoPrintPreviewImage.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.XBMP;
                        break;
                }

                return elravoPrintPreviewImage;
            }

            /// <summary>リソース解放</summary>
            public void Dispose()
            {
                // Called by StartCreatePrintPreview after the service call has finished.
                this.sem.Dispose();
            }
        }

        /// <summary>印刷結果のプログレスを受け取るコールバック関数</summary>
        private class ADKPrintResultCallbackImpl : PrintResultCallback, IDisposable
        {
            /// <summary>印刷ステータス通知を行うコールバック関数</summary>
            private Action<ADKPrintStatus> statusCallback;
            /// <summary>印刷のプログレス通知を行うコールバック関数</summary>
            private Action<ADKPrintProgress> progressCallback;
            /// <summary>ADKPrint().StartPrintの戻り値</summary>
            private ADKPrintResult adkPrintResult;

            /// <summary>
            /// Set by PrintTotalPagesCallback and used only in log entries.
            /// </summary>
            private int totalPageCount;
            /// <summary>
            /// Set when the service reports Success and used only in log entries.
            /// </summary>
            private bool adkSuccessFlag;

            /// <summary>
            /// Has one permit, so notices coming from the service thread, from Abort and from
            /// ErrroOccer do not overlap.
            /// </summary>
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);
            /// <summary>
            /// Stays true until the first success, cancel or error notice, or until StopPolling.
            /// After that every notice is dropped, so the caller sees at most one final status per
            /// run.
            /// </summary>
            private bool noticeFlag = true;

            /// <summary>印刷の進捗処理を受け取るコールバック関数の実装</summary>
            /// <param name="statusCallback">印刷ステータス通知を行うコールバック関数</param>
            /// <param name="progressCallback">印刷のプログレス通知を行うコールバック関数</param>
            /// <param name="jobName">ジョブ名</param>
            /// <param name="devinfo">デバイス情報</param>
            /// <param name="adkPrintResult">ADKPrint().StartPrintの戻り値</param>
            public ADKPrintResultCallbackImpl(
                Action<ADKPrintStatus> statusCallback,
                Action<ADKPrintProgress> progressCallback,
                string jobName,
                DeviceInfo devinfo,
                out ADKPrintResult adkPrintResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                // Starts as Success. A run that delivers no error or cancel notice therefore ends
                // with a Success result.
                this.adkPrintResult = new ADKPrintResult(new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Success), Elravo.Functions.BaseFunc.BaseFuncState.Success);
                adkPrintResult = this.adkPrintResult;
            }

            /// <summary>
            /// ポーリングを停止する
            /// </summary>
            /// <param name="cancelFlg">trueの場合、キャンセルのステータスでコールバックを上げる</param>
            public void StopPolling(bool cancelFlg = true)
            {
                // The cancel notice is sent first because CallbackCancel only reports while
                // noticeFlag is still true.
                if (cancelFlg)
                {
                    this.CallbackCancel();
                }

                this.sem.Wait();
                // The flag is cleared while holding the semaphore, so it cannot change in the
                // middle of a notification.
                this.noticeFlag = false;
                this.sem.Release();
            }

            /// <summary>印刷進捗コールバック関数</summary>
            /// <param name="result">印刷処理結果 正常終了、失敗理由などの情報が含まれています</param>
            /// <param name="progress">印刷の進捗[%]  0-100 で値が返却されます</param>
            public void PrintResultCallback(PrintServiceResult result, int progress)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_IN, "", 1, null, LogOutput.ObjectContainer(result, progress)).Wait();

                ElravoCoreErrorCode elravoErrorCode = 0;

                // ExitClean and InProgress are sent as Spool progress and ExitError as Complete
                // progress, none of them final. Success is sent as the final success. Each
                // remaining listed state gets an error code and falls through to CallbackError,
                // and any state not listed reaches CallbackError with code 0.
                switch (result.State)
                {
                    // ExitClean and InProgress are reported as Spool progress, ExitError as
                    // Complete progress. None of these end the notifications.
                    case PrintState.ExitClean:
                        // progress is treated as a percentage, so it is reported against a fixed
                        // total of 100, for example 40 of 100.
                        this.CallbackProgress(Elravo.Functions.ADK.ADKPrintJobState.Spool, progress, 100);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT, "", 1, null, LogOutput.ObjectContainer(result)).Wait();
                        return;

                    case PrintState.Success:
                        this.adkSuccessFlag = true;
                        this.CallbackSuccess();
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT, "", 1, null, LogOutput.ObjectContainer(result, this.adkSuccessFlag)).Wait();
                        return;
                    case PrintState.InProgress:
                    case PrintState.ExitError:
                        {
                            this.CallbackProgress(result.State == PrintState.InProgress ? Elravo.Functions.ADK.ADKPrintJobState.Spool : Elravo.Functions.ADK.ADKPrintJobState.Complete, progress, 100);
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT, "", 1, null, LogOutput.ObjectContainer(result, progress, this.totalPageCount)).Wait();
                        }
                        return;
                    case PrintState.AccessDenied:
                        elravoErrorCode = ElravoCoreErrorCode.NOT_INIT;
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT, "", 1, null, LogOutput.ObjectContainer(result)).Wait();
                        break;
                    case PrintState.Busy:
                        elravoErrorCode = ElravoCoreErrorCode.PRINT_ERROR;
                        break;
                    case PrintState.Cancelled:
                        elravoErrorCode = ElravoCoreErrorCode.PRINT_FAILURE;
                        break;
                    case PrintState.InsufficientArgument:
                        elravoErrorCode = ElravoCoreErrorCode.INVALID_ARGS;
                        break;
                    case PrintState.NoMemory:
                        elravoErrorCode = ElravoCoreErrorCode.PRINTLIBRARY_ERROR;
                        break;
                    case PrintState.NotSupported:
                        elravoErrorCode = ElravoCoreErrorCode.PRINTDRIVER_ERROR;
                        break;
                    case PrintState.OutOfServiceError:
                        elravoErrorCode = ElravoCoreErrorCode.TIMEOUT;
                        break;
                    case PrintState.SocketError:
                        elravoErrorCode = ElravoCoreErrorCode.SOCKET_ERROR;
                        break;
                    case PrintState.UnALLOWEDExecution:
                        elravoErrorCode = ElravoCoreErrorCode.NOT_IMPLEMENTED;
                        break;
                }

                // No exception is passed, so CallbackError builds the error info from the mapped
                // code and the service's Detail.
                this.CallbackError(elravoErrorCode, result.Detail);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT, "", 1, null, LogOutput.ObjectContainer(result)).Wait();
            }

            /// <summary>印刷処理のページ単位進捗処理を受け取るメソッド</summary>
            /// <param name="result">ステータスを保持するクラスのインスタンス</param>
            /// <param name="pageCount">印刷完了した最大ページ数</param>
            void PrintResultCallback.PrintTotalPagesCallback(PrintServiceResult result, int pageCount)
            {
                // Explicit interface implementation, reachable only through PrintResultCallback;
                // the count is kept for logging.
                this.totalPageCount = pageCount;
            }

            /// <summary>
            /// Page index notifications are accepted and ignored.
            /// </summary>
            public void PrintPageIndexCallback(PrintServiceResult result, int pageIndex)
            {
            }

            /// <summary>処理中ステータスをコールバック</summary>
            public void CallbackInProgress()
            {
                // The permit is held across logging and the caller's callback. An InProgress
                // notice does not turn off notifications.
                this.sem.Wait();
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_IN).Wait();
                ADKPrintStatus adkPrintStatus = null;

                if (this.noticeFlag == true)
                {
                    adkPrintStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.InProgress, new Elravo.Common.Error.ElravoErrorInfo(ElravoCoreErrorCode.UNKNOWNERROR));
                    this.statusCallback(adkPrintStatus);
                    this.adkPrintResult.ADKFuncStatus = adkPrintStatus;
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT, "", 1, null, LogOutput.ObjectContainer(adkPrintStatus)).Wait();
                this.sem.Release();
            }

            /// <summary>成功ステータスをコールバック</summary>
            private void CallbackSuccess()
            {
                // Success marks the result as final and turns notices off, so a later error or
                // cancel notice from the service or Abort is dropped.
                this.sem.Wait();

                if (this.noticeFlag == true)
                {
                    var adkPrintStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Success, new Elravo.Common.Error.ElravoErrorInfo(ElravoCoreErrorCode.UNKNOWNERROR));
                    this.statusCallback(adkPrintStatus);
                    this.adkPrintResult.ADKFuncStatus = adkPrintStatus;
                    this.adkPrintResult.State = Elravo.Functions.BaseFunc.BaseFuncState.Success;

                    this.noticeFlag = false;
                }

                this.sem.Release();
            }

            /// <summary>キャンセルステータスをコールバック</summary>
            private void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.PRINT_ERROR)
            {
                // Defaults to PRINT_ERROR; StopPolling calls it with that default code when Abort
                // stops a run.
                this.sem.Wait();

                if (this.noticeFlag == true)
                {
                    var adkPrintStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Error, new Elravo.Common.Error.ElravoErrorInfo(errorCode));
                    this.statusCallback(adkPrintStatus);
                    this.adkPrintResult.ADKFuncStatus = adkPrintStatus;
                    this.adkPrintResult.State = Elravo.Functions.BaseFunc.BaseFuncState.Error;

                    this.noticeFlag = false;
                }

                this.sem.Release();
            }

            /// <summary>エラーステータスをコールバック</summary>
            /// <param name="errorCode">エラーコード</param>
            /// <param name="detail">エラー内容[詳細]</param>
            public void CallbackError(ElravoCoreErrorCode errorCode, string detail = null, Elravo.Common.Error.ElravoCoreException re = null)
            {
                // The permit is taken before the entry log, so concurrent error reports are logged
                // and delivered one at a time.
                this.sem.Wait();


                LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_IN, "", 1, null, LogOutput.ObjectContainer(errorCode, detail, re)).Wait();

                if (this.noticeFlag == true)
                {
                    ADKPrintStatus adkPrintStatus = null;
                    // ErrroOccer passes the converted exception, so its error info is built from
                    // that exception together with detail. Calls from PrintResultCallback pass
                    // none and use the bare code instead.
                    if (re != null)
                    {
                        var elravoErrorInfo = new Elravo.Common.Error.ElravoErrorInfo(re, detail);
                        adkPrintStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Error, elravoErrorInfo, detail);
                    }
                    else
                    {
                        adkPrintStatus = new ADKPrintStatus(Elravo.Functions.BaseFunc.BaseFuncState.Error, new Elravo.Common.Error.ElravoErrorInfo(errorCode, detail));
                    }

                    this.statusCallback(adkPrintStatus);
                    this.adkPrintResult.ADKFuncStatus = adkPrintStatus;
                    this.adkPrintResult.State = Elravo.Functions.BaseFunc.BaseFuncState.Error;

                    this.noticeFlag = false;
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.METHOD_OUT, "", 1, null, LogOutput.ObjectContainer(adkPrintResult)).Wait();

                this.sem.Release();
            }

            /// <summary>プログレスをコールバック</summary>
            /// <param name="state">JOBステータス</param>
            /// <param name="current">進行状況</param>
            /// <param name="total">最大状況</param>
            private void CallbackProgress(Elravo.Functions.ADK.ADKPrintJobState state, int current, int total)
            {
                // Sends the job state with current and total; it is dropped once notices are off.
                this.sem.Wait();
                if (this.noticeFlag == true)
                {
                    var adkPrintProgress = new ADKPrintProgress(state, current, total);
                    this.progressCallback(adkPrintProgress);
                }

                this.sem.Release();
            }

            /// <summary>プログレスをコールバック</summary>
            /// <param name="spooledJobNum">スプールされている数</param>
            private void CallbackProgress(int spooledJobNum)
            {
                // Sends a progress notice that carries only the number of spooled jobs.
                this.sem.Wait();
                if (this.noticeFlag == true)
                {
                    var adkPrintProgress = new ADKPrintProgress(spooledJobNum);
                    this.progressCallback(adkPrintProgress);
                }

                this.sem.Release();
            }

            /// <summary>リソース解放</summary>
            public void Dispose()
            {
                // Releases the semaphore.
                this.sem.Dispose();
            }
        }
    }
}
