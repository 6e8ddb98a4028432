/*
 * Connects the application's scan requests to the ADK scan service. SetDeviceInfo converts device
 * and capability data and creates the service wrapper, which the other members then use.
 * GetScanCapabilities and CheckDocumentExistence query that wrapper on a worker thread and turn
 * ADK results or scan states into core values. StartScan turns the scan parameters into a ticket,
 * starts the ADK scan with four callback objects, and then blocks a worker thread until
 * ScanResultCallbackImpl records a final status in the same ADKScanResult that StartScan returns.
 * Abort sets a cancel flag under a shared lock and forwards the abort to the wrapper; StartScan
 * checks that flag before it starts and clears it when its last attempt ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;

using Elravo.Common.Base;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Util;
using Elravo.ADK.Connector;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;

using ZenroTix.Shared;
using Elravo.Libraries.Common.Util;

using ScanMetadataSetting = Norvirex.AppDevKit.Scan.ScanTicket.AdvancedOption.ScanMetadataSetting;

namespace Elravo.ADK
{
    /// <summary>
    /// ADKScan - Scan class of ADK functions.
    /// </summary>
    public class ADKScan : IADKScan
    {
        /// <summary>
        /// Retryable device busy condition.
        /// </summary>
        internal static readonly ScanState RetryableScanState = ScanState.ErrorDeviceBusy;

        /// <summary>
        /// Retryable device busy code.
        /// </summary>
        internal static readonly ElravoCoreErrorCode RetryableElravoErrorCode = ElravoCoreErrorCode.ERROR_BUSY_CONNECTION_FAILURE;

        /// <summary>
        /// The interval to wait for retry [msec].
        /// </summary>
        internal static readonly int RetryWaitTime = 70;

        /// <summary>
        /// ADF state conversion dictionary.
        /// </summary>
        private static readonly Dictionary<ScanAdfState, ADKScanAdfState> adfStateConvertDictionary =
            new Dictionary<ScanAdfState, ADKScanAdfState>()
            {
                { ScanAdfState.NotSet, ADKScanAdfState.NotSet },
                { ScanAdfState.Left, ADKScanAdfState.Left },
                { ScanAdfState.NearEnd, ADKScanAdfState.NearEnd },
                { ScanAdfState.Detached, ADKScanAdfState.Detached },
                { ScanAdfState.Empty, ADKScanAdfState.Empty },
                { ScanAdfState.ErrorDocReady, ADKScanAdfState.ErrorDocReady },
                { ScanAdfState.Check, ADKScanAdfState.Check },
            };

        /// <summary>
        /// ADK error-code and ELRAVO error-code dictionary. 
        /// </summary>
        internal static Dictionary<ScanState, ElravoCoreErrorCode> scanErrorDic =
            new Dictionary<ScanState, ElravoCoreErrorCode>()
            {
                                       { ScanState.ErrorOthers, ElravoCoreErrorCode.ERROR_INTERNAL_OTHER },
                            { ScanState.ErrorOtherDetail, ElravoCoreErrorCode.ERROR_INTERNAL_OTHER_DETAIL },
                              { ScanState.ErrorDeviceBusy, ElravoCoreErrorCode.ERROR_BUSY_CONNECTION_FAILURE },
                                        { ScanState.ErrorInvalidParam, ElravoCoreErrorCode.ERROR_SCANFUNC_PARAM },
                                      { ScanState.ErrorPassword, ElravoCoreErrorCode.ERROR_PASSWORD },
                                   { ScanState.ErrorFileSystem, ElravoCoreErrorCode.ERROR_INTERNAL_FAILURE },
                                        { ScanState.ErrorAccess, ElravoCoreErrorCode.ERROR_SCAN_ACCESS_DENIED },
                               { ScanState.ErrorConnectionFailure, ElravoCoreErrorCode.ERROR_SCAN_ACCESS_DENIED },
                                     { ScanState.ErrorCancel, ElravoCoreErrorCode.ERROR_SCAN_CANCELED },
                { ScanState.ErrorFaxPhoneProcessing, ElravoCoreErrorCode.ERROR_FAXPHONE_BUSY_CONNECTION_FAILURE },
                          { ScanState.ErrorUnavailableFunction, ElravoCoreErrorCode.ERROR_SCAN_UNAVAILABLE },
                           { ScanState.ErrorLowMemory, ElravoCoreErrorCode.ERROR_DEVICE_OUT_OF_MEMORY },
                                   { ScanState.ErrorPaperJam, ElravoCoreErrorCode.ERROR_SCAN_JAM_CLEAR },
                             { ScanState.ErrorJamFromADF, ElravoCoreErrorCode.ERROR_SCAN_JAM_FROM_ADF },
                          { ScanState.ErrorJamFromIntray, ElravoCoreErrorCode.ERROR_SCAN_JAM_FROM_INTRAY },
                    { ScanState.ErrorThinOriginalMode, ElravoCoreErrorCode.ERROR_SCAN_THIN_ORIGIN_MODE },
                                 { ScanState.ErrorTNSError, ElravoCoreErrorCode.ERROR_TNS },
                                   { ScanState.ErrorSecureLock, ElravoCoreErrorCode.ERROR_SCAN_SECURE },
                               { ScanState.ErrorNoPapers, ElravoCoreErrorCode.ERROR_SCANTOFAX_PAPER },
                    { ScanState.ErrorLongOriginalExists, ElravoCoreErrorCode.ERROR_DEVICE_PARAM },
                       { ScanState.ErrorLongOriginalPath, ElravoCoreErrorCode.ERROR_SCAN_THIN_INTRAY },
                        { ScanState.ErrorJamFromLongDocs, ElravoCoreErrorCode.ERROR_SCAN_THIN_JAM_CLEAR },
                               { ScanState.ErrorJamADFOpen, ElravoCoreErrorCode.ERROR_SCAN_JAM_MECH_OPEN},
                                    { ScanState.CancelBusy, ElravoCoreErrorCode.ERROR_SCAN_CANCELED_BUSY },
                                  { ScanState.ErrorNvm, ElravoCoreErrorCode.ERROR_SCAN_NVM },
                                  { ScanState.ErrorNoUsEntry, ElravoCoreErrorCode.ERROR_SCAN_NO_US_ENTRY },
                        { ScanState.ErrorJamFromDetachedADF, ElravoCoreErrorCode.ERROR_SCAN_JAM_DETACH_ADF },
                            { ScanState.ErrorJamFromCoverOpen, ElravoCoreErrorCode.ERROR_SCAN_JAM_COVER_OPEN },
                           { ScanState.ErrorJamClearDetached, ElravoCoreErrorCode.ERROR_SCAN_JAM_CLEAR_DETACH },
                          { ScanState.ErrorJamClearCoverOpen, ElravoCoreErrorCode.ERROR_SCAN_JAM_CLEAR_COVER },
                            { ScanState.ErrorJamFromBypass, ElravoCoreErrorCode.ERROR_SCAN_JAM_FROM_BYPASS },
                               { ScanState.ErrorJamFromPass, ElravoCoreErrorCode.ERROR_SCAN_JAM_FROM_PASS },
                                  { ScanState.ErrorJamDenom, ElravoCoreErrorCode.ERROR_SCAN_JAM_DENOM },
                               { ScanState.ErrorJamHolder, ElravoCoreErrorCode.ERROR_SCAN_JAM_HOLDER },
                          { ScanState.ErrorJamSlider, ElravoCoreErrorCode.ERROR_SCAN_JAM_SLIDER },
                           { ScanState.ErrorJamSFPS, ElravoCoreErrorCode.ERROR_SCAN_JAM_SFPS },
                           { ScanState.ErrorJamDPOS, ElravoCoreErrorCode.ERROR_SCAN_JAM_DPOS },
                               { ScanState.ErrorStapleSetup , ElravoCoreErrorCode.ERROR_SCAN_JAM_STAPLE_SETUP },
                                  { ScanState.ErrorStaple3Setup , ElravoCoreErrorCode.ERROR_SCAN_JAM_STAPLE3_SETUP },
                                { ScanState.ErrorStaple4Setup , ElravoCoreErrorCode.ERROR_SCAN_JAM_STAPLE4_SETUP },
                               { ScanState.ErrorStapleAction , ElravoCoreErrorCode.ERROR_SCAN_JAM_STAPLE_ACTION },
                   { ScanState.ErrorStapleActionNormal, ElravoCoreErrorCode.ERROR_SCAN_JAM_STAPLE_ACTION_NORMAL },
                    { ScanState.ErrorStapleActionUser, ElravoCoreErrorCode.ERROR_SCAN_JAM_STAPLE_ACTION_USER },
                                { ScanState.ErrorPunch, ElravoCoreErrorCode.ERROR_SCAN_JAM_PUNCH_NORMAL },
                           { ScanState.ErrorJamStack1Empty, ElravoCoreErrorCode.ERROR_JAM_STACK1_EMPTY},
                          { ScanState.ErrorJamStack2Empty, ElravoCoreErrorCode.ERROR_JAM_STACK2_EMPTY},
                          { ScanState.ErrorJamStackFull, ElravoCoreErrorCode.ERROR_JAM_STACK_FULL},
                               { ScanState.ErrorJamStack1U, ElravoCoreErrorCode.ERROR_JAM_STACK1U},
                               { ScanState.ErrorJamStack2U, ElravoCoreErrorCode.ERROR_JAM_STACK2U},
                               { ScanState.ErrorJamStack3U, ElravoCoreErrorCode.ERROR_JAM_STACK3U},
                               { ScanState.ErrorJamStack4U, ElravoCoreErrorCode.ERROR_JAM_STACK4U},
                           { ScanState.ErrorFoldPathUnmount, ElravoCoreErrorCode.ERROR_JAM_CLEAR_FOLD},
                { ScanState.ErrorScan2BinFull, ElravoCoreErrorCode.ERROR_SCAN_JAM_FULL},
            };

        /// <summary>
        /// Guards cancelRequest and the disposal of scanResultCallbackImpl, so Abort and the end of
        /// a StartScan attempt do not interleave their updates to them.
        /// </summary>
        private object lockobj = new object();
        /// <summary>
        /// Limits the attempts per call in GetScanCapabilities and StartScan. It is 0 until
        /// SetDeviceInfo sets it to 1. With either value the first check, 1 &lt; maxRetryCount, is
        /// false, so each loop body runs once.
        /// </summary>
        private int maxRetryCount;

        /// <summary>
        /// Created by SetDeviceInfo and then reused. GetScanCapabilities, StartScan and
        /// CheckDocumentExistence call it without a null check, so SetDeviceInfo must run first;
        /// only Abort checks it for null.
        /// </summary>
        private IADKScanServiceWrapper scanServiceWrapper;
        /// <summary>
        /// Replaced at the start of each StartScan and set to null when the last attempt ends, so
        /// it is only valid while a scan is running.
        /// </summary>
        private ScanResultCallbackImpl scanResultCallbackImpl;
        private ScanPageProgressCallbackImpl scanPageProgressCallbackImpl;
        private ContinuousScanRemainingWaitTimeCallBackImpl continuousScanRemainingWaitTimeCallBackImpl;
        private ReadMetadataInfoCallbackImpl readMetadataInfoCallbackImpl;
        /// <summary>
        /// Set by Abort. StartScan reads it before each attempt and reports a cancel status instead
        /// of starting the ADK scan, then clears it under lockobj after the last attempt. If it is
        /// set while no scan runs, it stays set and cancels the next StartScan.
        /// </summary>
        private bool cancelRequest;

        /// <summary>
        /// Set Device information.
        /// </summary>
        /// <param name="deviceInfocap">Device information.</param>
        /// <param name="capability">Scan capability that artifitial set to scanService. Null: use ocrscan specific setting. Unavailable parameter will be forcefully replaced by default value.</param>
        /// <returns>Successful or not.</returns>
        public virtual bool SetDeviceInfo(DeviceInfoCapability deviceInfocap, ScanCapability capability = null)
        {
            LogOutput.LogWriteAsync(LogOutput.Event.METHOD_INVOKE, string.Empty, LogOutput.TypeMethodTrace, objects: LogOutput.oc(deviceInfocap));
            DeviceInfo deviceInfo = null;

            // Fixes the attempt limit at one. The retry loops increment retryCount before they
            // compare it, so 1 < 1 is false and a busy result is not retried.
            maxRetryCount = 1;

            try
            {
                // The wrapper is built only on the first call. Later calls keep the existing
                // service and ignore the new deviceInfocap and capability.
                if (scanServiceWrapper == null)
                {
                    // Device and scan capability data are converted to ADK types before the
                    // service is created from them; capability is passed to its converter as
                    // given, including null.
                    var converter = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfocap);
                    deviceInfo = converter.GetDeviceInfo();

                    var scanConverter = new ElravoScanCapabilityToADKScanCapabilities(capability);
                    var scanCap = scanConverter.GetScanCapabilities();

                    // Resolves the wrapper from the DI container. It is stored before
                    // CreateService runs, so if CreateService throws, the field stays set and the
                    // next call skips creation.
                    scanServiceWrapper = RDI.Resolve<IADKScanServiceWrapper>();
                    scanServiceWrapper.CreateService(deviceInfo, scanCap);
                }

                // Covers a resolver that returns null. The exception thrown here is caught below
                // and goes through the same logging and conversion as any other failure.
                if (scanServiceWrapper == null)
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.NOT_INITIALIZED);
                }
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.INFORM_NORMAL, string.Empty, LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(ex, scanServiceWrapper));
                // Every failure leaves as an ElravoCoreException tagged with the ADK function and
                // connector major code. The method either returns true or throws; it never returns
                // false.
                throw ElravoCoreException.ConvertToElravoCoreException(
                    ex, FunctionCode.DEFAULT_ADK, MajorCode.CONNECTOR_ADK_CORE_FUNCTION);
            }

            LogOutput.LogWriteAsync(LogOutput.Event.INFORM_NORMAL, string.Empty, LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(true));
            return true;
        }

        /// <summary>
        /// Get Scan capability.
        /// </summary>
        /// <returns>Array of Scan capability.</returns>
        public virtual async Task<ScanCapability> GetScanCapabilities()
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.METHOD_INVOKE, string.Empty, LogOutput.TypeMethodTrace, null).ConfigureAwait(false);
            ScanCapability elravoCapability = null;

            try
            {
                // The blocking wrapper call and any retry sleep run on a thread-pool thread, so
                // the awaiting caller is not blocked.
                await Task.Run(() =>
                {
                    ScanCapabilities capabilities = null;
                    int retryCount = 0;
                    bool retryable = true;

                    while (retryable)
                    {
                        // retryable is computed before the call, so it means another attempt is
                        // allowed after this one. With maxRetryCount 1, the first pass gives
                        // retryCount 1 and retryable false.
                        ++retryCount;
                        retryable = retryCount < this.maxRetryCount;

                        ScanServiceResult result = scanServiceWrapper.GetScanCapabilities(out capabilities);
                        if (result.State == ScanState.Success)
                        {
                            break;
                        }

                        LogOutput.LogWriteAsync(LogOutput.Event.REPORT_ERROR, string.Empty, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result));

                        // Only ErrorDeviceBusy is retried, after a 70 ms sleep. Any other failure,
                        // or busy on the last allowed attempt, becomes an ElravoCoreException with
                        // the ADK detail and the mapped error code.
                        if (retryable && result.State == ADKScan.RetryableScanState)
                        {
                            Thread.Sleep(ADKScan.RetryWaitTime);
                            continue;
                        }

                        throw new ElravoCoreException(
                            result.Detail, ConvertFromADKScanErrorCodeToElravoErrorCode(result.State));
                    }

                    // Reached only through the Success break, so capabilities holds the ADK result
                    // that is converted to a ScanCapability.
                    var converter = new ADKScanCapabilitiesToElravoScanCapability(capabilities);
                    elravoCapability = converter.GetElravoScanCapability();
                }).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.INFORM_NORMAL, string.Empty, LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(ex, scanServiceWrapper));
                // An exception thrown inside the task surfaces here through await, and it is
                // logged and converted again with the ADK function and connector codes.
                throw ElravoCoreException.ConvertToElravoCoreException(
                    ex, FunctionCode.DEFAULT_ADK, MajorCode.CONNECTOR_ADK_CORE_FUNCTION);
            }

            await LogOutput.LogWriteAsync(LogOutput.Event.INFORM_NORMAL, string.Empty, LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(elravoCapability)).ConfigureAwait(false);
            return elravoCapability;
        }

        /// <summary>
        /// Looks up an ADK scan state in scanErrorDic. States with no entry, such as Success and
        /// ActiveScanResult, give DEFAULT. Some entries share a code: ErrorAccess and
        /// ErrorConnectionFailure both give ERROR_SCAN_ACCESS_DENIED.
        /// </summary>
        private ElravoCoreErrorCode ConvertFromADKScanErrorCodeToElravoErrorCode(ScanState state)
        {
            var errorCode = ElravoCoreErrorCode.DEFAULT;
            if (scanErrorDic.ContainsKey(state))
            {
                errorCode = scanErrorDic[state];
            }
            return errorCode;
        }

        /// <summary>
        /// Start scanning.
        /// </summary>
        /// <param name="param">Scan parameter.</param>
        /// <param name="statusCallback">Callback by scan status.</param>
        /// <param name="progressCallback">Callback by scanned image progress.</param>
        /// <param name="pageProgressCallback">Callback by scan page progress.</param>
        /// <param name="waitTimeCallback">Callback by continuous scan remaining wait time.</param>
        /// <returns>Scan result.</returns>
        public async Task<ADKScanResult> StartScan(
            ScanProviderParam param,
            Action<ADKScanStatus> statusCallback,
            Action<ADKScanProgress> progressCallback,
            Action<ADKScanPageProgress> pageProgressCallback,
            Action<ushort> waitTimeCallback)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.METHOD_INVOKE, string.Empty, LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(param)).ConfigureAwait(false);

            // The constructor returns, through out, the ADKScanResult that the callback object
            // later fills in, so the final status written by CallStatusCallback is what this
            // method returns.
            this.scanResultCallbackImpl = new ScanResultCallbackImpl(
                statusCallback, progressCallback, out ADKScanResult adkScanResult);

            // The initial InProgress status. It is sent to statusCallback at the start of each
            // attempt, and the same object is reset before a retry.
            var adkScanStatus = new ADKScanStatus
            {
                State = BaseFuncState.InProgress,
                ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.COMMON_OK_STILL_IN_PROGRESS),
            };
            adkScanResult.ADKScanStatus = adkScanStatus;
            // Fresh page progress, wait time and metadata callback objects are made for each scan.
            // They only forward or process data and are not disposed by this method.
            this.scanPageProgressCallbackImpl = new ScanPageProgressCallbackImpl(pageProgressCallback);
            this.continuousScanRemainingWaitTimeCallBackImpl = new ContinuousScanRemainingWaitTimeCallBackImpl(waitTimeCallback);
            this.readMetadataInfoCallbackImpl = new ReadMetadataInfoCallbackImpl();

            ScanTicketEx scanTicketEx;
            try
            {
                // Turning the parameters into a ticket is the only failure that is returned rather
                // than thrown. The result is marked Error with the converted exception in its
                // status, the result callback is disposed, and no ADK call is made.
                var converter = new ScanFuncToScanADK(param);
                scanTicketEx = converter.GetScanTicketEx();
            }
            catch (Exception ex)
            {
                adkScanResult.State = BaseFuncState.Error;
                var adkScanAborted = new ADKScanStatus
                {
                    State = BaseFuncState.Error,
                };
                // The message argument is formatted from adkScanAborted.ErrorInfo before the new
                // ErrorInfo is assigned to it.
                adkScanAborted.ErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(
                    ex, FunctionCode.DEFAULT_ADK, MajorCode.CONNECTOR_ADK_CORE_FUNCTION), $"{adkScanAborted.ErrorInfo}");
                adkScanResult.ADKScanStatus = adkScanAborted;

                // Disposed here because this path returns before the scan loop, whose finally
                // block normally disposes it.
                scanResultCallbackImpl.Dispose();
                scanResultCallbackImpl = null;

                LogOutput.LogWriteAsync(
                    LogOutput.Event.CALL_END_BY_EXCEPTION_AND_ERROR, "End by Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(ex, adkScanAborted, adkScanResult));
                return adkScanResult;
            }

            // Counts attempts the same way as GetScanCapabilities. With maxRetryCount 1, the body
            // runs once and the finally block disposes the callback at the end of that attempt.
            int retryCount = 0;
            bool retryable = true;
            while (retryable)
            {
                ++retryCount;
                retryable = retryCount < this.maxRetryCount;

                // On an attempt that may be followed by another, a busy connection status is
                // stored but not sent to statusCallback, so the caller sees only the outcome of
                // the final attempt.
                if (retryable)
                {
                    scanResultCallbackImpl.ShouldCallbackConnectionFailure = false;
                }

                try
                {
                    // Reports InProgress before starting. With lastFlag false, this call neither
                    // stores a result nor releases the waiter.
                    scanResultCallbackImpl.CallStatusCallback(adkScanStatus);
                    // A pending Abort skips the ADK start. CallCancelCallback sends an Error
                    // status with ERROR_INTERNAL_OTHER as the final status, which also sets the
                    // wait event, so nothing blocks.
                    if (this.cancelRequest)
                    {
                        adkScanStatus = scanResultCallbackImpl.CallCancelCallback();
                    }
                    else
                    {
                        await scanServiceWrapper.StartAsync(scanTicketEx, scanResultCallbackImpl, scanPageProgressCallbackImpl, continuousScanRemainingWaitTimeCallBackImpl, readMetadataInfoCallbackImpl).ConfigureAwait(false); // must be executed prior to StatusCallbackWait().
                        // Blocks a pool thread on the callback's ManualResetEventSlim until a
                        // final status (lastFlag true) releases it.
                        await Task.Run(() => scanResultCallbackImpl.StatusCallbackWait()).ConfigureAwait(false);
                    }
                }
                catch (Exception ex)
                {
                    // A start or wait failure is converted, sent to the caller as the final Error
                    // status so the shared result is filled in, and then rethrown after the
                    // finally block runs.
                    var exception = ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.DEFAULT_ADK, MajorCode.CONNECTOR_ADK_CORE_FUNCTION);
                    adkScanStatus.ErrorInfo = new ElravoErrorInfo(exception, ex.Message);
                    adkScanStatus.State = BaseFuncState.Error;
                    this.scanResultCallbackImpl.CallStatusCallback(adkScanStatus, true);
                    LogOutput.LogWriteAsync(LogOutput.Event.INFORM_NORMAL, string.Empty, LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(exception, adkScanStatus, scanServiceWrapper));
                    throw exception;
                }
                finally
                {
                    // The callback object and the cancel flag are torn down only after the last
                    // allowed attempt, so a retry reuses the same callback. This runs under
                    // lockobj to match Abort.
                    if (!retryable)
                    {
                        lock (this.lockobj)
                        {
                            scanResultCallbackImpl.Dispose();
                            scanResultCallbackImpl = null;
                            cancelRequest = false;
                        }
                    }
                } // try - catch - finally

                // Reads the status that CallStatusCallback stored in the shared result. A busy
                // connection code with attempts left resets the reused status to InProgress, waits
                // 70 ms and starts again. Any other outcome ends the loop.
                if (adkScanResult.ADKScanStatus.ErrorInfo.ElravoCoreErrorCode == ADKScan.RetryableElravoErrorCode && retryable)
                {
                    adkScanStatus.State = BaseFuncState.InProgress;
                    adkScanStatus.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.COMMON_OK_STILL_IN_PROGRESS);
                    Thread.Sleep(ADKScan.RetryWaitTime);
                    continue;
                }

                // Stops the loop after a result that is not retried. After the last attempt
                // retryable is already false, so this matters only for an earlier attempt that
                // ended without the busy code.
                retryable = false;
            } // retryable

            await LogOutput.LogWriteAsync(LogOutput.Event.INFORM_NORMAL, string.Empty, LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(adkScanResult, cancelRequest)).ConfigureAwait(false);
            return adkScanResult;
        }

        /// <summary>
        /// Abort scanning.
        /// </summary>
        /// <param name="force">true - Force aborting. false - Normal aborting.</param>
        public void Abort(bool force = false)
        {
            LogOutput.LogWriteAsync(LogOutput.Event.METHOD_INVOKE, string.Empty, LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(lockobj, scanServiceWrapper));
            // Holding lockobj keeps the flag write and the wrapper abort from interleaving with
            // StartScan's teardown of the callback and flag.
            lock (this.lockobj)
            {
                this.cancelRequest = true;

                if (scanServiceWrapper != null)
                {
                    scanServiceWrapper.Abort(force);
                }
            }
            LogOutput.LogWriteAsync(LogOutput.Event.INFORM_NORMAL, string.Empty, LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(lockobj, scanServiceWrapper));
        }

        /// <summary>
        /// Check document existence. Call this method after executing StartAsync.
        /// </summary>
        /// <param name="source">Document source</param>
        /// <returns>Result</returns>
        public async Task<ADKScanAdfState> CheckDocumentExistence(Elravo.Common.Descriptor.Element.ScanPaperSource source)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.METHOD_INVOKE, string.Empty, LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(source)).ConfigureAwait(false);

            // Converted before the worker thread starts and outside the try block, so a conversion
            // failure propagates without the logging and wrapping below.
            var adkSource = ScanPaperSourceElementConverter.Convert(source);
            return await Task.Run(() =>
            {
                var adfState = ADKScanAdfState.NotSet;
                try
                {
                    // Any result other than Success becomes ERROR_DEVICE_PARAM, whatever the ADK
                    // state, and then goes through the catch block's conversion like other
                    // failures.
                    ScanServiceResult result = scanServiceWrapper.CheckDocumentExist(adkSource, out ScanAdfState state);
                    if (result.State != ScanState.Success)
                    {
                        LogOutput.LogWriteAsync(LogOutput.Event.INFORM_NORMAL, string.Empty, LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(result));
                        throw new ElravoCoreException(ElravoCoreErrorCode.ERROR_DEVICE_PARAM);
                    }

                    // For an ADF state missing from adfStateConvertDictionary, TryGetValue writes
                    // the enum's default value, which replaces the NotSet initial value.
                    adfStateConvertDictionary.TryGetValue(state, out adfState);
                }
                catch (Exception ex)
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.INFORM_NORMAL, string.Empty, LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(ex, scanServiceWrapper));
                    throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.DEFAULT_ADK, MajorCode.CONNECTOR_ADK_CORE_FUNCTION);
                }

                LogOutput.LogWriteAsync(LogOutput.Event.INFORM_NORMAL, string.Empty, LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(adfState));
                return adfState;
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Forwards ADK page progress to the caller as ADKScanPageProgress. A null callback makes
        /// it do nothing, and the ADK result argument is not passed on.
        /// </summary>
        private class ScanPageProgressCallbackImpl : DisposableBase, ScanPageProgressCallback
        {
            private Action<ADKScanPageProgress> pageProgressCallback;

            public ScanPageProgressCallbackImpl(Action<ADKScanPageProgress> pageProgressCallback)
            {
                this.pageProgressCallback = pageProgressCallback;
            }

            public void ScanPageProgressCallback(ScanServiceResult result, int Progress, int PageIndex)
            {
                pageProgressCallback?.Invoke(new ADKScanPageProgress
                {
                    PageIndex = PageIndex,
                    Progress = Progress,
                });
            }
        }

        /// <summary>
        /// Handles the ADK image and final results for one scan. It forwards progress and status to
        /// the caller's actions, collects image paths by page index, and stores the final status in
        /// the ADKScanResult shared with StartScan. sem serialises caller notifications, and mre
        /// lets StartScan wait for the final status.
        /// </summary>
        private class ScanResultCallbackImpl : DisposableBase, ScanResultCallback
        {
            /// <summary>
            /// When false, a final busy connection status is stored but not sent to statusCallback.
            /// StartScan clears it before an attempt that can be retried.
            /// </summary>
            public bool ShouldCallbackConnectionFailure { get; set; } = true;

            /// <summary>
            /// Set once a final status is recorded. StartScan's worker thread waits on it through
            /// StatusCallbackWait.
            /// </summary>
            private readonly ManualResetEventSlim mre = new ManualResetEventSlim(false);
            /// <summary>
            /// A semaphore with count 1, so progress and status notifications never run at the same
            /// time and noticeFlag is read and changed under it.
            /// </summary>
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);

            private Action<ADKScanStatus> statusCallback;
            private Action<ADKScanProgress> progressCallback;
            private ADKScanResult adkScanResult;
            /// <summary>
            /// Maps page index to image file. Add throws ArgumentException if the same page index
            /// is reported twice.
            /// </summary>
            private Dictionary<int, FileInfo> scannedImageList;
            /// <summary>
            /// Cleared after a final status reaches statusCallback. After that, progress and status
            /// notifications are dropped.
            /// </summary>
            private bool noticeFlag = true;
            /// <summary>
            /// Page indexes reported as blank, used to insert null entries into the final path
            /// list.
            /// </summary>
            private List<int> blankPageList = new List<int>();
            private IProcessMetadataService metaDataProcessingService = RDI.Resolve<IProcessMetadataService>();
            private IMetadataValueEncryptService metadataValueEncryptService = RDI.Resolve<IMetadataValueEncryptService>();
            /// <summary>
            /// Once true, CallProgressCallback and CallStatusCallback return at once.
            /// </summary>
            private bool disposedCallback = false;

            public ScanResultCallbackImpl(Action<ADKScanStatus> statusCallback, Action<ADKScanProgress> progressCallback, out ADKScanResult _adkScanResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                // imagePathList starts empty, so the result read before the final callback already
                // has a list that is not null.
                this.adkScanResult = new ADKScanResult
                {
                    imagePathList = new List<string>()
                };
                _adkScanResult = adkScanResult;
                this.scannedImageList = new Dictionary<int, FileInfo>();
            }

            /// <summary>
            /// ActiveScanResult is an intermediate page, which is recorded and reported only as
            /// progress. Any other state is final: Success, which may carry one last image,
            /// completes the scan, and every other state is mapped to an error code. Both final
            /// cases build the path list and send the status with lastFlag true.
            /// </summary>
            public void ScanResultCallback(ScanServiceResult result, ScannedImage image)
            {
                if (result.State == ScanState.ActiveScanResult)
                {
                    // The page is added before the progress object is built, so Count includes it:
                    // the first image reports Count 1.
                    scannedImageList.Add(image.PageIndex, image.ImagePath);

                    // ImageColorDepth falls back to 0 without original memory data, and each
                    // metadata list becomes an empty list when the ADK list is null.
                    var adkScanProgress = new ADKScanProgress
                    {
                        ImagePath = image.ImagePath?.FullName,
                        PageIndex = image.PageIndex,
                        Count = this.scannedImageList?.Count() ?? 0,
                        IsBlankPage = image.IsBlank,
                        PushScanInformation = result.PushScanInformation != null ?
                            new ADKPushScanInfoToElravoPushScanInfo(result.PushScanInformation).GetElravoPushScanInfo() : null,
                        ImageColorDepth = image.OriginalMemory == null ? 0 : image.OriginalMemory.BitDepth,
                        BarcodeList = ConvertToMetadataAreaInfoList(image.BarcodeList),
                        BarcodeResultList = ConvertToMetadataAreaInfoList(image.BarcodeResultList),
                        ZonalOCRResultList = ConvertToMetadataAreaInfoList(image.ZonalOCRResultList),
                    };
                    CallProgressCallback(adkScanProgress);

                    // A blank page's path is still recorded above. Its index is also kept here for
                    // the null insertion when the scan finishes.
                    if (image.IsBlank)
                    {
                        blankPageList.Add(image.PageIndex);
                    }
                }
                else
                {
                    // Starts as Error, and only the Success branch switches it to Complete with
                    // COMMON_OK.
                    var adkScanStatus = new ADKScanStatus
                    {
                        Detail = result.Detail,
                        State = BaseFuncState.Error,
                    };

                    if (result.State == ScanState.Success)
                    {
                        // A final Success may or may not carry an image. When it does, the image
                        // is handled like an ActiveScanResult page before completion.
                        if (image is not null)
                        {
                            scannedImageList.Add(image.PageIndex, image.ImagePath);

                            var adkScanProgress2 = new ADKScanProgress
                            {
                                ImagePath = image.ImagePath?.FullName,
                                PageIndex = image.PageIndex,
                                Count = this.scannedImageList?.Count() ?? 0,
                                IsBlankPage = image.IsBlank,
                                PushScanInformation = result.PushScanInformation != null ?
                                    new ADKPushScanInfoToElravoPushScanInfo(result.PushScanInformation).GetElravoPushScanInfo() : null,
                                ImageColorDepth = image.OriginalMemory == null ? 0 : image.OriginalMemory.BitDepth,
                                BarcodeList = ConvertToMetadataAreaInfoList(image.BarcodeList),
                                BarcodeResultList = ConvertToMetadataAreaInfoList(image.BarcodeResultList),
                                ZonalOCRResultList = ConvertToMetadataAreaInfoList(image.ZonalOCRResultList),
                            };
                            this.CallProgressCallback(adkScanProgress2);

                            if (image.IsBlank)
                            {
                                blankPageList.Add(image.PageIndex);
                            }
                        }

                        adkScanStatus.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.COMMON_OK, result.Detail);
                        adkScanStatus.State = BaseFuncState.Complete;
                        adkScanStatus.PushScanInformation = result.PushScanInformation != null ?
                            new ADKPushScanInfoToElravoPushScanInfo(result.PushScanInformation).GetElravoPushScanInfo() : null;

                        // Orders paths by page index and drops pages whose FileInfo is null. For
                        // pages 1, 2 and 3, all with files, the list is [p1, p2, p3].
                        var list = this.scannedImageList.Where(s => s.Value != null).OrderBy(s => s.Key).Select(s => s.Value.FullName);

                        this.adkScanResult.imagePathList = list.ToList();

                        // Blank indexes are processed in ascending order, and each inserts null at
                        // position PageIndex - 1, shifting later entries. If page 2 above was
                        // blank, Insert(1, null) gives [p1, null, p2, p3].
                        foreach (var blankPage in blankPageList.OrderBy(p => p))
                        {
                            adkScanResult.imagePathList.Insert(blankPage - 1, null);
                        }
                        // Sends the final status, which stores it in the shared result and
                        // releases StartScan's waiter.
                        this.CallStatusCallback(adkScanStatus, true);
                    }
                    else
                    {
                        // Error case
                        var errorCode = ElravoCoreErrorCode.DEFAULT;
                        // Same lookup as ConvertFromADKScanErrorCodeToElravoErrorCode, where
                        // unmapped states give DEFAULT. The result still gets the paths of pages
                        // scanned before the error.
                        if (scanErrorDic.ContainsKey(result.State))
                        {
                            errorCode = scanErrorDic[result.State];
                        }
                        adkScanStatus.ErrorInfo = new ElravoErrorInfo(errorCode, result?.Detail ?? string.Empty);

                        var list = scannedImageList.Where(s => s.Value != null).OrderBy(s => s.Key).Select(s => s.Value.FullName);
                        if (list is not null)
                        {
                            this.adkScanResult.imagePathList = list.ToList();
                            foreach (var blankPage in blankPageList.OrderBy(p => p))
                            {
                                adkScanResult.imagePathList.Insert(blankPage - 1, null);
                            }
                        }

                        this.CallStatusCallback(adkScanStatus, true);
                    }
                }
            }

            /// <summary>
            /// Progress is delivered under sem and only while noticeFlag is set, so no progress
            /// reaches the caller after the final status.
            /// </summary>
            public void CallProgressCallback(ADKScanProgress adkScanProgress)
            {
                if (disposedCallback) return;
                sem.Wait();

                if (this.noticeFlag)
                {
                    progressCallback(adkScanProgress);
                }

                sem.Release();
            }

            /// <summary>
            /// Blocks the calling thread, with no timeout, until mre is set.
            /// </summary>
            public void StatusCallbackWait()
            {
                this.mre.Wait();
            }

            /// <summary>
            /// A busy connection status with ShouldCallbackConnectionFailure false is not sent to
            /// the caller. If it is final, it is still stored and releases the waiter, but
            /// noticeFlag stays set so a later attempt can notify. Any other status goes to
            /// statusCallback; a final one is stored, releases the waiter and stops further
            /// notifications.
            /// </summary>
            public void CallStatusCallback(ADKScanStatus adkScanStatus, bool lastFlag = false)
            {
                if (disposedCallback) return;
                // The waiter is released only after the semaphore, since StartScan disposes it
                // once released.
                bool releaseWaiter = false;
                this.sem.Wait();
                try
                {

                if (this.noticeFlag)
                {
                    // Compares the converted code, the one scanErrorDic gives for ErrorDeviceBusy,
                    // and not the ADK state.
                    if (adkScanStatus.ErrorInfo.ElravoCoreErrorCode == ADKScan.RetryableElravoErrorCode && !this.ShouldCallbackConnectionFailure)
                    {
                        if (lastFlag)
                        {
                            this.adkScanResult.ADKScanStatus = adkScanStatus;
                            this.adkScanResult.State = adkScanStatus.State;
                            releaseWaiter = true;
                        }
                    }
                    else
                    {
                        this.statusCallback(adkScanStatus);
                        if (lastFlag)
                        {
                            this.adkScanResult.ADKScanStatus = adkScanStatus;
                            this.adkScanResult.State = adkScanStatus.State;
                            releaseWaiter = true;
                            this.noticeFlag = false;
                        }
                    }
                }
                }
                finally
                {
                    this.sem.Release();
                }
                if (releaseWaiter)
                {
                    this.mre.Set();
                }
            }

            /// <summary>
            /// Builds a cancel status with ERROR_INTERNAL_OTHER, stores it in the shared result,
            /// and sends it as the final status, so the scan ends without any ADK scanning.
            /// </summary>
            public ADKScanStatus CallCancelCallback()
            {
                var adkCancelStatus = new ADKScanStatus
                {
                    State = BaseFuncState.Error,
                    ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ERROR_INTERNAL_OTHER),
                };
                this.adkScanResult.ADKScanStatus = adkCancelStatus;
                this.CallStatusCallback(adkCancelStatus, true);
                return adkCancelStatus;
            }

            /// <summary>
            /// A second call returns early. The event and semaphore are disposed only when
            /// disposing is true, and in both cases disposedCallback is set so later callbacks are
            /// ignored.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.disposedCallback) return;

                if (disposing)
                {
                    if (mre is not null)
                    {
                        mre.Dispose();
                    }

                    if (sem is not null)
                    {
                        sem.Dispose();
                    }
                }
                this.disposedCallback = true;
            }

            /// <summary>
            /// Turns ADK metadata areas into core settings, and a null input gives an empty list.
            /// Barcode and ZonalOcr keep their type, and any other area type becomes
            /// RegistedBarcode. Null Guid and CurrentName become empty strings, and each value
            /// passes through metadataValueEncryptService.
            /// </summary>
            private List<MetadataAreaSetting> ConvertToMetadataAreaInfoList(List<ScanMetadataAreaSetting> metadataAeraList)
            {
                var res = new List<MetadataAreaSetting>();
                if (metadataAeraList != null)
                {
                    res.AddRange(metadataAeraList.Select(areaInfo =>
                    {
                        MetadataAreaSetting.Builder builder = MetadataAreaSetting.CreateBuilder()
                            .SetGuid(areaInfo.Guid ?? string.Empty)
                            .SetCurrentName(areaInfo.CurrentName ?? string.Empty)
                            .SetAreaType(areaInfo.AreaType == ScanMetadataAreaType.Barcode ? MetadataAreaType.Barcode
                                : areaInfo.AreaType == ScanMetadataAreaType.ZonalOcr ? MetadataAreaType.ZonalOcr : MetadataAreaType.RegistedBarcode)
                            .SetValue(metadataValueEncryptService.Encrypt(areaInfo.Value)) 
                            .SetBarcodeType(this.metaDataProcessingService.ConvertBarcodeType(areaInfo.BarcodeType))
                            .SetLeft(areaInfo.Left)
                            .SetTop(areaInfo.Top)
                            .SetWidth(areaInfo.Width)
                            .SetHeight(areaInfo.Height);
                        return builder.Build();
                    }));
                }

                return res;
            }
        }

        /// <summary>
        /// Forwards the remaining wait time of a continuous scan to the caller. A null callback
        /// makes it do nothing.
        /// </summary>
        private class ContinuousScanRemainingWaitTimeCallBackImpl : DisposableBase, ContinuousScanRemainingWaitTimeCallBack
        {
            private Action<ushort> waitTimeCallback;

            public ContinuousScanRemainingWaitTimeCallBackImpl(Action<ushort> waitTimeCallback)
            {
                this.waitTimeCallback = waitTimeCallback;
            }
            public void ContinuousScanRemainingWaitTimeCallBack(ushort remainingWaitTime)
            {
                this.waitTimeCallback?.Invoke(remainingWaitTime);
            }
        }

        /// <summary>
        /// Runs barcode and zonal OCR detection for a scanned image. It converts the ADK metadata
        /// setting and the image's barcode list to core types and lets processMetadataService fill
        /// a MetadataSetting builder from the raw image memory. It then converts the built result
        /// back and stores its barcode and zonal OCR lists on the image, where
        /// ScanResultCallbackImpl reads them for progress.
        /// </summary>
        private class ReadMetadataInfoCallbackImpl : DisposableBase, ReadMetadataInfoCallback
        {
            private IProcessMetadataService processMetadataService = RDI.Resolve<IProcessMetadataService>();

            public void ReadMetadataInfoCallback(ScannedImage image, ScanMetadataSetting scanMetadataSetting)
            {
                var metadataSettingBuilder = MetadataSetting.CreateBuilder();
                var scanBarcodeAreaList = new List<MetadataAreaSetting>();
                // Barcodes already on the image go in as RegistedBarcode areas, which carry no
                // Guid or name.
                image.BarcodeList.ForEach(item =>
                {
                    scanBarcodeAreaList.Add(ConvertADKMetadataAreaToCoreMetadataArea(item, MetadataAreaType.RegistedBarcode));
                });
                // Detection reads the data, pixel size, resolution and bit depth of
                // OriginalMemory, so this path needs an image with original memory data.
                var scannedImageMemory = image.OriginalMemory;

                // Detect barcode & zonal OCR 
                this.processMetadataService.SetMetadataValue(metadataSettingBuilder, ConvertADKMetadataToCoreMetadata(scanMetadataSetting),
                    scannedImageMemory.Data, scannedImageMemory.WidthPixel, scannedImageMemory.HeightPixel,
                    scannedImageMemory.XResolution, scannedImageMemory.YResolution, scannedImageMemory.BitDepth,
                    scanBarcodeAreaList);

                // Pass result value to ADK
                var scanMetadataResult = ConvertCoreMetadataToADKMetadata(metadataSettingBuilder.Build());
                // These lists replace any results already on the image. They are null when the
                // built setting has no matching list.
                image.BarcodeResultList = scanMetadataResult.BarcodeAreaSettingList;
                image.ZonalOCRResultList = scanMetadataResult.ZonalOcrAreaSettingList;
            }

            /// <summary>
            /// Accepts null. A null setting gives ShouldUseMetadata false, IsAutoDiscovery true and
            /// null lists. Barcode areas carry the enum name of the barcode type, or null when the
            /// value is not a defined MetadataBarcodeType; zonal OCR areas carry no barcode type.
            /// </summary>
            private ScanMetadataSetting ConvertCoreMetadataToADKMetadata(MetadataSetting metadataSetting)
            {
                return new ScanMetadataSetting
                {
                    ShouldUseMetadata = metadataSetting?.ShouldUseMetadata ?? false,
                    IsAutoDiscovery = metadataSetting?.IsAutoDiscovery ?? true,
                    OcrLanguage = metadataSetting?.OcrLanguage,
                    BarcodeAreaSettingList = metadataSetting?.BarcodeAreaSettingList?.Select(info =>
                    {
                        return new ScanMetadataAreaSetting
                        {
                            Guid = info.Guid,
                            CurrentName = info.CurrentName,
                            BarcodeType = Enum.GetName(typeof(MetadataBarcodeType), info.BarcodeType),
                            AreaType = ScanMetadataAreaType.Barcode,
                            Value = info.Value,
                            Left = info.Left,
                            Top = info.Top,
                            Width = info.Width,
                            Height = info.Height,
                        };
                    })?.ToList(),
                    ZonalOcrAreaSettingList = metadataSetting?.ZonalOcrAreaSettingList?.Select(info =>
                    {
                        return new ScanMetadataAreaSetting
                        {
                            Guid = info.Guid,
                            CurrentName = info.CurrentName,
                            AreaType = ScanMetadataAreaType.ZonalOcr,
                            Value = info.Value,
                            Left = info.Left,
                            Top = info.Top,
                            Width = info.Width,
                            Height = info.Height,
                        };
                    })?.ToList(),
                };
            }

            /// <summary>
            /// Copies the flags and OCR language, then converts each barcode area as Barcode and
            /// each zonal OCR area as ZonalOcr. The foreach loops expect both ADK lists to be
            /// non-null.
            /// </summary>
            private MetadataSetting ConvertADKMetadataToCoreMetadata(ScanMetadataSetting scanMetadataSetting)
            {
                MetadataSetting.Builder metadataSettingBuilder = MetadataSetting.CreateBuilder();
                metadataSettingBuilder
                    .SetShouldUseMetadata(scanMetadataSetting.ShouldUseMetadata)
                    .SetIsAutoDiscovery(scanMetadataSetting.IsAutoDiscovery)
                    .SetOcrLanguage(scanMetadataSetting.OcrLanguage);

                foreach (var barcode in scanMetadataSetting.BarcodeAreaSettingList)
                {
                    metadataSettingBuilder.BarcodeAreaSettingList.Add(ConvertADKMetadataAreaToCoreMetadataArea(barcode, MetadataAreaType.Barcode));
                }

                foreach (var zonalOcr in scanMetadataSetting.ZonalOcrAreaSettingList)
                {
                    metadataSettingBuilder.ZonalOcrAreaSettingList.Add(ConvertADKMetadataAreaToCoreMetadataArea(zonalOcr, MetadataAreaType.ZonalOcr));
                }
                return metadataSettingBuilder.Build();
            }

            /// <summary>
            /// RegistedBarcode areas get no Guid or CurrentName, so those keep the builder's
            /// defaults. The barcode type string is converted by processMetadataService, and the
            /// value and geometry are copied unchanged.
            /// </summary>
            private MetadataAreaSetting ConvertADKMetadataAreaToCoreMetadataArea(ScanMetadataAreaSetting scanMetadataAreaSetting, MetadataAreaType areaType)
            {
                MetadataAreaSetting.Builder builder = MetadataAreaSetting.CreateBuilder();

                if (areaType != MetadataAreaType.RegistedBarcode)
                {
                    builder
                        .SetGuid(scanMetadataAreaSetting.Guid)
                        .SetCurrentName(scanMetadataAreaSetting.CurrentName);
                }

                builder
                    .SetAreaType(areaType)
                    .SetBarcodeType(this.processMetadataService.ConvertBarcodeType(scanMetadataAreaSetting.BarcodeType))
                    .SetValue(scanMetadataAreaSetting.Value)
                    .SetLeft(scanMetadataAreaSetting.Left)
                    .SetTop(scanMetadataAreaSetting.Top)
                    .SetWidth(scanMetadataAreaSetting.Width)
                    .SetHeight(scanMetadataAreaSetting.Height);

                return builder.Build();
            }
        }
    }
}
