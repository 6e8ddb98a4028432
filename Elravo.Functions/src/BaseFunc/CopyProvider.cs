/*
 * Drives copy jobs on one device through an injected ADK copy object and turns the device's events
 * into error codes kept in the inherited last-error state. The constructor resolves the ADK object
 * and initialises it with an address taken from the connection info: the IP address for network
 * devices, or the authority of the HTTP-to-USB bridge URL for USB devices. Copy checks the USB
 * bridge when needed, then runs the job with local callbacks. Those callbacks translate each
 * event, record the error, delete the session once the job ends (unless the device reports busy),
 * and then forward the event to the caller. The result is chosen from whatever error is recorded
 * when the ADK call returns. The other public methods reset the last error to Success, delegate to
 * the ADK, and record InternalProgramError if anything throws.
 */
using Elravo.Common.Base;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;
using Elravo.Libraries.Common.Util;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elravo.Functions.BaseFunc
{
    /// <summary>
    /// Each instance is bound to the device whose capability was passed to the constructor, and
    /// every public call reports its outcome through the inherited last-error state.
    /// </summary>
    public class CopyProvider : ErrorBase
    {
        /// <summary>
        /// Resolved once in the constructor, so every copy, cancel, continue and session call on
        /// this instance goes to the same ADK object.
        /// </summary>
        private IADKCopy adkCopy;
        /// <summary>
        /// Kept so that Copy can check the connection type again before each job.
        /// </summary>
        private DeviceInfoCapability deviceInfoCapability;

        protected override FunctionCode FunctionCode
        {
            get { return FunctionCode.Copy; }
        }

        public CopyProvider(DeviceInfoCapability deviceInfoCapability) : base()
        {
            // The ADK object must exist before InitADKCopy below, which is given the resolved
            // address and a flag telling whether the device is on the network.
            adkCopy = RDI.Resolve<IADKCopy>();

            this.deviceInfoCapability = deviceInfoCapability;
            // The flag is true only for IPV4_NETWORK; a null capability or connection info gives
            // an empty address and false.
            adkCopy.InitADKCopy(GetAddress(deviceInfoCapability), deviceInfoCapability?.ConnectionInfo?.Interface == Common.Descriptor.Element.ConnectionType.IPV4_NETWORK);
        }

        private string GetAddress(DeviceInfoCapability deviceInfoCapability)
        {
            // The constructor cannot await, so the log write is blocked on with Wait.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Inside, "CopyProvider.GetAddress Start", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(deviceInfoCapability)).Wait();
            // With no interface known there is nothing to resolve, so the address is empty.
            if (deviceInfoCapability?.ConnectionInfo?.Interface == null)
            {
                return "";
            }

            switch (deviceInfoCapability.ConnectionInfo.Interface)
            {
                case Common.Descriptor.Element.ConnectionType.IPV4_NETWORK:
                    return deviceInfoCapability.ConnectionInfo.IpAddress;
                case Common.Descriptor.Element.ConnectionType.USB:
                    // For USB the device is reached through a local bridge, and the bridge's URL
                    // supplies the address.
                    IHttpToUsbBridgeService httpToUsbBridgeService = RDI.Resolve<IHttpToUsbBridgeService>();
                    (ElravoCoreErrorCode res, string url) = httpToUsbBridgeService.GetUrl(deviceInfoCapability.ConnectionInfo.VendorId.ToString("x4"), deviceInfoCapability.ConnectionInfo.ProductId.ToString("x4"));
                    if (res == ElravoCoreErrorCode.LibrarySuccess)
                    {
                        // Only the authority is kept, meaning the host plus any non-default port,
                        // with no scheme or path.
                        return new Uri(url).Authority;
                    }
                    // Copy, GetCopyCapability and the other public calls reset the last error when
                    // they start, so this error stays visible only until the next call.
                    SetLastErrorInfo(res);
                    return string.Empty;
            }
            // Any other interface type yields an empty address.
            return string.Empty;
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="param"></param>
        /// <param name="statusCallback"></param>
        /// <param name="exceptionCallback"></param>
        /// <returns>CopyResult</returns>
        public async Task<CopyResult> Copy(CopyProviderParam param, Action<SerioEvent> statusCallback, Action<SerioEventException> exceptionCallback)
        {
            // The error is reset first, so the result reflects only the events of this job.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Inside, "CopyProvider.Copy Start", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(param)).ConfigureAwait(false);
            try
            {
                SetLastErrorInfo(ElravoCoreErrorCode.Success);

                // Called by the ADK for each job event. It is async void, so each step is wrapped
                // in try/catch, because an escaping exception could not reach any caller.
                async void eventCallback(SerioEvent e)
                {
                    try
                    {
                        // Every event overwrites the last error, so a later Running or
                        // WaitOperation event, which translates to Success, replaces an earlier
                        // error code.
                        var errorCode = GetErrorInfo(e);
                        SetLastErrorInfo(new ElravoErrorInfo(errorCode));
                        // When the device reports CopyViewerIsRunning, the session is deleted
                        // straight away, before the job-done check below.
                        if (errorCode == ElravoCoreErrorCode.CopyViewerIsRunning)
                        {
                            await adkCopy.DeleteSession().ConfigureAwait(false);
                        }

                        if (e.JobDoneEvent != null &&
                            e.JobDoneEvent.SerioErrorInfo != SerioErrorInfo.SystemBusy) //ビジー以外の処理完了後はセッションを削除する
                        {
                            // The session is deleted through the ADK directly, bypassing
                            // DeleteSession so the error just recorded is not reset to Success.
                            await adkCopy.DeleteSession().ConfigureAwait(false);
                        }
                    }
                    catch (Exception exception)
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "CopyProvider EventCallback Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(exception)).ConfigureAwait(false);
                    }
                    // The caller's callback runs after the error has been recorded and any session
                    // deletion awaited, and a failure inside it is only logged.
                    try
                    {
                        statusCallback(e);
                    }
                    catch (Exception exception)
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "CopyProvider StatusCallback Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(exception)).ConfigureAwait(false);
                    }
                }
                // Called by the ADK for exception events. It records the error and then forwards
                // the event, and never lets an exception escape.
                void eventExceptionCallback(SerioEventException e)
                {
                    try
                    {
                        var errorCode = GetErrorInfo(e);
                        SetLastErrorInfo(new ElravoErrorInfo(errorCode));
                    }
                    catch (Exception exception)
                    {
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "CopyProvider ExceptionCallback Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(exception)).Wait();
                        // If recording the translated code failed, InternalProgramError is tried
                        // instead, and any second failure is ignored so the caller's callback
                        // still runs.
                        try
                        {
                            SetLastErrorInfo(new ElravoErrorInfo(ElravoCoreErrorCode.InternalProgramError));
                        }
                        catch (Exception)
                        {

                        }
                    }

                    try
                    {
                        exceptionCallback(e);
                    }
                    catch (Exception exception)
                    {
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "CopyProvider ExceptionCallback Invoke Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(exception)).Wait();
                    }
                }

                // Only USB connections are checked; if the bridge is unusable, the job is not
                // started and the error set by the check is returned.
                if (!CheckBridgeConnectionIfNeeded())
                {
                    return new CopyResult(BaseFuncState.Error, GetLastErrorInfo());
                }
                
                // While this call runs, the two local callbacks above update the last error.
                await adkCopy.Copy(param, eventCallback, eventExceptionCallback).ConfigureAwait(false);
                // The recorded code decides the outcome. For example, a job-done event with
                // COMPLETE leaves Success and gives Complete, while a user cancel leaves
                // UserOperationCanceled and gives Error.
                if (GetLastErrorInfo().ElravoCoreErrorCode != ElravoCoreErrorCode.Success)
                {
                    return new CopyResult(BaseFuncState.Error, GetLastErrorInfo());
                }
                else
                {
                    return new CopyResult(BaseFuncState.Complete, new ElravoErrorInfo(ElravoCoreErrorCode.Success));
                }
            }
            catch (OperationCanceledException e)
            {
                // Cancellation is caught before the general handler so that it is reported as
                // UserOperationCanceled rather than InternalProgramError.
                SetLastErrorInfo(ElravoCoreErrorCode.UserOperationCanceled);
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Warning, "CopyProvider.Copy Canceled", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(e)).ConfigureAwait(false);
                return new CopyResult(BaseFuncState.Error, GetLastErrorInfo());
            }
            catch (Exception e)
            {
                // Any other exception, including one from the bridge check when the connection
                // info is null, ends as InternalProgramError with an Error state.
                SetLastErrorInfo(ElravoCoreErrorCode.InternalProgramError);
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "CopyProvider.Copy Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e)).ConfigureAwait(false);
                return new CopyResult(BaseFuncState.Error, GetLastErrorInfo());
            }
        }

        /// <summary>
        /// コピー機能が対応している機能や制限を返す（非同期処理）
        /// </summary>
        public async Task<CopyCapability> GetCopyCapability()
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Inside, "CopyProvider.GetCopyCapability Start").ConfigureAwait(false);
            try
            {
                SetLastErrorInfo(new ElravoErrorInfo(ElravoCoreErrorCode.Success));

                // A null result from the ADK is treated as an error, so callers get either a
                // capability or null with InternalProgramError recorded.
                CopyCapability result = await adkCopy.GetCopyCapability().ConfigureAwait(false);
                if (result == null)
                {
                    SetLastErrorInfo(ElravoCoreErrorCode.InternalProgramError);
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.BusinessAnalysis, "CopyProvider.GetCopyCapability Error").ConfigureAwait(false);
                    return null;
                }

                return result;
            }
            catch (Exception e)
            {
                SetLastErrorInfo(ElravoCoreErrorCode.InternalProgramError);
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "CopyProvider.GetCopyCapability Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e)).ConfigureAwait(false);
                return null;
            }
        }

        /// <summary>
        /// コピーを中止する
        /// </summary>
        /// <param name="force"></param>
        /// <returns></returns>
        public bool Cancel(bool force = false)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Inside, "CopyProvider.Cancel Start").Wait();
            try
            {
                SetLastErrorInfo(new ElravoErrorInfo(ElravoCoreErrorCode.Success));

                // Blocks on the synchronous ADK cancel; true means only that the call did not
                // throw.
                adkCopy.Cancel();
                return true;
            }
            catch (Exception e)
            {
                SetLastErrorInfo(ElravoCoreErrorCode.InternalProgramError);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "CopyProvider.Cancel Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e)).Wait();
                return false;
            }
        }

        /// <summary>
        /// コピーを中止する（非同期処理）
        /// </summary>
        /// <param name="force"></param>
        /// <returns></returns>
        public async Task<bool> CancelAsync(bool force = false)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Inside, "CopyProvider.CancelAsync Start").ConfigureAwait(false);
            try
            {
                SetLastErrorInfo(new ElravoErrorInfo(ElravoCoreErrorCode.Success));

                // Same as Cancel, but awaits the ADK's asynchronous cancel.
                await adkCopy.CancelAsync().ConfigureAwait(false);
                return true;
            }
            catch (Exception e)
            {
                SetLastErrorInfo(ElravoCoreErrorCode.InternalProgramError);
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "CopyProvider.CancelAsync Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e)).ConfigureAwait(false);
                return false;
            }
        }

        /// <summary>
        /// コピーを継続する
        /// </summary>
        /// <param name="option"></param>
        /// <param name="operationId"></param>
        public void Continue(ContinueOption option, int operationId)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Inside, "CopyProvider.Continue Start").Wait();
            try
            {
                SetLastErrorInfo(new ElravoErrorInfo(ElravoCoreErrorCode.Success));

                // The option and operation ID are passed unchanged to the ADK, and a failure is
                // visible only through the last error.
                adkCopy.Continue(option, operationId);
            }
            catch (Exception e)
            {
                SetLastErrorInfo(ElravoCoreErrorCode.InternalProgramError);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "CopyProvider.Continue Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e)).Wait();
            }
        }

        /// <summary>
        /// セッションの削除依頼
        /// </summary>
        public async Task DeleteSession()
        {
            try
            {
                SetLastErrorInfo(new ElravoErrorInfo(ElravoCoreErrorCode.Success));
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Inside, "CopyProvider.DeleteSession").ConfigureAwait(false);
                // Because this method resets the last error to Success before deleting, the event
                // callback calls the ADK directly instead.
                await adkCopy.DeleteSession().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                SetLastErrorInfo(ElravoCoreErrorCode.InternalProgramError);
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "CopyProvider.DeleteSession", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(e)).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Maps the first status item value of a failed or aborted job to an error code. Several
        /// values share one code, and any value not listed becomes CopyOtherError.
        /// </summary>
        private static readonly Dictionary<int, ElravoCoreErrorCode> errorCodeDictionary = new Dictionary<int, ElravoCoreErrorCode>()
        {
            {41200, ElravoCoreErrorCode.TimeOut},
            {12201, ElravoCoreErrorCode.TimeOut},
            {41100, ElravoCoreErrorCode.TimeOut},
            {40022, ElravoCoreErrorCode.DeviceFailure},
            {70005, ElravoCoreErrorCode.CopyCanceledDuringPrint},
            {30016, ElravoCoreErrorCode.DeviceFailureJammed},
            {60003, ElravoCoreErrorCode.CopyViewerIsRunning},
            {40021, ElravoCoreErrorCode.ServiceOrAPICopyError},
            {40309, ElravoCoreErrorCode.Copy_JobRetMemoryOver},
            {40312, ElravoCoreErrorCode.Copy_JobRetMemoryOver},
            {40310, ElravoCoreErrorCode.Copy_JobRetMemoryOver},
            {40311, ElravoCoreErrorCode.Copy_JobRetMemoryOver},
            {40409, ElravoCoreErrorCode.Copy_GenericOffline},
            {40412, ElravoCoreErrorCode.Copy_GenericOffline},
            {40410, ElravoCoreErrorCode.Copy_GenericOffline},
            {40411, ElravoCoreErrorCode.Copy_GenericOffline},
            {70053, ElravoCoreErrorCode.CopyJobCanceled},
            {70062, ElravoCoreErrorCode.Copy_DeviceRetryRequired},
            {70055, ElravoCoreErrorCode.Copy_DeviceRetryRequired},
        };

        /// <summary>
        /// Serioのイベント情報からエラーコードへの変換
        /// </summary>
        private ElravoCoreErrorCode GetErrorInfo(SerioEvent serioEvent)
        {
            // A null event, a Running or WaitOperation status, or a status not handled below all
            // return Success.
            if (serioEvent != null)
            {
                if (serioEvent.JobDoneEvent != null)
                {
                    // A job-done event is Success only for COMPLETE; every other job-done result
                    // becomes an error code.
                    if (serioEvent.JobDoneEvent.SerioErrorInfo == SerioErrorInfo.COMPLETE)
                    {
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "CopyProvider.GetErrorInfo CopySuccess", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(serioEvent)).Wait();
                        return ElravoCoreErrorCode.Success;
                    }
                    else if (serioEvent.JobDoneEvent.SerioErrorInfo == SerioErrorInfo.SystemBusy)
                    {
                        // A busy result whose detail text contains "419" is mapped to the
                        // black-only-mode status; any other busy or failed result falls through to
                        // CopyOtherError.
                        if (serioEvent.JobDoneEvent.ErrorDetail?.Contains("419") == true)
                        {
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.BusinessAnalysis, "CopyProvider.GetErrorInfo BlackOnlyMode", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(serioEvent)).Wait();
                            return ElravoCoreErrorCode.Copy_MachineStatus_withBlackOnlyMode;
                        }
                    }
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.BusinessAnalysis, "CopyProvider.GetErrorInfo CopyOtherError", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(serioEvent)).Wait();
                    return ElravoCoreErrorCode.CopyOtherError;
                }
                else if (serioEvent.JobStatusChangedEvent != null)
                {
                    switch (serioEvent.JobStatusChangedEvent.JobStatus)
                    {
                        case JobStatus.Running:
                            //処理中は変換処理なし
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "CopyProvider.GetErrorInfo Running", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(serioEvent)).Wait();
                            break;
                        case JobStatus.WaitOperation:
                            //処理中は変換処理なし
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "CopyProvider.GetErrorInfo WaitOperation", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(serioEvent)).Wait();
                            break;
                        // Abort and error statuses are resolved through the status value table.
                        case JobStatus.AbortBySystem:
                        case JobStatus.Error:
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.BusinessAnalysis, "CopyProvider.GetErrorInfo AbortBySystem or Error", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(serioEvent)).Wait();
                            return GetErrorCode(GetUStatus(serioEvent.JobStatusChangedEvent));
                        // A user cancel gives the same code that Copy records for an
                        // OperationCanceledException.
                        case JobStatus.CanceledByUser:
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "CopyProvider.GetErrorInfo CanceledByUser", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(serioEvent)).Wait();
                            return ElravoCoreErrorCode.UserOperationCanceled;
                    }
                }
            }
            return ElravoCoreErrorCode.Success;
        }

        /// <summary>
        /// Reads the first status item value. Any exception, such as a null status or an empty
        /// list, gives -1, which is not in the table and so becomes CopyOtherError.
        /// </summary>
        private int GetUStatus(JobStatusChangedEvent jobStatusChangedEvent)
        {
            try
            {
                return jobStatusChangedEvent.Status.StsItemList[0].Value;
            }
            catch
            {
                return -1;
            }
        }

        private ElravoCoreErrorCode GetErrorCode(int ustatusCode)
        {
            // For example, 40310 finds Copy_JobRetMemoryOver, while -1 is not found and falls back
            // to CopyOtherError.
            if (!errorCodeDictionary.TryGetValue(ustatusCode, out var findValue))
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.BusinessAnalysis, "CopyProvider.GetErrorCode CopyOtherError", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(ElravoCoreErrorCode.CopyOtherError)).Wait();
                findValue = ElravoCoreErrorCode.CopyOtherError;
            }

            LogOutput.GetInstance().WriteAsync(LogOutput.Event.BusinessAnalysis, "CopyProvider.GetErrorCode", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(findValue)).Wait();
            return findValue;
        }
        /// <summary>
        /// Translates exception events: only SessionExpiredEvent gets its own code, and every other
        /// exception becomes CopyOtherError.
        /// </summary>
        private ElravoCoreErrorCode GetErrorInfo(SerioEventException serioEventException)
        {
            if (serioEventException is SessionExpiredEvent)
            {
                return ElravoCoreErrorCode.Copy_SessionClosedByOthers;
            }
            return ElravoCoreErrorCode.CopyOtherError;
        }

        private bool CheckBridgeConnectionIfNeeded()
        {
            // Non-USB connections need no bridge and always pass; a null connection info makes
            // this line throw.
            if (deviceInfoCapability.ConnectionInfo.Interface == ConnectionType.USB)
            {
                var res = RDI.Resolve<IHttpToUsbBridgeService>().CheckConnection();
                switch (res)
                {
                    // The three codes meaning the bridge is missing or not installed are all
                    // reported as PrintingConnectionUnavailable.
                    case ElravoCoreErrorCode.CopyBridgeNotExist:
                    case ElravoCoreErrorCode.HttpToUsbBridgeNotExist:
                    case ElravoCoreErrorCode.HttpToUsbBridgeNotInstalled:
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.BusinessAnalysis, "CopyProvider.CheckBridgeConnectionIfNeeded CopyBridgeNotExist").Wait();
                        SetLastErrorInfo(ElravoCoreErrorCode.PrintingConnectionUnavailable);
                        return false;
                    case ElravoCoreErrorCode.LibrarySuccess:
                        return true;
                    // A bridge that cannot launch, and any result not listed here, is reported as
                    // CopyCannotComplete.
                    case ElravoCoreErrorCode.CopyBridgeCannotLaunch:
                    default:
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.BusinessAnalysis, "CopyProvider.CheckBridgeConnectionIfNeeded CopyBridgeCannotLaunch").Wait();
                        SetLastErrorInfo(ElravoCoreErrorCode.CopyCannotComplete);
                        return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The numeric values are set explicitly, and Continue passes the chosen member to the ADK
        /// together with the operation ID.
        /// </summary>
        public enum ContinueOption
        {
            /// <summary>
            /// 処理を継続する
            /// </summary>
            Continue = 1,
            /// <summary>
            /// 処理を終了する（正常）
            /// </summary>
            Finish = 2,
            /// <summary>
            /// 障害発生時に再開指示を出す
            /// </summary>
            ErrorRestart = 3,
            CNTSTATUS_CONTCOMPLETE = 4,
            CNTSTATUS_CONTCONT = 5,
            CNTSTATUS_CONTRESET = 6,
        }

    }
}
