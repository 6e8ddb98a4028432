/*
 * Wraps a print kit service for a Windows host. It builds the kit service from converted device
 * and capability data, answers capability and printable-area queries, and runs preview creation
 * and printing as async operations that report through caller-supplied status and progress
 * callbacks. SetDeviceInfo must run first, because every later call goes through the printService
 * field it fills. For printing, the job goes to the kit while a nested callback object polls the
 * Windows spooler for a job whose name contains the job name, until that job finishes, fails or is
 * cancelled. Abort and the running operation share the CancelRequest flag and the jobName field,
 * and each callback object lets only its first final result reach the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Printing;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using PrintProviderParamToPrintJob = Elravo.ADK.Connector.PrintProviderParamToPrintJob;
using Elravo.ADK.Windows.Connector;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;

using PrintTicket = Elravo.Common.Descriptor.Element.PrintTicket;
using PrintCapabilities = Norvirex.AppDevKit.Print.PrintCapabilities;
using PrintDocument = Elravo.Common.Descriptor.Element.PrintDocument;
using ConnectionType = Norvirex.AppDevKit.Common.ConnectionType;
using FileType = Norvirex.AppDevKit.Common.FileType;
using PrintJobStatus = System.Printing.PrintJobStatus;

namespace Elravo.ADK.Windows
{
    /// <summary>
    /// Holds one kit print service and the state of the print job that is running. StartPrint
    /// resets jobName, adkPrintResultCallback and CancelRequest when it finishes, and
    /// StartCreatePrintPreview resets CancelRequest.
    /// </summary>
    public class ADKPrint : IADKPrint
    {
        #region フィールド
        /// <summary>
        /// Lock taken by CheckCancel while it reads CancelRequest.
        /// </summary>
        private readonly object lockObj = new object();

        /// <summary>
        /// Kit service created by SetDeviceInfo; the capability, area, preview, print and abort
        /// calls all go through it.
        /// </summary>
        private PrintService printService;
        /// <summary>
        /// Spooler job name of the print in progress. StartPrint sets it from the parameters and
        /// clears it when it returns; Abort uses it to find and cancel the spooler job.
        /// </summary>
        private string jobName;
        /// <summary>
        /// Callback object of the running StartPrint. It is null when no print is running, so Abort
        /// stops polling only while a print is in progress.
        /// </summary>
        private ADKPrintResultCallbackImpl adkPrintResultCallback;
        /// <summary>
        /// Set by Abort. CheckCancel turns it into OperationCanceledException at its checkpoints,
        /// and both async operations clear it before they return.
        /// </summary>
        private bool CancelRequest;

        /// <summary>
        /// Kit device info converted in SetDeviceInfo. It is used to create the service and is
        /// handed to the polling callback, which picks its connection check by the interface type.
        /// </summary>
        private DeviceInfo devinfo;

        /// <summary>
        /// Function code used when ErrroOccer converts an exception into a core exception.
        /// </summary>
        private readonly FunctionCode functionCode = FunctionCode.ADKPrint;

        /// <summary>
        /// Passed together with functionCode to ConvertToElravoCoreException in ErrroOccer.
        /// </summary>
        private MajorCode majorCode;

        /// <summary>
        /// Maps kit states to core error codes for the synchronous paths. A state that is not
        /// listed converts to 0 in ConvertFromADKPrintErrorCodeToElravoErrorCode.
        /// </summary>
        internal static Dictionary<PrintState, ElravoCoreErrorCode> printErrorDic = new Dictionary<PrintState, ElravoCoreErrorCode>()
        {
            { PrintState.Success,  ElravoCoreErrorCode.NoError },
            { PrintState.InProcessingImageConverted, ElravoCoreErrorCode.ADKDeviceInfoNull },
            { PrintState.ErrorConnectionFailure, ElravoCoreErrorCode.ADKPrintError },
            { PrintState.NOT_STARTED, ElravoCoreErrorCode.ADKPrintPreparationFailed},
            { PrintState.ErrorImageProcessingFailed, ElravoCoreErrorCode.ADKPrintArguNullError},
            { PrintState.ErrorOthers, ElravoCoreErrorCode.ADKPrintStartError },
            { PrintState.UNSUPPORTED, ElravoCoreErrorCode.ADKNotSupportedOperation },
            { PrintState.CANCELED_BY_OPERATOR, ElravoCoreErrorCode.ADKPrintCanceledByUser },
            { PrintState.Timeout, ElravoCoreErrorCode.ADKPrintTimeoutError },
            { PrintState.Internal, ElravoCoreErrorCode.ADKPrintInternalError },
            { PrintState.ErrorPrinterBusy, ElravoCoreErrorCode.ADKPrintServiceBusy },
            { PrintState.ServicePending, ElravoCoreErrorCode.ADKPrintServicePending}
        };
        #endregion フィールド

        #region UCDPrint

        /// <summary>
        /// デバイス情報設定処理
        /// </summary>
        /// <returns>設定結果</returns>
        /// <param name="deviceInfocap">デバイス情報</param>
        /// <param name="capability">印刷能力</param>
        public bool SetDeviceInfo(DeviceInfoCapability deviceInfocap, PrintCapability capability = null)
        {
            // Logging calls here block on the returned task with Wait(), so the method stays
            // synchronous.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(deviceInfocap)).Wait();

            // This empty object is only the argument to CreateServiceADK; the default
            // implementation builds the service from the devinfo field set below.
            DeviceInfo deviceInfo = new DeviceInfo();

            ElravoDeviceInfoCapabilityToADKDeviceInfo devcap = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfocap);
            // Stored in the field so later print runs can pass it to the polling callback for its
            // connection check.
            devinfo = devcap.GetDeviceInfo();

            // The capability is handed to the converter as given, including the default null.
            ElravoPrintCapabilityToADKPrintCapabilities capabilityConv = new ElravoPrintCapabilityToADKPrintCapabilities(capability);
            PrintCapabilities printCapabilities = capabilityConv.GetPrintCapabilities();
            //ADK印刷プリントサービス生成
            printService = CreateServiceADK(deviceInfo, printCapabilities);

            // A failed creation is logged and reported as ADKPrintError, and the field is left
            // null.
            if (printService == null)
            {
                //生成NG時
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(printService)).Wait();

                throw new ElravoCoreException(ElravoCoreErrorCode.ADKPrintError);
            }

            LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(true, printService)).Wait();

            // The method either returns true or throws; it never returns false.
            return true;
        }

        /// <summary>
        /// UCD印刷デバイスから印刷能力取得処理
        /// </summary>
        /// <returns>印刷サービス結果</returns>
        /// <param name="pbParam">印刷能力</param>
        public virtual ElravoPrintServiceResult GetPrintCapabilities(out PrintCapability pbParam)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "", LogOutput.TypeMethodTrace).Wait();

            PrintCapabilities outCap;
            // Queries the kit through the virtual wrapper, so a derived class can supply the
            // result.
            var adkPrintServiceResult = GetPrintCapabilitiesADK(out outCap);

            // The out parameter is set to null before any check, so every path that throws leaves
            // it null.
            pbParam = null;

            // A null kit result has no state to map, so it becomes ADKPrintError.
            if (adkPrintServiceResult == null)
            {
                // ADK印刷<印刷能力取得>処理
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(adkPrintServiceResult)).Wait();

                throw new ElravoCoreException(ElravoCoreErrorCode.ADKPrintError);
            }

            // ADK印刷<印刷能力取得>処理
            ElravoCoreErrorCode elravoCoreErrorCode = ConvertFromADKPrintErrorCodeToElravoErrorCode(adkPrintServiceResult.State);
            // Any state other than Success throws with the kit detail and the code from
            // printErrorDic, or code 0 when the state is not listed there.
            if (adkPrintServiceResult.State != PrintState.Success)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(adkPrintServiceResult)).Wait();

                throw new ElravoCoreException(adkPrintServiceResult.Detail, elravoCoreErrorCode);
            }

            // Conversion runs only after Success, so outCap is the capability set the kit filled.
            ADKPrintCapabilitiesToElravoPrintCapability converter = new ADKPrintCapabilitiesToElravoPrintCapability(outCap);

            pbParam = converter.GetElravoPrintCapability();

            //印刷サービス結果変換
            ElravoPrintServiceResult psresult = PrintServiceResultToElravoPrintServiceResult(adkPrintServiceResult);

            // 成功時
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(psresult)).Wait();

            // On this path the kit state is Success, so the returned state is Found.
            return psresult;
        }

        /// <summary>
        /// UCD印刷強制終了処理
        /// </summary>
        /// <returns>void</returns>
        /// <param name="force">強制終了フラグ</param>
        public void Abort(bool force = false)
        {
            // Unlike the other methods, Abort does not wait on its log writes, so it never blocks
            // on logging.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "", LogOutput.TypeMethodTrace);

            // Set first, so a print or preview that has not yet passed a CheckCancel point throws
            // instead of going on with kit work.
            CancelRequest = true;
            // The name is read once. It is used for the spooler search and later to clear jobName
            // only if no newer StartPrint has changed it.
            string currentJobName = jobName;
            // A missing name becomes an empty string, which CancelJobInSpooler treats as nothing
            // to cancel.
            string _jobName = string.Copy(currentJobName != null ? currentJobName : "");
            // StopPolling with its default argument posts a cancel status (ADKPrintCanceledByUser)
            // before it aborts the polling thread, so the caller sees a cancel rather than a later
            // success or error.
            if (adkPrintResultCallback != null)
                adkPrintResultCallback.StopPolling();
            // Tells the kit to stop. This runs on the caller's thread, before the spooler cleanup.
            AbortADK(force);

            // The spooler lookup walks every queue, so it runs in the background and its
            // exceptions are only logged; Abort returns without waiting for it.
            Task.Run(new Action(() =>
            {
                try
                {
                    ADKPrint.CancelJobInSpooler(_jobName);
                }
                catch (Exception e)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "ADKPrint.Abort CancelJobInSpooler Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e));
                }
            }));

            // Atomic compare: jobName becomes null only if it still equals the captured name, so a
            // name set by a newer StartPrint is left alone.
            System.Threading.Interlocked.CompareExchange(ref jobName, null, currentJobName);

            // 成功時
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(_jobName));
        }

        /// <summary>
        /// Cancels the first spooler job whose name contains jobName. Returns true only when such a
        /// job was found and Cancel was called, and false for a null or empty name or when nothing
        /// matches. Exceptions from GetJob pass through to the caller.
        /// </summary>
        public static bool CancelJobInSpooler(string jobName)
        {
            if (!string.IsNullOrEmpty(jobName))
            {
                // The job info is disposed when the block ends, after Cancel.
                using (PrintSystemJobInfo printSystemJobInfo = ADKPrint.GetJob(jobName))
                {
                    if (printSystemJobInfo != null)
                    {
                        printSystemJobInfo.Cancel();
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(jobName, true)).Wait();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Searches every print queue on the local print server for a job whose name contains
        /// jobName and returns the first match in queue order. An error on one queue is logged and
        /// the search goes on. Errors opening the server or listing queues are logged and rethrown.
        /// Returns null for a null or empty name or when nothing matches.
        /// </summary>
        public static PrintSystemJobInfo GetJob(string jobName)
        {
            if (string.IsNullOrEmpty(jobName))
            {
                return null;
            }

            try
            {
                using (PrintServer printServer = new PrintServer())
                {
                    using (PrintQueueCollection printQueues = printServer.GetPrintQueues())
                    {
                        foreach (PrintQueue printerQueue in printQueues)
                        {
                            try
                            {
                                string name = printerQueue.QueuePort.Name;
                                // 強制切断後からPrinterQueueからのジョブ取得までの間でポート名の記録バグが発生しnullに
                                // 参照と思われる。http受付のスプーラを参照しないようにする
                                if (name != null && name.StartsWith("http"))
                                {
                                    continue;
                                }
                                // Refresh reloads the queue data so that recently added jobs are
                                // visible in the collection read next.
                                printerQueue.Refresh();
                                foreach (PrintSystemJobInfo printSystemJobInfo in printerQueue.GetPrintJobInfoCollection())
                                {
                                    // Substring match: a jobName of "Report" also matches a job
                                    // named "Report-2", and the first such job is the one
                                    // returned.
                                    if (printSystemJobInfo.Name.Contains(jobName))
                                    {
                                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(jobName, printSystemJobInfo, printerQueue)).Wait();

                                        return printSystemJobInfo;
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "PrinterQueue Error" + e.ToString(), LogOutput.TypeDebug).Wait();
                            }
                        }
                    }
                }

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace).Wait();
                return null;
            }
            catch (Exception e)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "PrinterQueue Error" + e.ToString(), LogOutput.TypeCritical).Wait();
                // The bare throw keeps the original exception and stack for callers of this
                // method.
                throw;
            }
        }

        #endregion UCDPrint


        #region UCDPrintPreview

        /// <summary>
        /// 印刷サービス結果変換
        /// </summary>
        /// <returns>変換後の印刷サービス結果</returns>
        /// <param name="result">ADK印刷サービス結果</param>
        public static ElravoPrintServiceResult PrintServiceResultToElravoPrintServiceResult(PrintServiceResult result)
        {
            // Maps kit states to the public result states. It is built on each call. A state not
            // listed here, such as InProcessing or InProcessingPageSent, makes the indexer below
            // throw KeyNotFoundException.
            Dictionary<PrintState, ElravoPrintState> replaceDic = new Dictionary<PrintState, ElravoPrintState>()
            {
            { PrintState.Success, ElravoPrintState.Found },
            { PrintState.ErrorImageProcessingFailed, ElravoPrintState.FileError },
            { PrintState.ErrorConnectionFailure, ElravoPrintState.NotReachable },
            { PrintState.NOT_STARTED, ElravoPrintState.PreparationFailed},
            { PrintState.InProcessingImageConverted, ElravoPrintState.Processing },
            { PrintState.ErrorOthers, ElravoPrintState.GeneralError },
            { PrintState.UNSUPPORTED, ElravoPrintState.NotSupportedOperation },
            { PrintState.CANCELED_BY_OPERATOR, ElravoPrintState.CanceledByUser },
            { PrintState.Timeout, ElravoPrintState.Timeout },
            { PrintState.Internal, ElravoPrintState.Internal },
            { PrintState.ErrorPrinterBusy, ElravoPrintState.ServiceBusy },
            { PrintState.ServicePending, ElravoPrintState.ServicePending }
            };

            // Null input throws ADKNoResultGiven before any lookup.
            if (result == null)
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.ADKNoResultGiven);
            }

            // Only the state and the detail are carried over.
            return new ElravoPrintServiceResult()
            {
                State = replaceDic[result.State],
                Detail = result.Detail
            };
        }

        /// <summary>
        /// Runs kit preview creation and returns once the callback object has delivered its last
        /// status. Argument errors throw. Every later failure, cancellation included, is reported
        /// through statusCallback as a final Error status, and the method still returns the result
        /// object, whose image list holds the previews received.
        /// </summary>
        public async Task<ADKPrintPreviewResult> StartCreatePrintPreview(PrintProviderParam param, Action<ADKPrintStatus> statusCallback, Action<ADKPrintPreviewProgress> progressCallback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(param));

            // All three arguments are required. The check runs before any callback object exists,
            // so this error is thrown rather than reported through statusCallback.
            if (param == null || statusCallback == null || progressCallback == null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.ADKKPutGetImageArguDefect);
            }
            ADKPrintPreviewResult adkPrintPreviewResult = null;

            PrintPreviewCallbackImpl printPreviewCallbackImpl = null;
            try
            {
                // The expected count is worked out up front from the layouts; the kit's
                // total-pages callback may replace it later.
                int totalImage = this.GetTotalPreviewImageNum(param);
                // The out parameter receives the same result object that the callback object
                // fills, so images and status recorded later appear in what this method returns.
                printPreviewCallbackImpl = new PrintPreviewCallbackImpl(statusCallback, progressCallback, totalImage, out adkPrintPreviewResult);
                ADKPrintStatus adkStatus = new ADKPrintStatus(BaseFuncState.InProgress);
                // The caller gets an InProgress status before any kit work starts; this call does
                // not go through the callback object's semaphore.
                statusCallback(adkStatus);

                //印刷設定バックアップ変換クラスのインスタンス生成
                PrintProviderParamToPrintJob converter = new PrintProviderParamToPrintJob(param);
                PrintJob printJob = converter.GetPrintJob();

                //Processing中はstateを取得して、印刷が完了したら結果を出力。
                await Task.Run(() =>
                {
                    // Cancellation is checked before and after the kit call starts, so an Abort
                    // that arrives in between still ends the run with OperationCanceledException.
                    this.CheckCancel();
                    // The largest preview width and height come from the preview parameters.
                    Task task = this.StartCreatePrintPreviewADK(printJob, param.PrintPreviewParam.PreviewWidthMax, param.PrintPreviewParam.PreviewHeightMax, printPreviewCallbackImpl);
                    this.CheckCancel();
                    // The blocking wait runs inside Task.Run. Kit exceptions surface here wrapped
                    // in AggregateException, which the general handler below catches.
                    task.Wait();
                });

                await Task.Run(() =>
                {
                    // Blocks with no timeout until a status marked as last has been delivered, so
                    // the method does not return while previews are still arriving.
                    printPreviewCallbackImpl.StatusCallbackWait();
                });
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation from CheckCancel is reported as a final Error status. If the
                // callback object has already delivered its last status, CallStatusCallback drops
                // this one.
                ElravoErrorInfo cancelStatusErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.ADKPrint));
                ADKPrintStatus cancelStatus = new ADKPrintStatus(BaseFuncState.Error, cancelStatusErrorInfo);
                if (printPreviewCallbackImpl != null) printPreviewCallbackImpl.CallStatusCallback(cancelStatus, BaseFuncState.Error, lastCallback: true, detail: "Error Occurred while executing StartCreatePreview");
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "", LogOutput.TypeCritical, cancelStatusErrorInfo, LogOutput.ObjectContainer(ex, cancelStatus)).Wait();
            }
            catch (Exception ex)
            {
                // Any other failure is reported the same way. When it happens before the callback
                // object exists, nothing is reported and the method returns null.
                ElravoErrorInfo abnormalEndStatusErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.ADKPrint));
                ADKPrintStatus abnormalEndStatus = new ADKPrintStatus(BaseFuncState.Error, abnormalEndStatusErrorInfo);
                if (printPreviewCallbackImpl != null) printPreviewCallbackImpl.CallStatusCallback(abnormalEndStatus, BaseFuncState.Error, lastCallback: true, detail: "Error Occurred while executing StartCreatePreview");
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "", LogOutput.TypeCritical, abnormalEndStatusErrorInfo, LogOutput.ObjectContainer(ex, abnormalEndStatus)).Wait();
            }

            // Disposed on every path that gets here, after the wait or after an error.
            if (printPreviewCallbackImpl != null) printPreviewCallbackImpl.Dispose();

            // Cleared so that an Abort during this run does not cancel the next one.
            CancelRequest = false;
            // 成功時
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(adkPrintPreviewResult));


            return adkPrintPreviewResult;
        }

        /// <summary>
        /// Counts the preview images to expect. Each document needs ceiling(DocumentCount / images
        /// per sheet), where images per sheet comes from the document's ticket layout, or from the
        /// default ticket when the document has none.
        /// </summary>
        int GetTotalPreviewImageNum(PrintProviderParam param)
        {
            PrintTicket baseTicket = param.PrintParam.DefaultTicket;
            IList<PrintDocument> printDocumentsList = param.PrintParam.PrintDocumentsList;

            // 取得すべき画像の数を数える
            int totalImage = 0;
            foreach (PrintDocument document in printDocumentsList)
            {
                PrintTicket ticket = document.Ticket == null ? baseTicket : document.Ticket;
                // Stays 1 when the ticket has no layout or an unlisted layout, so each source
                // image counts as one preview.
                int maxSourceNum = 1;
                if (ticket.HasLayoutType)
                {
                    switch (ticket.LayoutType)
                    {
                        case LayoutType.NonLayout: maxSourceNum = 1; break;
                        case LayoutType.LayoutVertical1x2: maxSourceNum = 2; break;
                        case LayoutType.LayoutVertical2x2: maxSourceNum = 4; break;
                        case LayoutType.LayoutVertical3x3: maxSourceNum = 9; break;
                        case LayoutType.LayoutVertical4x4: maxSourceNum = 16; break;
                        default: break;
                    }
                }
                // Integer ceiling division. Example: DocumentCount 5 with LayoutVertical2x2 gives
                // (5 + 4 - 1) / 4 = 2 previews, with LayoutVertical3x3 it gives (5 + 8) / 9 = 1,
                // and a DocumentCount of 0 adds nothing.
                totalImage += (document.DocumentCount + maxSourceNum - 1) / maxSourceNum;
            }
            return totalImage;
        }

        #endregion UCDPrintPreview

        #region UCDPrintJob

        /// <summary>
        /// UCDプリントジョブ開始
        /// </summary>
        /// <returns>UCDプリントジョブ開始Paramクラスのクラスインスタンス</returns>
        /// <param name="param">プリントジョブ開始引数</param>
        public async Task<ADKPrintResult> StartPrint(PrintProviderParam param, Action<ADKPrintStatus> statusCallback, Action<ADKPrintProgress> progressCallback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(param));

            // Thrown before any state changes, so jobName and the callback field stay as they
            // were.
            if (param == null || statusCallback == null || progressCallback == null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.ADKKPutGetImageArguDefect);
            }
            ADKPrintResult adkPrintResult = null;

            try
            {
                //印刷設定バックアップ変換クラスのインスタンス生成
                PrintProviderParamToPrintJob converter = new PrintProviderParamToPrintJob(param);
                PrintJob printJob = converter.GetPrintJob();
                // Set before the callback object is built, so an Abort from this point on can find
                // the spooler job by name.
                jobName = param.PrintParam.JobName;

                // A pending Abort stops the run here, before the polling thread starts. The outer
                // catch then aborts the kit service and the method returns null, because no
                // callback object exists yet.
                this.CheckCancel();
                //Processing中はメッセージより印刷の状態を取得して、印刷が完了したら結果を出力。
                adkPrintResultCallback = new ADKPrintResultCallbackImpl(statusCallback, progressCallback, jobName, devinfo, out adkPrintResult);
                // Posts an InProgress status to the caller and stores it in the result.
                adkPrintResultCallback.CallbackInProgress();

                await Task.Run(() =>
                {
                    try
                    {
                        // Hands the job to the kit, whose callbacks arrive on PrintResultCallback
                        // of the same object.
                        Task task = this.StartPrintADK(printJob, adkPrintResultCallback);
                        // Checked after StartPrintADK has returned its task, so an Abort that came
                        // in during the start becomes an error report followed by the spooler
                        // cancel below.
                        this.CheckCancel();
                        task.Wait();
                    }
                    catch (Exception ex)
                    {
                        // Reports the error, stops polling without a cancel status and aborts the
                        // kit, then removes any job already queued under this name.
                        this.ErrroOccer(ex, "ADKPrint/StartPrint Error");
                        ADKPrint.CancelJobInSpooler(jobName);
                    }
                });

                await Task.Run(() =>
                {
                    // Waits for the polling thread to end by completion, error or abort; after
                    // this the result object holds its final state.
                    adkPrintResultCallback.pollingThread.Join();
                });
            }
            catch (Exception e)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e)).Wait();

                // Reached when conversion or callback setup throws; ErrroOccer reports through the
                // callback object only if one exists.
                this.ErrroOccer(e, "ADKPrint/StartPrint Error");
            }

            // Reset so that an Abort after this run finds no job name and no callback object.
            jobName = null;
            adkPrintResultCallback = null;
            CancelRequest = false;
            // 成功時
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(adkPrintResult));

            return adkPrintResult;
        }

        /// <summary>
        /// Throws OperationCanceledException when Abort has set CancelRequest; it is used as a
        /// checkpoint around the kit calls.
        /// </summary>
        private void CheckCancel()
        {
            lock (lockObj)
            {
                if (CancelRequest == true)
                {
                    throw new OperationCanceledException();
                }
            }
        }

        /// <summary>
        /// Shared error path for StartPrint. It converts the exception to a core exception, reports
        /// it as the final status, stops polling without a cancel status, then force-aborts the kit
        /// service.
        /// </summary>
        private void ErrroOccer(Exception e, string detail)
        {
            ElravoCoreException re = ElravoCoreException.ConvertToElravoCoreException(e, functionCode, majorCode);
            // Reporting first clears the callback object's notice flag, so the StopPolling call
            // after it cannot post a second status.
            if (adkPrintResultCallback != null) adkPrintResultCallback.CallbackError(re.elravoCoreErrorCode, detail, re);
            // false skips CallbackCancel; the thread is still aborted if it is alive.
            if (adkPrintResultCallback != null) adkPrintResultCallback.StopPolling(false);
            if (printService != null) AbortADK(force: true);
        }


        #endregion UCDPrintJob

        #region NorviRex AppDevKit Wrapper
        /// <summary>
        /// Each kit call goes through a protected virtual method, so a derived class can replace
        /// it. The default implementation builds the service from the devinfo field and the given
        /// capabilities.
        /// </summary>
        protected virtual PrintService CreateServiceADK(DeviceInfo deviceInfo, PrintCapabilities capabilities = null)
        {
            return PrintService.CreateService(devinfo, capabilities);
        }

        /// <summary>
        /// Returns the kit result and fills capabilities through the out parameter; printService
        /// must already exist.
        /// </summary>
        protected virtual PrintServiceResult GetPrintCapabilitiesADK(out PrintCapabilities capabilities)
        {
            return printService.GetPrintCapabilities(out capabilities);

        }

        /// <summary>
        /// Returns the kit's task; previews and the final state arrive through the callback object.
        /// </summary>
        protected virtual Task StartCreatePrintPreviewADK(PrintJob printJob, int previewWidthMax, int previewHeightMax, PrintPreviewCallback callback)
        {
            return printService.StartCreatePrintPreview(printJob, previewWidthMax, previewHeightMax, callback);
        }

        /// <summary>
        /// Returns the kit's task; progress and the outcome arrive on the callback object's
        /// PrintResultCallback.
        /// </summary>
        protected virtual Task StartPrintADK(PrintJob printJob, PrintResultCallback callback)
        {
            return printService.StartPrint(printJob, callback);
        }

        /// <summary>
        /// force is passed through to the kit unchanged.
        /// </summary>
        protected virtual void AbortADK(bool force = false)
        {
            printService.Abort(force: force);
        }
        #endregion

        #region PrintArea
        /// <summary>
        /// 印刷可能領域列挙処理
        /// </summary>
        /// <returns>印刷可能領域列挙処理Paramクラスのクラスインスタンス</returns>
        /// <param name="ticket">印刷可能領域取得引数</param>
        public ElravoPrintServiceResult GetPrintArea(PrintTicket ticket, out PrintArea printArea)
        {
            // Converts the ticket, asks the kit for imaging info and converts that into a
            // printable area. A null or failed result throws, and printArea stays null on those
            // paths. This method calls printService directly rather than through a virtual
            // wrapper.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "", LogOutput.TypeMethodTrace).Wait();

            ElravoPrintTicketToADKPrintTicket ticketConvert = new ElravoPrintTicketToADKPrintTicket(ticket);

            //ADK印刷取得印刷可能領域取得処理
            ImagingInfo ImagingInfo;
            PrintServiceResult result = printService.GetImagingInfo(ticketConvert.GetPrintTicket(), out ImagingInfo);
            printArea = null;

            if (result != null)
            {
                // ADK印刷<印刷能力取得>処理
                if (result.State != PrintState.Success)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result)).Wait();

                    // Failed states map through printErrorDic; a state missing there gives code 0.
                    throw new ElravoCoreException(result.Detail, ConvertFromADKPrintErrorCodeToElravoErrorCode(result.State));
                }
            }
            else
            {
                // 失敗時
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result)).Wait();

                throw new ElravoCoreException(ElravoCoreErrorCode.ADKPrintError);
            }

            // Conversion runs only after a Success state.
            ADKPrintAreaToElravoPrintArea converter = new ADKPrintAreaToElravoPrintArea(ImagingInfo);
            printArea = converter.GetPrintArea();

            //印刷サービス結果変換
            ElravoPrintServiceResult psresult = PrintServiceResultToElravoPrintServiceResult(result);

            // 成功時
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(psresult)).Wait();

            return psresult;
        }

        #endregion

        #region エラー対応
        /// <summary>
        /// Used by the synchronous capability and area queries; the async callbacks map states in
        /// their own switch statements.
        /// </summary>
        private ElravoCoreErrorCode ConvertFromADKPrintErrorCodeToElravoErrorCode(PrintState state)
        {
            // A state with no entry in printErrorDic yields the zero value of ElravoCoreErrorCode.
            ElravoCoreErrorCode code = 0;
            if (printErrorDic.ContainsKey(state))
            {
                code = printErrorDic[state];
            }
            return code;
        }

        #endregion

        /// <summary>
        /// Pairs a kit result with a converted preview image.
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
        /// Receives kit preview callbacks and passes them on to the caller. A semaphore serializes
        /// progress and status delivery. After the first status marked as last, callbackFlg turns
        /// false and every later progress or status is dropped. The event mre is set at that
        /// moment, which releases StatusCallbackWait in StartCreatePrintPreview.
        /// </summary>
        private class PrintPreviewCallbackImpl : PrintPreviewCallback, IDisposable
        {
            private Action<ADKPrintStatus> statusCallback;
            private Action<ADKPrintPreviewProgress> progressCallback;
            private int totalPreviewImage;
            private ADKPrintPreviewResult adkPrintPreviewResult;
            /// <summary>
            /// True until the last status has been delivered.
            /// </summary>
            private bool callbackFlg = true;
            /// <summary>
            /// Count 1, used as a mutex around callback delivery and updates of the shared result.
            /// </summary>
            private SemaphoreSlim sem = new SemaphoreSlim(1);
            /// <summary>
            /// Set once, by the last status; StatusCallbackWait blocks on it.
            /// </summary>
            private ManualResetEventSlim mre = new ManualResetEventSlim(initialState: false);
            /// <summary>
            /// Given to the result object as its first status; CallStatusCallback later overwrites
            /// its fields.
            /// </summary>
            private ADKPrintStatus adkPrintStatus = new ADKPrintStatus(BaseFuncState.InProgress);
            /// <summary>
            /// Shared with the result object, so previews added here are visible in the result
            /// returned to the caller.
            /// </summary>
            private List<ElravoPrintPreviewImage> imageList = new List<ElravoPrintPreviewImage>();

            public PrintPreviewCallbackImpl(Action<ADKPrintStatus> statusCallback, Action<ADKPrintPreviewProgress> progressCallback, int totalPreviewImage, out ADKPrintPreviewResult adkPrintPreviewResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                this.totalPreviewImage = totalPreviewImage;
                this.adkPrintPreviewResult = new ADKPrintPreviewResult(adkPrintStatus, imageList, BaseFuncState.InProgress);
                adkPrintPreviewResult = this.adkPrintPreviewResult;
                // The event already starts unset, and Reset leaves it so.
                this.mre.Reset();
            }

            /// <summary>
            /// The kit's page total replaces the count worked out from the layouts, and later
            /// progress reports use it.
            /// </summary>
            public void PrintTotalPagesCallback(PrintServiceResult result, int pageCount)
            {
                totalPreviewImage = pageCount;
            }

            /// <summary>
            /// Routes a kit state. Image-converted sends one preview as progress. Success sends the
            /// optional last preview, then a final Complete status. Page-sent and processing states
            /// are ignored. Every other state becomes a final Error status with a matching code,
            /// and unknown states use ADKPrintError.
            /// </summary>
            public void PrintPreviewCallback(PrintServiceResult result, PrintPreviewImage preview)
            {
                ADKPrintStatus adkPrintStatus = null;
                // Error is the starting value; only the Success branch changes it.
                BaseFuncState state = BaseFuncState.Error;
                switch (result.State)
                {
                    case PrintState.InProcessingImageConverted:
                        // Intermediate previews never end the run, so the method returns without a
                        // status.
                        this.CallProgressCallback(preview);
                        return;
                    case PrintState.Success:
                        // The final callback may carry no image.
                        if (preview != null) this.CallProgressCallback(preview);
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Complete, new ElravoErrorInfo(ElravoCoreErrorCode.NoError, result.Detail));
                        state = BaseFuncState.Complete;
                        break;
                    case PrintState.ErrorConnectionFailure:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(ElravoCoreErrorCode.ADKPrintError, result.Detail));
                        break;
                    case PrintState.ErrorImageProcessingFailed:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(ElravoCoreErrorCode.ADKPrintArguNullError, result.Detail));
                        break;
                    case PrintState.NOT_STARTED:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(ElravoCoreErrorCode.ADKPrintPreparationFailed, result.Detail));
                        break;
                    case PrintState.ErrorOthers:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(ElravoCoreErrorCode.ADKPrintStartError, result.Detail));
                        break;
                    case PrintState.UNSUPPORTED:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(ElravoCoreErrorCode.ADKNotSupportedOperation, result.Detail));
                        break;
                    case PrintState.CANCELED_BY_OPERATOR:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(ElravoCoreErrorCode.ADKPrintCanceledByUser, result.Detail));
                        break;
                    case PrintState.Timeout:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(ElravoCoreErrorCode.ADKPrintTimeoutError, result.Detail));
                        break;
                    case PrintState.Internal:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(ElravoCoreErrorCode.ADKPrintInternalError, result.Detail));
                        break;
                    case PrintState.ErrorPrinterBusy:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(ElravoCoreErrorCode.ADKPrintServiceBusy, result.Detail));
                        break;
                    case PrintState.ServicePending:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(ElravoCoreErrorCode.ADKPrintServicePending, result.Detail));
                        break;
                    case PrintState.InProcessingPageSent:
                    case PrintState.InProcessing:
                        return;
                    default:
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(ElravoCoreErrorCode.ADKPrintError, result.Detail));
                        break;
                }

                // Every branch that reaches here sends the last status, which releases the waiting
                // StartCreatePrintPreview.
                this.CallStatusCallback(adkPrintStatus, state, lastCallback: true, detail: result.Detail);
            }

            /// <summary>
            /// Converts and records the preview, then reports it with the current total. It does
            /// nothing once the last status has gone out.
            /// </summary>
            private void CallProgressCallback(PrintPreviewImage preview)
            {
                this.sem.Wait();
                try
                {
                if (this.callbackFlg == true)
                {
                    ElravoPrintPreviewImage elravoPreview = CreateElravoPrintPreviewImage(preview);
                    // The total is the layout-based count until PrintTotalPagesCallback replaces
                    // it. Example: with totalPreviewImage 2, each preview is reported against a
                    // total of 2.
                    ADKPrintPreviewProgress progress = new ADKPrintPreviewProgress(preview.PageIndex, this.totalPreviewImage, elravoPreview);

                    // Added before the progress callback, so the caller's handler already sees the
                    // image in the result's list.
                    imageList.Add(elravoPreview);

                    this.progressCallback(progress);
                }
                }
                finally
                {
                    this.sem.Release();
                }
            }

            /// <summary>
            /// Delivers a status under the semaphore. The result's status first receives the
            /// detail, error info and state that the given status had on entry; only then are state
            /// and detail on the given object overwritten. So the caller's callback sees the passed
            /// detail, while the result keeps the original. Example: the cancel path passes "Error
            /// Occurred while executing StartCreatePreview"; the caller sees that text, and the
            /// result keeps the status's own detail.
            /// </summary>
            public void CallStatusCallback(ADKPrintStatus adkPrintStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                this.sem.Wait();
                try
                {
                if (this.callbackFlg == true)
                {
                    this.adkPrintPreviewResult.ADKFuncStatus.Detail = adkPrintStatus.Detail;
                    this.adkPrintPreviewResult.ADKFuncStatus.ElravoErrorInfo = adkPrintStatus.ElravoErrorInfo;
                    this.adkPrintPreviewResult.ADKFuncStatus.State = adkPrintStatus.State;

                    adkPrintStatus.State = state;
                    adkPrintStatus.Detail = detail;

                    this.statusCallback(adkPrintStatus);

                    // Only a last status stops further delivery, records the final state on the
                    // result and wakes StatusCallbackWait; a status that is not last leaves the
                    // run open.
                    if (lastCallback == true)
                    {
                        this.callbackFlg = false;
                        this.adkPrintPreviewResult.State = state;
                        mre.Set();
                    }

                }
                }
                finally
                {
                    this.sem.Release();
                }
            }


            /// <summary>
            /// Copies the paths and sizes from the kit preview. Unlisted rotations become Degree90,
            /// and an unlisted file type leaves PreviewFileType at its default.
            /// </summary>
            private ElravoPrintPreviewImage CreateElravoPrintPreviewImage(PrintPreviewImage preview)
            {
                ElravoPrintPreviewImage image = new ElravoPrintPreviewImage();
                image.PreviewImage = preview.PreviewImage.FullName;
                image.HeightPixel = preview.HeightPixel;
                image.WidthPixel = preview.WidthPixel;
                List<string> sourceFiles = new List<string>();
                foreach (FileInfo file in preview.SourceImages)
                {
                    sourceFiles.Add(file.FullName);
                }
                image.SourceImages = sourceFiles;
                switch (preview.TopSideAngle)
                {
                    case RotateDegree.Degree0: image.TopSideAngle = ElravoRotateDegree.Degree0; break;
                    case RotateDegree.Degree180: image.TopSideAngle = ElravoRotateDegree.Degree180; break;
                    case RotateDegree.Degree270: image.TopSideAngle = ElravoRotateDegree.Degree270; break;
                    case RotateDegree.Degree90: image.TopSideAngle = ElravoRotateDegree.Degree90; break;
                    default: image.TopSideAngle = ElravoRotateDegree.Degree90; break;
                }
                switch (preview.PreviewFileType)
                {
                    case FileType.BMP: image.PreviewFileType = Common.Descriptor.Element.FileType.BMP; break;
                    case FileType.JPEG: image.PreviewFileType = Common.Descriptor.Element.FileType.JPEG; break;
                    case FileType.PDF: image.PreviewFileType = Common.Descriptor.Element.FileType.PDF; break;
                    case FileType.TIFF: image.PreviewFileType = Common.Descriptor.Element.FileType.TIFF; break;
                    case FileType.PNG: image.PreviewFileType = Common.Descriptor.Element.FileType.PNG; break;
                    case FileType.GIF: image.PreviewFileType = Common.Descriptor.Element.FileType.GIF; break;
                }
                return image;
            }

            public void StatusCallbackWait()
            {
                // No timeout: returns only after a last status has been delivered.
                this.mre.Wait();
            }
            /// <summary>
            /// Frees the semaphore and the event.
            /// </summary>
            public void Dispose()
            {
                this.sem.Dispose();
                this.mre.Dispose();
            }
        }

        /// <summary>
        /// Tracks one print job. The kit reports start-up progress and the outcome through
        /// PrintResultCallback, while a thread started in the constructor watches the Windows
        /// spooler job. All reports go through the Callback methods guarded by a semaphore. The
        /// first success, cancel or error clears noticeFlag, so only that outcome reaches the
        /// caller and the shared result, and later reports are dropped. Status and progress
        /// callbacks run on the thread pool through Task.Run.
        /// </summary>
        private class ADKPrintResultCallbackImpl : PrintResultCallback, IDisposable
        {
            /// <summary>
            /// Public so StartPrint can Join it. StopPolling aborts it, and so does
            /// PrintResultCallback on kit errors.
            /// </summary>
            public Thread pollingThread;
            private Action<ADKPrintStatus> statusCallback;
            private Action<ADKPrintProgress> progressCallback;
            private DeviceInfo devinfo;
            /// <summary>
            /// The same object StartPrint returns; it starts as Complete and the first final report
            /// overwrites it.
            /// </summary>
            private ADKPrintResult adkPrintResult;
            /// <summary>
            /// Filled by the kit's total-pages callback and 0 until then; the polling thread
            /// compares printed pages against it.
            /// </summary>
            private int totalPageCount;
            /// <summary>
            /// Last queue position reported, so a position goes out only when it changes.
            /// </summary>
            private int lastPositionInPrintQueue;
            private string jobName;
            /// <summary>
            /// Set when the kit reports Success. The polling thread reads it while no spooler job
            /// has appeared yet and clears it when it ends.
            /// </summary>
            private bool adkSuccessFlag;
            /// <summary>
            /// Set once the 0% progress has gone out; after that CallbackProgress drops any further
            /// zero-page reports.
            /// </summary>
            private bool firstCallbackCalledFlag;
            private SemaphoreSlim sem = new SemaphoreSlim(1);
            /// <summary>
            /// True until the first final report; guarded by sem.
            /// </summary>
            private bool noticeFlag = true;
            /// <summary>
            /// Last spooler status recorded by EvenUpdateCheckAndSet, starting at the enum's zero
            /// value.
            /// </summary>
            private PrintJobStatus lastStatus;

            public ADKPrintResultCallbackImpl(Action<ADKPrintStatus> statusCallback, Action<ADKPrintProgress> progressCallback, string jobName, DeviceInfo devinfo, out ADKPrintResult adkPrintResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                this.jobName = jobName;
                this.devinfo = devinfo;
                // Starts as Complete, so if no final report is ever made the caller receives
                // Complete.
                this.adkPrintResult = new ADKPrintResult(new ADKPrintStatus(BaseFuncState.Complete), BaseFuncState.Complete);
                adkPrintResult = this.adkPrintResult;
                // Polling runs on its own thread, so StartPrint can Join it and StopPolling can
                // abort it.
                pollingThread = new Thread(new ThreadStart(()=>
                {
                    try
                    {
                        PrintSystemJobInfo printJob = null;
                        bool isRunning = true;

                        // Phase one: every 100 ms, look for a spooler job named after jobName. If
                        // the kit reports Success before any job appears, the job counts as
                        // already printed: 0% and 100% progress go out, then success, and spooler
                        // polling is skipped. This loop has no time limit.
                        while (true)
                        {
                            if (printJob == null)
                            {
                                PrintSystemJobInfo job = ADKPrint.GetJob(this.jobName);
                                if (job != null)
                                {
                                    printJob = job;
                                    break;
                                }

                                if (this.adkSuccessFlag)
                                {
                                    // Sent while firstCallbackCalledFlag is still false, so this
                                    // zero-page report is not dropped.
                                    this.CallbackProgress(ADKPrintJobState.Printing, 0, this.totalPageCount);

                                    firstCallbackCalledFlag = true;

                                    ADKPrintProgress printProgressNext = new ADKPrintProgress(ADKPrintJobState.Printing, this.totalPageCount, this.totalPageCount);
                                    // Called directly rather than through CallbackProgress, so
                                    // this 100% report goes out on this thread and is not gated by
                                    // noticeFlag.
                                    this.progressCallback(printProgressNext);

                                    CallbackSuccess();

                                    isRunning = false;
                                    break;
                                }
                                Thread.Sleep(100);
                            }
                        }

                        // Phase two runs only when a spooler job was found.
                        if (isRunning)
                        {
                            // The connection is checked once before polling. A lost printer ends
                            // the run with a communication error and the spooler job is cancelled.
                            if (!CheckConnection(devinfo, printJob))
                            {
                                CallbackError(ElravoCoreErrorCode.ADKPrintCommunicationError);
                                printJob.Cancel();
                                isRunning = false;

                            }
                            // -1 differs from any page count, so the first printed-page reading is
                            // always reported.
                            int oldPageNum = -1;
                            using (PrintQueue printQueue = printJob.HostingPrintQueue)
                            {
                                // Phase three: every 200 ms, refresh the job and its queue, then
                                // check for errors, completion and status changes, in that order.
                                while (isRunning)
                                {
                                    printJob.Refresh();
                                    printQueue.Refresh();

                                    // A job error or offline queue triggers a connection check the
                                    // first time the recorded status becomes Error, and on every
                                    // pass while the queue stays offline. If the printer cannot be
                                    // reached, the job is cancelled and the loop ends.
                                    if (printJob.IsInError || printQueue.IsOffline)
                                    {
                                        printQueue.Refresh();
                                        if (EvenUpdateCheckAndSet(PrintJobStatus.Error) || printQueue.IsOffline)
                                        {
                                            if (!CheckConnection(devinfo, printJob))
                                            {
                                                CallbackError(ElravoCoreErrorCode.ADKPrintCommunicationError);
                                                printJob.Cancel();
                                                isRunning = false;
                                                continue;
                                            }
                                        }
                                    }

                                    if (!firstCallbackCalledFlag)
                                    {
                                        // 0%と100%はADK Windows Pollingの本関数、Done時のコールバックで使用される。(HTTPの方もfirstCallbackCalledFlagを参照)
                                        // (見合わせ)ここにおいて進捗は自動印刷判定機能を利用する場合、少し早い表示となる場合がある。
                                        CallbackProgress(ADKPrintJobState.Printing, 0, this.totalPageCount);
                                        // Page tracking starts at 0, so the Printing branch
                                        // reports only once a page has been printed.
                                        oldPageNum = 0;
                                        firstCallbackCalledFlag = true;
                                    }

                                    // The job counts as finished when it is completed, deleted or
                                    // being deleted, or when its printed-page count equals the
                                    // total.
                                    if (printJob.IsCompleted || printJob.IsDeleted || printJob.IsDeleting || printJob.NumberOfPagesPrinted == this.totalPageCount)
                                    {
                                        // A finished job counts as success when at most one page
                                        // is missing, when the spooler reports no pages at all, or
                                        // when no printed pages were recorded; otherwise it counts
                                        // as a cancel. Example: with totalPageCount 10, a job
                                        // deleted after 9 pages gives success, after 4 pages gives
                                        // ADKPrintJobCanceled, and after 0 pages gives success.
                                        if (printJob.NumberOfPagesPrinted >= this.totalPageCount || printJob.NumberOfPagesPrinted == this.totalPageCount - 1 || printJob.NumberOfPages == 0 || printJob.NumberOfPagesPrinted == 0)
                                        {
                                            // Sends 100% only if the Printing branch has not
                                            // already sent it.
                                            if (oldPageNum != this.totalPageCount)
                                            {
                                                CallbackProgress(ADKPrintJobState.Printing, this.totalPageCount, this.totalPageCount);
                                                oldPageNum = this.totalPageCount;
                                            }
                                            CallbackSuccess();
                                        }
                                        else
                                        {
                                            CallbackCancel(ElravoCoreErrorCode.ADKPrintJobCanceled);
                                        }
                                        isRunning = false;
                                        break;

                                    }
                                    // Matches exact status values, so any combination of flags
                                    // other than Retained with Printing passes through with no
                                    // action.
                                    switch (printJob.JobStatus)
                                    {
                                        case PrintJobStatus.Printing:
                                        case PrintJobStatus.Retained | PrintJobStatus.Printing:
                                            EvenUpdateCheckAndSet(PrintJobStatus.Printing);
                                            // Progress goes out only when the printed-page count
                                            // changes.
                                            if (oldPageNum != printJob.NumberOfPagesPrinted)
                                            {
                                                CallbackProgress(ADKPrintJobState.Printing, printJob.NumberOfPagesPrinted, this.totalPageCount);
                                                oldPageNum = printJob.NumberOfPagesPrinted;
                                            }
                                            break;
                                        case PrintJobStatus.UserIntervention:
                                            // The paused report goes out once each time the status
                                            // changes into UserIntervention.
                                            if (EvenUpdateCheckAndSet(PrintJobStatus.UserIntervention))
                                            {
                                                CallbackProgress(ADKPrintJobState.PausedByUser, printJob.NumberOfPagesPrinted, this.totalPageCount);
                                            }
                                            break;
                                        case PrintJobStatus.Spooling:
                                        case PrintJobStatus.Blocked:
                                            EvenUpdateCheckAndSet(PrintJobStatus.Spooling);
                                            // Position 1 means the job is next, so nothing is
                                            // reported; position 3 reports 2 jobs ahead.
                                            if (lastPositionInPrintQueue != printJob.PositionInPrintQueue && printJob.PositionInPrintQueue > 1)
                                            {
                                                CallbackProgress(printJob.PositionInPrintQueue - 1);
                                                lastPositionInPrintQueue = printJob.PositionInPrintQueue;
                                            }
                                            break;
                                        case PrintJobStatus.PaperOut:
                                        case PrintJobStatus.Retained:
                                        case PrintJobStatus.Restarted:
                                            // Records None, so a later Error or UserIntervention
                                            // counts as a new change.
                                            EvenUpdateCheckAndSet(PrintJobStatus.None);
                                            break;
                                        case PrintJobStatus.Offline:
                                        case PrintJobStatus.Error:
                                            // A spooler error or offline state ends polling with
                                            // ADKPrintError; continue re-tests the loop condition,
                                            // which is now false.
                                            CallbackError(ElravoCoreErrorCode.ADKPrintError);
                                            isRunning = false;
                                            continue;
                                        case PrintJobStatus.None:
                                        case PrintJobStatus.Paused:
                                            break;
                                    }
                                    Thread.Sleep(200);
                                }
                            }
                        }
                        // Cleared once polling ends.
                        this.adkSuccessFlag = false;
                    }
                    catch (Exception e)
                    {
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(e)).Wait();
                        // Any exception during polling, including errors from spooler calls,
                        // becomes an error report with the job-status minor code; it is dropped if
                        // a final report has already gone out.
                        this.CallbackError(ElravoCoreErrorCode.ADKPrintError, null, ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.ADKPrint, MinorCode.ADKPrintGetJobStatus));
                    }
                }));
                pollingThread.Start();

            }

            /// <summary>
            /// With cancelFlg true, a cancel status goes out first, and it is dropped if an outcome
            /// was already reported; with false, notices are just switched off. Either way the
            /// polling thread is aborted if it is still alive, which ends the Join in StartPrint.
            /// </summary>
            public void StopPolling(bool cancelFlg = true)
            {
                if(cancelFlg)
                {
                    CallbackCancel();
                }
                else
                {
                    // noticeFlag is changed under the semaphore, so it cannot flip in the middle
                    // of a delivery.
                    this.sem.Wait();
                    this.noticeFlag = false;
                    this.sem.Release();
                }
                if (pollingThread != null && pollingThread.IsAlive)
                {
                    pollingThread.Abort();
                }
            }

            /// <summary>
            /// Kit outcome handler. Progress states return. Success only sets adkSuccessFlag and
            /// leaves the final report to the polling thread. InProcessing reports creation
            /// progress as a percentage. Every other state reports an error with a mapped code and
            /// aborts the polling thread, and a state not listed reports error code 0.
            /// </summary>
            public void PrintResultCallback(PrintServiceResult result, int progress)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result, progress)).Wait();

                ElravoCoreErrorCode errorCode = 0;
                switch (result.State)
                {
                    case PrintState.InProcessingImageConverted:
                    case PrintState.InProcessingPageSent:
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result)).Wait();
                        return;
                    case PrintState.Success:
                        this.adkSuccessFlag = true;
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result, this.adkSuccessFlag)).Wait();
                        return;
                    case PrintState.ErrorConnectionFailure:
                        errorCode = ElravoCoreErrorCode.ADKPrintError;

                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result)).Wait();
                        break;
                    case PrintState.InProcessing:
                        // progress is taken as out of 100; for example 40 reports 40 of 100 while
                        // the job is being created.
                        CallbackProgress(ADKPrintJobState.Creating, progress, 100);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result, progress, this.totalPageCount)).Wait();
                        return;
                    case PrintState.ErrorImageProcessingFailed:
                        errorCode = ElravoCoreErrorCode.ADKPrintArguNullError;
                        break;
                    case PrintState.NOT_STARTED:
                        errorCode = ElravoCoreErrorCode.ADKPrintPreparationFailed;
                        break;
                    case PrintState.ErrorOthers:
                        errorCode = ElravoCoreErrorCode.ADKPrintStartError;
                        break;
                    case PrintState.UNSUPPORTED:
                        errorCode = ElravoCoreErrorCode.ADKNotSupportedOperation;
                        break;
                    case PrintState.CANCELED_BY_OPERATOR:
                        errorCode = ElravoCoreErrorCode.ADKPrintCanceledByUser;
                        // A kit cancel also removes the spooler job: up to 20 attempts one second
                        // apart, about 20 seconds in all, stopping at the first attempt that finds
                        // the job.
                        Task.Run(() =>
                        {
                            // The name is copied before the loop, so every attempt uses this job's
                            // name.
                            string name = jobName != null ? string.Copy(jobName) : jobName;
                            for (int i = 0; i < 20; i++)
                            {
                                bool rslt = ADKPrint.CancelJobInSpooler(name);
                                if (rslt == true) break;
                                Thread.Sleep(1000);
                            }
                        });
                        break;
                    case PrintState.Timeout:
                        errorCode = ElravoCoreErrorCode.ADKPrintTimeoutError;
                        break;
                    case PrintState.Internal:
                        errorCode = ElravoCoreErrorCode.ADKPrintInternalError;
                        break;
                    case PrintState.ErrorPrinterBusy:
                        errorCode = ElravoCoreErrorCode.ADKPrintServiceBusy;
                        break;
                    case PrintState.ServicePending:
                        errorCode = ElravoCoreErrorCode.ADKPrintServicePending;
                        break;
                }
                // Reported before the abort, so the error status is in place before the thread
                // ends and StartPrint's Join returns.
                this.CallbackError(errorCode, result.Detail);
                pollingThread.Abort();

                // デバッグ用ログ
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result)).Wait();

            }

            /// <summary>
            /// Explicit interface implementation; it stores the total that the polling thread
            /// compares printed pages against.
            /// </summary>
            void PrintResultCallback.PrintTotalPagesCallback(PrintServiceResult result, int pageCount)
            {
                this.totalPageCount = pageCount;
            }
            /// <summary>
            /// Page indexes from the kit are not used.
            /// </summary>
            public void PrintPageIndexCallback(PrintServiceResult result, int pageIndex)
            {
            }

            /// <summary>
            /// Returns true and records the status only when it differs from the last one recorded;
            /// a repeated status returns false.
            /// </summary>
            private bool EvenUpdateCheckAndSet(PrintJobStatus printJobStatus)
            {
                if (this.lastStatus == printJobStatus)
                {
                    return false;
                }
                this.lastStatus = printJobStatus;
                return true;
            }

            /// <summary>
            /// Same comparison as EvenUpdateCheckAndSet, without recording the status.
            /// </summary>
            private bool EvenUpdateCheck(PrintJobStatus printJobStatus)
            {
                if (this.lastStatus == printJobStatus)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Posts InProgress and stores it in the result, but leaves noticeFlag set, so later
            /// reports still go out.
            /// </summary>
            public void CallbackInProgress()
            {
                this.sem.Wait();

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "", LogOutput.TypeMethodTrace).Wait();

                ADKPrintStatus adkStatus = null;

                if (this.noticeFlag == true)
                {
                    adkStatus = new ADKPrintStatus(BaseFuncState.InProgress, new ElravoErrorInfo(ElravoCoreErrorCode.NoError));

                    // Posted to the thread pool, so the caller's handler does not run while the
                    // semaphore is held.
                    Task.Run(() =>
                    {
                        this.statusCallback(adkStatus);
                    });

                    this.adkPrintResult.ADKFuncStatus = adkStatus;
                }

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(adkStatus)).Wait();

                this.sem.Release();
            }

            /// <summary>
            /// The first final report wins: this one records Complete and clears noticeFlag.
            /// </summary>
            private void CallbackSuccess()
            {
                this.sem.Wait();
                if (this.noticeFlag == true)
                {
                    ADKPrintStatus adkPrintStatus = new ADKPrintStatus(BaseFuncState.Complete, new ElravoErrorInfo(ElravoCoreErrorCode.NoError));

                    Task.Run(() =>
                    {
                        this.statusCallback(adkPrintStatus);
                    });

                    adkPrintResult.ADKFuncStatus = adkPrintStatus;
                    adkPrintResult.State = BaseFuncState.Complete;

                    this.noticeFlag = false;
                }
                this.sem.Release();
            }
            /// <summary>
            /// The default code ADKPrintCanceledByUser serves Abort; the polling thread passes
            /// ADKPrintJobCanceled when a job ends short of its pages.
            /// </summary>
            private void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.ADKPrintCanceledByUser)
            {
                this.sem.Wait();
                if (this.noticeFlag == true)
                {
                    //ADKPrintStatusはRodemを経由しない為RodemErrorInfoを生成する
                    ADKPrintStatus adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode));

                    Task.Run(() =>
                    {
                        this.statusCallback(adkPrintStatus);
                    });

                    adkPrintResult.ADKFuncStatus = adkPrintStatus;
                    adkPrintResult.State = BaseFuncState.Error;

                    this.noticeFlag = false;
                }
                this.sem.Release();
            }
            /// <summary>
            /// Builds the error info from re when one is given, and otherwise from errorCode and
            /// detail, then records Error as the final state. It is public so that the outer error
            /// path in ADKPrint can report through it.
            /// </summary>
            public void CallbackError(ElravoCoreErrorCode errorCode, string detail = null, ElravoCoreException re = null)
            {
                this.sem.Wait();

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(errorCode, detail, re)).Wait();

                if (this.noticeFlag == true)
                {

                    ADKPrintStatus adkPrintStatus = null;
                    if (re != null)
                    {
                        ElravoErrorInfo elravoError = new ElravoErrorInfo(re, detail);
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, elravoError, detail);
                    }
                    else
                    {
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode, detail));
                    }

                    Task.Run(() =>
                    {
                        this.statusCallback(adkPrintStatus);
                    });

                    adkPrintResult.ADKFuncStatus = adkPrintStatus;
                    adkPrintResult.State = BaseFuncState.Error;

                    this.noticeFlag = false;
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(adkPrintResult)).Wait();

                this.sem.Release();
            }

            private void CallbackProgress(ADKPrintJobState state, int current, int total)
            {
                // Zero-page reports after the first are dropped before the semaphore is taken, so
                // repeated 0% notices never reach the caller.
                if (firstCallbackCalledFlag && current == 0)
                {
                    return;
                }
                this.sem.Wait();
                if (this.noticeFlag == true)
                {
                    ADKPrintProgress printProgress = new ADKPrintProgress(state, current, total);
                    Task.Run(() =>
                    {
                        this.progressCallback(printProgress);
                    });
                }
                this.sem.Release();
            }

            /// <summary>
            /// Queue-position report; spooledJobNum is the number of jobs ahead.
            /// </summary>
            private void CallbackProgress(int spooledJobNum)
            {
                this.sem.Wait();
                if (this.noticeFlag == true)
                {
                    ADKPrintProgress printProgress = new ADKPrintProgress(spooledJobNum);
                    Task.Run(() =>
                    {
                        this.progressCallback(printProgress);
                    });
                }
                this.sem.Release();
            }

            /// <summary>
            /// For Ethernet printers, the check fails when the job or its queue is offline after a
            /// refresh. For other interfaces, it fails when the job is offline or the WMI check for
            /// the queue reports the printer offline.
            /// </summary>
            private static bool CheckConnection(DeviceInfo devinfo, PrintSystemJobInfo job)
            {
                if (devinfo.ConnectionInfo.Interface == ConnectionType.Ethernet)
                {
                    job.HostingPrintQueue.Refresh();
                    if (job.IsOffline || job.HostingPrintQueue.IsOffline)
                    {
                        return false;
                    }
                }
                else
                {
                    if (job.IsOffline)
                    {
                        return false;
                    }
                    else if (!CheckUsbDevice(job.HostingPrintQueue.FullName))
                    {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Finds the Win32_Printer entry whose DeviceID equals deviceName and returns false
            /// only when its WorkOffline property is true. A missing printer or any exception
            /// returns true, so a failed lookup never stops the print.
            /// </summary>
            public static bool CheckUsbDevice(string deviceName)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(deviceName)).Wait();

                try
                {
                    ManagementObjectSearcher printerSearcher = new ManagementObjectSearcher("Select * From Win32_Printer");
                    foreach (ManagementObject printer in printerSearcher.Get())
                    {
                        // The name passed in is the hosting queue's full name, compared with
                        // Equals against each printer's DeviceID.
                        if (printer.Properties["DeviceID"].Value.Equals(deviceName))
                        {
                            if (((bool)printer.Properties["WorkOffline"].Value))
                            {
                                LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(false)).Wait();

                                return false;
                            }
                            else
                            {
                                LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(true)).Wait();

                                return true;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "Exception Occurred", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(e)).Wait();

                    return true;
                }

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(true)).Wait();

                return true;
            }

            /// <summary>
            /// Frees the semaphore.
            /// </summary>
            public void Dispose()
            {
                this.sem.Dispose();
            }
        }
    }
}
