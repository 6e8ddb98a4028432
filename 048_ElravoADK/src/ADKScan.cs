/*
 * Adapts a scan service, resolved through RDI, to the Elravo scan function. SetDeviceInfo creates
 * the service wrapper once and sets the retry limit, and should come first, since
 * GetScanCapabilities, StartScan and CheckDocumentExistence use the wrapper without checking it
 * for null. GetScanCapabilities and StartScan repeat their service call while the device reports
 * Busy, sleeping RetryWaitTime between tries. StartScan hands the service nested callback objects;
 * ScanResultCallbackImpl turns service results into progress and status notifications, records the
 * final status in an ADKScanResult it shares with StartScan, and wakes StartScan through an event.
 * Abort sets a flag under a lock, which StartScan reads before each attempt, and passes the abort
 * to the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;
using Elravo.Common.Base;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Norvirex.ADKCore;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.ADK.Connector;
using Elravo.Common.DI;
using Elravo.Common.Log;

namespace Elravo.ADK
{
    /// <summary>
    /// Represents the Scan Function.
    /// </summary>
    public class ADKScan : IADKScan
    {
        /// <summary>
        /// State when result of execution of Scan Function by ADK is Busy.
        /// </summary>
        internal static readonly ScanState RetryableScanState = ScanState.Busy;

        /// <summary>
        /// Error Code when result of execution of Scan Function is Busy.
        /// </summary>
        internal static readonly ElravoCoreErrorCode RetryableElravoErrorCode = ElravoCoreErrorCode.ScanCommunicationError;

        /// <summary>
        /// Wait Time
        /// </summary>
        internal static readonly int RetryWaitTime = 70;

        /// <summary>
        /// Attempt limit for the retry loops in GetScanCapabilities and StartScan, set by
        /// SetDeviceInfo: 3 for a network connection, otherwise 2. An attempt may be retried only
        /// while its number is below this value, so 3 allows up to three attempts. While it is
        /// still 0, before SetDeviceInfo has run, each loop makes exactly one attempt.
        /// </summary>
        private int maxRetryCount;

        /// <summary>
        /// Guards cancelRequest and the disposal of scanResultCallbackImpl, so that Abort and the
        /// final cleanup in StartScan do not run at the same time.
        /// </summary>
        private object lockobj = new object();

        /// <summary>
        /// Assigned once by SetDeviceInfo and reused by every later call; all device operations go
        /// through it.
        /// </summary>
        private IADKScanServiceWrapper scanServiceWrapper;

        /// <summary>
        /// Replaced on each StartScan, and set to null after ticket conversion fails or after an
        /// attempt made with no retries left; the service reports scan results to it.
        /// </summary>
        private ScanResultCallbackImpl scanResultCallbackImpl;

        /// <summary>
        /// Recreated on each StartScan; passes per-page progress from the service to the caller.
        /// </summary>
        private ScanPageProgressCallbackImpl scanPageProgressCallbackImpl;

        /// <summary>
        /// Recreated on each StartScan; passes the continuous-scan remaining wait time from the
        /// service to the caller.
        /// </summary>
        private ContinuousScanRemainingWaitTimeCallBackImpl continuousScanRemainingWaitTimeCallBackImpl;

        /// <summary>
        /// Set by Abort and read by StartScan at the start of each attempt; StartScan clears it in
        /// its finally block after an attempt made with no retries left.
        /// </summary>
        private bool cancelRequest;

        /// <summary>
        /// Maps the ADF state from CheckDocumentExistence's service call to the Elravo ADF state.
        /// The service's TimeOuted becomes Failure, while its Failure becomes Unknown. A state not
        /// listed comes out as the default ADKScanAdfState through TryGetValue.
        /// </summary>
        private static readonly Dictionary<ScanAdfState, ADKScanAdfState> adfStateConvertDictionary = new Dictionary<ScanAdfState, ADKScanAdfState>() {
            {ScanAdfState.TimeOuted, ADKScanAdfState.Failure},
            {ScanAdfState.ExistsDocument, ADKScanAdfState.ReadyToScan},
            {ScanAdfState.DocumentEmpty, ADKScanAdfState.UnReadyToScan},
            {ScanAdfState.CoverOpen, ADKScanAdfState.CoverOpen},
            {ScanAdfState.NoSupport, ADKScanAdfState.NoSupport},
            {ScanAdfState.DocumentJammed, ADKScanAdfState.DocumentJammed},
            {ScanAdfState.Failure, ADKScanAdfState.Unknown},
        };

        /// <summary>
        /// Shared with the nested callback class. Busy must stay mapped to RetryableElravoErrorCode,
        /// since both the capability read and StartScan decide retries from that code. Cancel and
        /// Aborted both map to ScanCanceled.
        /// </summary>
        internal static Dictionary<ScanState, ElravoCoreErrorCode> scanErrorDic = new Dictionary<ScanState, ElravoCoreErrorCode>()
        {
            {ScanState.InvalidValueError, ElravoCoreErrorCode.ScanInvalidValueError},
            {ScanState.MductInUse, ElravoCoreErrorCode.ScanMductInUse},
            {ScanState.Busy, ElravoCoreErrorCode.ScanCommunicationError},
            {ScanState.PowerSave, ElravoCoreErrorCode.ScanPowerSave},
            {ScanState.RemoteFailure, ElravoCoreErrorCode.ScanRemoteFailure},
            {ScanState.PullscanExecuting, ElravoCoreErrorCode.ScanPullScanExecuting},
            {ScanState.Cancel, ElravoCoreErrorCode.ScanCanceled},
            {ScanState.Aborted, ElravoCoreErrorCode.ScanCanceled},
            {ScanState.DocumentJammed, ElravoCoreErrorCode.ScanDocumentJammed},
            {ScanState.InsufficientMemory, ElravoCoreErrorCode.ScanInsufficientMemory},
            {ScanState.FeederDoorOpen, ElravoCoreErrorCode.ScanFeederDoorOpen},
            {ScanState.DocumentEmpty, ElravoCoreErrorCode.ScanDocumentEmpty},
            {ScanState.DocumentTooLong, ElravoCoreErrorCode.ScanDocumentTooLong},
            {ScanState.DocumentTooThick, ElravoCoreErrorCode.ScanDocumentTooThick},
            {ScanState.DocumentTooThin, ElravoCoreErrorCode.ScanDocumentTooThin},
            {ScanState.UsbDisconnected, ElravoCoreErrorCode.ScanUsbConnectionLost},
            {ScanState.UsbUnSupportDevice, ElravoCoreErrorCode.ScanUsbUnSupportedDevice},
            {ScanState.CannotSave, ElravoCoreErrorCode.ScanCannotSave},
            {ScanState.ConflictAccess, ElravoCoreErrorCode.ScanConflictAccess},
            {ScanState.DirRootMax, ElravoCoreErrorCode.ScanDirRootMax},
            {ScanState.DirMax, ElravoCoreErrorCode.ScanDirMax},
            {ScanState.FileMax, ElravoCoreErrorCode.ScanFileMax},
            {ScanState.PageMax, ElravoCoreErrorCode.ScanPageMax},
            {ScanState.AvailNumberLimit, ElravoCoreErrorCode.ScanAvailNumberLimit},
            {ScanState.DirectoryAccessDenied, ElravoCoreErrorCode.ScanDirectoryAccessDenied},
            {ScanState.IncorrectPathName, ElravoCoreErrorCode.ScanIncorrectPathName},
            {ScanState.AccessDenied, ElravoCoreErrorCode.ScanAccessDenied},
            {ScanState.HddEncrypted, ElravoCoreErrorCode.ScanFailSavedOnInternalHddLockMode},
            {ScanState.FunctionLocked, ElravoCoreErrorCode.ScanInternalHddPreventedScanCloned},
            {ScanState.InterlockError, ElravoCoreErrorCode.ScanInterlockError},
            {ScanState.ClassNotAvailable, ElravoCoreErrorCode.ScanClassNotAvailable},
            {ScanState.ConnectionFailure, ElravoCoreErrorCode.ScanConnectionFailure},
            {ScanState.PacketLost, ElravoCoreErrorCode.ScanPacketLost},
            {ScanState.SecurityError, ElravoCoreErrorCode.ScanSecurityError},
            {ScanState.PingError, ElravoCoreErrorCode.ScanPingError},
            {ScanState.FtpPasvError, ElravoCoreErrorCode.ScanFtpPasvError},
            {ScanState.LoginIncorrect, ElravoCoreErrorCode.ScanLoginIncorrect},
            {ScanState.CannotNull, ElravoCoreErrorCode.ScanCannotNull},
            {ScanState.CannotUse, ElravoCoreErrorCode.ScanCannotUse},
            {ScanState.CannotMount, ElravoCoreErrorCode.ScanCannotMount},
            {ScanState.InvalidMountPath, ElravoCoreErrorCode.ScanInvalidMountPath},
            {ScanState.NetworkAddressError, ElravoCoreErrorCode.ScanNetworkAddressError},
            {ScanState.NoSupportError, ElravoCoreErrorCode.ScanNoSupportError},
            {ScanState.CancelFromFax, ElravoCoreErrorCode.ScanCancelFromFax},
            {ScanState.AutotypeDetectionError, ElravoCoreErrorCode.ScanAutotypeDetectionError},
            {ScanState.BookBinding, ElravoCoreErrorCode.ScanBookBinding},
            {ScanState.SideMismatch, ElravoCoreErrorCode.ScanSideMismatch},
            {ScanState.FullwidthMismatch, ElravoCoreErrorCode.ScanFullwidthMismatch},
            {ScanState.NoDocument, ElravoCoreErrorCode.ScanNoDocument},
            {ScanState.CoverOpen, ElravoCoreErrorCode.ScanCoverOpen},
            {ScanState.PaperSizeMismatch, ElravoCoreErrorCode.ScanPaperSizeMismatch},
            {ScanState.PaperOrientationMismatch, ElravoCoreErrorCode.ScanPaperOrientationMismatch},
        };

        /// <summary>
        /// Set Device Information to the instance.
        /// </summary>
        /// <param name="deviceInfocap">Device Information</param>
        /// <param name="capability">Function capability to be scanned.</param>
        /// <returns>Whether the instance is initialized.</returns>
        public virtual bool SetDeviceInfo(DeviceInfoCapability deviceInfocap, ScanCapability capability = null)
        {
            // This method is not async, so each log write is waited on synchronously.
            LogOutput.LogWriteAsync(LogOutput.Event.Enter, string.Empty, 1, deviceObject: LogOutput.oc(deviceInfocap)).Wait();
            DeviceInfo deviceInfo = null;
            // Example: a capability whose interface is Network gives 3, so up to three attempts. A
            // USB or other interface, or a null capability, gives 2. This is recomputed on every
            // call, even when the wrapper already exists.
            maxRetryCount = deviceInfocap != null && deviceInfocap.ConnectionInfo.Interface == Elravo.Common.Descriptor.Element.ConnectionType.Network ? 3 : 2;//USBで失敗したとき、スリープなくただちにリトライ⇒1回だけリトライにしたい。

            try
            {
                // The service is built only while no wrapper is assigned; later calls keep the
                // existing service, device info and capabilities. The field is assigned before
                // CreateService runs, so a CreateService that throws still leaves it set.
                if (this.scanServiceWrapper == null)
                {
                    // Converts the Elravo device description into the service's DeviceInfo, and
                    // the optional scan capability into service capabilities; both are passed to
                    // CreateService.
                    var elravoDeviceInfoCapabilityToADKDeviceInfo = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfocap);
                    deviceInfo = elravoDeviceInfoCapabilityToADKDeviceInfo.GetDeviceInfo();

                    var elravoScanCapabilityToADKScanCapabilities = new ElravoScanCapabilityToADKScanCapabilities(capability);
                    var scanCapabilities = elravoScanCapabilityToADKScanCapabilities.GetScanCapabilities();

                    // Service Wrapper initialization
                    this.scanServiceWrapper = RDI.Resolve<IADKScanServiceWrapper>();
                    // CreateService receives both converted values; failures from the resolve or
                    // create steps fall through to the catch below.
                    this.scanServiceWrapper.CreateService(deviceInfo, scanCapabilities);
                }

                // Throws CoreIllgalStatus if no wrapper exists after the block above; the catch
                // converts it like any other exception.
                if (this.scanServiceWrapper == null)
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.CoreIllgalStatus);
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged together with the wrapper and rethrown as an
                // ElravoCoreException tagged with FunctionCode.Scan.
                LogOutput.LogWriteAsync(LogOutput.Event.Failure, string.Empty, 1, deviceObject: LogOutput.ObjectContainer(ex, this.scanServiceWrapper)).Wait();
                throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.Scan);
            }

            LogOutput.LogWriteAsync(LogOutput.Event.Exit, string.Empty, 1, deviceObject: LogOutput.ObjectContainer(true)).Wait();
            // Success always returns true; failure is reported only by exception.
            return true;
        }

        /// <summary>
        /// Retrieves scan capabilities.
        /// </summary>
        /// <returns>Returns result of execution of <see cref="ADKScan.GetScanCapabilities"/>.</returns>
        public virtual async Task<ScanCapability> GetScanCapabilities()
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.Enter, string.Empty, 1).ConfigureAwait(false);
            ScanCapability elravoCapability = null;

            try
            {
                // The service call is synchronous and the loop may sleep between tries, so the
                // whole loop runs on a thread-pool thread.
                await Task.Run(() =>
                {
                    Norvirex.AppDevKit.Scan.ScanCapabilities adkCapability = null;
                    int retryCount = 0;
                    bool retryable = true;
                    while (retryable)
                    {
                        retryCount++;
                        // Example with maxRetryCount 3: attempts 1 and 2 are retryable and attempt
                        // 3 is not, so a third Busy result is thrown instead of retried.
                        retryable = retryCount < maxRetryCount;//USBで失敗したとき、スリープなくただちにリトライ⇒1回だけリトライにしたい。
                        // The service fills adkCapability through out; it is used only after an OK
                        // state.
                        var detectReault = this.scanServiceWrapper.GetScanCapabilities(out adkCapability);
                        if (detectReault.State == Norvirex.AppDevKit.Scan.ScanState.OK)
                        {
                            break;
                        }
                        // Each non-OK result is logged, including a Busy result that will be
                        // retried.
                        LogOutput.LogWriteAsync(LogOutput.Event.Fatal, string.Empty, 1, deviceObject: LogOutput.ObjectContainer(detectReault)).Wait();
                        // Only Busy is retried, after a RetryWaitTime sleep. Any other non-OK
                        // state, or Busy on the final attempt, throws with the service's detail
                        // text and the code mapped through scanErrorDic.
                        if (retryable && detectReault.State == RetryableScanState)
                        {
                            System.Threading.Thread.Sleep(ADKScan.RetryWaitTime);
                        }
                        else
                        {
                            throw new ElravoCoreException(detectReault.Detail, this.ConvertFromADKScanErrorCodeToElravoErrorCode(detectReault.State));
                        }
                    }

                    // Reached only after an OK result breaks the loop, so adkCapability holds the
                    // service's answer.
                    var elravoScanCapabilityToADKScanCapabilities = new ADKScanCapabilitiesToElravoScanCapability(adkCapability);
                    elravoCapability = elravoScanCapabilityToADKScanCapabilities.GetElravoScanCapability();
                }).ConfigureAwait(false);
                
            }
            catch (Exception ex)
            {
                // Exceptions from the loop and from the conversion both end here. The
                // ElravoCoreException thrown above also passes through
                // ConvertToElravoCoreException.
                LogOutput.LogWriteAsync(LogOutput.Event.Failure, string.Empty, 1, deviceObject: LogOutput.ObjectContainer(ex, this.scanServiceWrapper)).Wait();
                throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.Scan);
            }

            await LogOutput.LogWriteAsync(LogOutput.Event.Exit, string.Empty, 1, deviceObject: LogOutput.ObjectContainer(elravoCapability)).ConfigureAwait(false);
            return elravoCapability;
        }

        /// <summary>
        /// Convert ADK scan error code to Elravo scan error code.
        /// </summary>
        /// <param name="state">ADK scan error code.</param>
        /// <returns>Elravo scan error code.</returns>
        private ElravoCoreErrorCode ConvertFromADKScanErrorCodeToElravoErrorCode(ScanState state)
        {
            // A state missing from scanErrorDic yields default(ElravoCoreErrorCode) instead of an
            // exception.
            ElravoCoreErrorCode converted = default(ElravoCoreErrorCode);

            if (scanErrorDic.ContainsKey(state))
            {
                converted = scanErrorDic[state];
            }

            return converted;
        }

        /// <summary>
        /// Execute Scan.
        /// </summary>
        /// <param name="param">Parameter of Scan Function.</param>
        /// <param name="statusCallback">Status Callback method.</param>
        /// <param name="progressCallback">Scan Progress Callback method.</param>
        /// <param name="pageProgressCallback">Scan Page Progress Callback method.</param>
        /// <param name="waitTimeCallback">Continous Scan Remaining Wait Time Callback method.</param>
        /// <returns>Result of execution of <see cref="ADKScan.StartScan"/>.</returns>
        public async Task<ADKScanResult> StartScan(ScanProviderParam param, Action<ADKScanStatus> statusCallback, Action<ADKScanProgress> progressCallback, Action<ADKScanPageProgress> pageProgressCallback, Action<ushort> waitTimeCallback)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.Enter, string.Empty, 1, deviceObject: LogOutput.ObjectContainer(param)).ConfigureAwait(false);

            ADKScanResult adkPrintingResult;
            // The callback object creates the ADKScanResult and hands it back through out, so
            // adkPrintingResult and the callback share one object. Status that the service reports
            // through the callback shows up in the value this method returns.
            this.scanResultCallbackImpl = new ScanResultCallbackImpl(statusCallback, progressCallback, out adkPrintingResult);

            ADKScanStatus adkScanStatus = new ADKScanStatus();
            // The initial Cancelling/ScanCanceling status is stored in the result, so the retry
            // check after each attempt always finds an ErrorInfo. It is also the non-final status
            // sent to the caller when the first attempt begins.
            adkScanStatus.State = BaseFuncState.Cancelling;
            adkScanStatus.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ScanCanceling);
            adkPrintingResult.ADKScanStatus = adkScanStatus;

            this.scanPageProgressCallbackImpl = new ScanPageProgressCallbackImpl(pageProgressCallback);
            this.continuousScanRemainingWaitTimeCallBackImpl = new ContinuousScanRemainingWaitTimeCallBackImpl(waitTimeCallback);

            ScanTicket scanTicket = null;
            try
            {
                // The parameters are turned into a ticket before any device call, so a failure
                // here ends the scan without touching the service.
                var scanFuncToScanADK = new ScanFuncToScanADK(param);
                scanTicket = scanFuncToScanADK.GetScanTicket();
            }
            catch (Exception ex)
            {
                // On a bad parameter the method returns a Failure result instead of throwing, and
                // the status action is not invoked.
                adkPrintingResult.State = BaseFuncState.Failure;
                ADKScanStatus convstatus = new ADKScanStatus();
                convstatus.State = BaseFuncState.Failure;
                convstatus.ErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.Scan), convstatus.ErrorInfo?.ToString() ?? string.Empty);
                adkPrintingResult.ADKScanStatus = convstatus;
                // Disposed here because the loop, whose finally block would otherwise dispose it,
                // is never entered.
                scanResultCallbackImpl.Dispose();
                scanResultCallbackImpl = null;

                LogOutput.LogWriteAsync(LogOutput.Event.Error, "End by Exception", 8, deviceObject: LogOutput.ObjectContainer(ex, convstatus, adkPrintingResult)).Wait();
                return adkPrintingResult;
            }

            int retryCount = 0;
            bool retryable = true;
            while (retryable)
            {
                retryCount++;
                // Same attempt counting as GetScanCapabilities. Example with maxRetryCount 2: the
                // first attempt is retryable and the second is final.
                retryable = retryCount < maxRetryCount;//USBで失敗したとき、スリープなくただちにリトライ⇒1回だけリトライにしたい。
                // The flag depends only on whether this attempt may be retried, not on the
                // connection type. On a retryable attempt a final ScanCommunicationError status is
                // recorded but hidden from the caller; only the final attempt lets the caller see
                // it.
                if (retryable)
                {
                    // Usb retry中はconnection failureを通知しない。
                    this.scanResultCallbackImpl.ShouldCallbackConnectionFailure = false;
                }
                else
                {
                    this.scanResultCallbackImpl.ShouldCallbackConnectionFailure = true;
                }
                try
                {
                    // Each attempt first reports the current status as non-final. This is
                    // Cancelling/ScanCanceling, either the initial one or the one reset before a
                    // retry.
                    this.scanResultCallbackImpl.CallStatusCallback(adkScanStatus, false);
                    // If Abort arrived before this attempt, the service is not started. A final
                    // Failure/ScanInvalidValueError status is produced instead, and because that
                    // code is not retryable the loop ends.
                    if (cancelRequest)
                    {
                        // The local status is replaced so that it matches what the callback
                        // recorded.
                        adkScanStatus = this.scanResultCallbackImpl.CallCancelCallback();
                    }
                    else
                    {
                        // Start only launches the scan. The outcome arrives later through
                        // scanResultCallbackImpl, so the attempt continues only after a final
                        // status is recorded.
                        await this.scanServiceWrapper.Start(scanTicket, this.scanResultCallbackImpl, this.scanPageProgressCallbackImpl, this.continuousScanRemainingWaitTimeCallBackImpl).ConfigureAwait(false);
                        // Blocks a pool thread until a final status sets the event.
                        // StatusCallbackWait resets the event after waking, so the next attempt
                        // waits for a fresh final status.
                        await Task.Run(() => { this.scanResultCallbackImpl.StatusCallbackWait(); }).ConfigureAwait(false);
                    }
                }
                catch (Exception ex)
                {
                    // A thrown exception ends the whole scan with no further retries: the failure
                    // is sent as a final status and the converted exception is rethrown. The
                    // finally block still runs.
                    ElravoCoreException elravoEx = ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.Scan);
                    adkScanStatus.ErrorInfo = new ElravoErrorInfo(elravoEx, ex.Message);
                    // Reuses the attempt's status object, so the caller receives Failure together
                    // with the converted code and the original message.
                    adkScanStatus.State = BaseFuncState.Failure;
                    this.scanResultCallbackImpl.CallStatusCallback(adkScanStatus, true);

                    LogOutput.LogWriteAsync(LogOutput.Event.Failure, string.Empty, 1, deviceObject: LogOutput.ObjectContainer(elravoEx, adkScanStatus, scanServiceWrapper)).Wait();
                    throw elravoEx;
                }
                finally
                {
                    // Disposal and clearing cancelRequest happen under lockobj, and only on an
                    // attempt made with no retries left. After disposal, late calls from the
                    // service into the callback return without effect.
                    if (!retryable)
                    {
                        lock (this.lockobj)
                        {
                            this.scanResultCallbackImpl.Dispose();
                            this.scanResultCallbackImpl = null;

                            this.cancelRequest = false;
                        }
                    }
                }

                // Checks the status the callback recorded as final; ScanCommunicationError is what
                // scanErrorDic gives for Busy. Example with two attempts: Busy on the first resets
                // the status, waits RetryWaitTime and tries again. Any other result, or Busy on
                // the second, ends the loop.
                if (adkPrintingResult.ADKScanStatus.ErrorInfo.ElravoCoreErrorCode == RetryableElravoErrorCode && retryable)
                {
                    adkScanStatus.State = BaseFuncState.Cancelling;
                    adkScanStatus.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ScanCanceling);
                    // Thread.Sleep blocks the current thread for RetryWaitTime milliseconds before
                    // the next attempt.
                    System.Threading.Thread.Sleep(RetryWaitTime);
                }
                else
                {
                    retryable = false;                    
                }
            }
            // The returned result carries the final status and the ordered image path list that
            // the callback filled in.
            await LogOutput.LogWriteAsync(LogOutput.Event.Exit, string.Empty, 1, deviceObject: LogOutput.ObjectContainer(adkPrintingResult, cancelRequest)).ConfigureAwait(false);
            return adkPrintingResult;
        }

        /// <summary>
        /// The scan is aborted.
        /// </summary>
        /// <param name="force">Whether the scan is forcibly aborted.</param>
        public void Abort(bool force = false)
        {
            // Abort may run on another thread while StartScan is waiting, and it shares lockobj
            // with StartScan's final cleanup.
            LogOutput.LogWriteAsync(LogOutput.Event.Enter, string.Empty, 1, deviceObject: LogOutput.ObjectContainer(this.lockobj, this.scanServiceWrapper)).Wait();

            lock (this.lockobj)
            {
                // StartScan reads the flag only when an attempt starts. A scan already running is
                // stopped through the wrapper call below. Before SetDeviceInfo there is no
                // wrapper, so Abort only sets the flag.
                this.cancelRequest = true;

                if (this.scanServiceWrapper != null)
                {
                    // force is passed through unchanged to the service's own abort.
                    this.scanServiceWrapper.Abort(force);
                }
            }

            LogOutput.LogWriteAsync(LogOutput.Event.Exit, string.Empty, 1, deviceObject: LogOutput.ObjectContainer(this.lockobj, this.scanServiceWrapper)).Wait();
        }

        /// <summary>
        /// Get state of ADF.
        /// </summary>
        /// <returns>State of ADF.</returns>
        public async Task<ADKScanAdfState> CheckDocumentExistence(Elravo.Common.Descriptor.Element.ScanPaperSource source)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.Enter, string.Empty, 1, deviceObject: LogOutput.ObjectContainer(source)).ConfigureAwait(false);

            // The paper source is converted on the calling thread; the service query runs on the
            // pool.
            var adkSource = ScanPaperSourceElementConverter.Convert(source);

            var result = await Task.Run(() =>
            {
                ADKScanAdfState elravoAdfState = ADKScanAdfState.Failure;
                try
                {
                    ScanAdfState adkAdfState;
                    // The service reports the ADF state through out, and it is read only after an
                    // OK result.
                    var scanErr = this.scanServiceWrapper.CheckDocumentExist(adkSource, out adkAdfState);
                    // Any non-OK result becomes ScanUnexpectedOfferErrorOccured, so the specific
                    // service state appears only in the log.
                    if (scanErr.State != ScanState.OK)
                    {
                        LogOutput.LogWriteAsync(LogOutput.Event.Failure, string.Empty, 1, deviceObject: LogOutput.ObjectContainer(scanErr)).Wait();
                        throw new ElravoCoreException(ElravoCoreErrorCode.ScanUnexpectedOfferErrorOccured);
                    }

                    // TryGetValue overwrites the initial Failure: an unmapped ADF state yields
                    // default(ADKScanAdfState), not Failure.
                    adfStateConvertDictionary.TryGetValue(adkAdfState, out elravoAdfState);
                }
                catch (Exception ex)
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.Failure, string.Empty, 1, deviceObject: LogOutput.ObjectContainer(ex, this.scanServiceWrapper)).Wait();
                    throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.Scan);        // Occurred FunctionCode for ScanFunction.
                }

                LogOutput.LogWriteAsync(LogOutput.Event.Exit, string.Empty, 1, deviceObject: LogOutput.ObjectContainer(elravoAdfState)).Wait();
                return elravoAdfState;
            }).ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// Class for scan result callback.
        /// </summary>
        private class ScanResultCallbackImpl : DisposableBase, ScanResultCallback
        {
            private Action<ADKScanStatus> statusCallback;
            private Action<ADKScanProgress> progressCallback;
            /// <summary>
            /// The same object that StartScan returns; this class fills in its image paths, final
            /// status and state.
            /// </summary>
            private ADKScanResult adkScanResult;
            /// <summary>
            /// Image files keyed by page index. Dictionary.Add throws on a page index that is
            /// already present, so each page must be reported once.
            /// </summary>
            private Dictionary<int, System.IO.FileInfo> scannedImageList;
            /// <summary>
            /// Set by Dispose; once true, progress and status calls return at once.
            /// </summary>
            private bool disposedCallback;
            /// <summary>
            /// Set by a final status and waited on by StatusCallbackWait, which StartScan calls
            /// after starting each attempt.
            /// </summary>
            private readonly System.Threading.ManualResetEventSlim mre = new System.Threading.ManualResetEventSlim(false);
            /// <summary>
            /// Lets only one progress or status notification run at a time, since the service and
            /// StartScan can both report.
            /// </summary>
            private readonly System.Threading.SemaphoreSlim sem = new System.Threading.SemaphoreSlim(1);
            /// <summary>
            /// Cleared once a final status reaches the caller; after that, progress and status
            /// notifications are dropped.
            /// </summary>
            private bool noticeFlag = true;
            /// <summary>
            /// Page indexes of blank pages, used to place null entries into the final path list.
            /// </summary>
            private List<int> blankPageList = new List<int>();
            /// <summary>
            /// StartScan sets this before each attempt; while it is false, a ScanCommunicationError
            /// status is kept from the caller.
            /// </summary>
            public bool ShouldCallbackConnectionFailure { get; set; } = true;

            public ScanResultCallbackImpl(Action<ADKScanStatus> statusCallback, Action<ADKScanProgress> progressCallback, out ADKScanResult _adkScanResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                this.adkScanResult = new ADKScanResult();
                this.adkScanResult.imagePathList = new List<string>();
                // Handing the result object out from the constructor gives StartScan the shared
                // instance before any scan starts.
                _adkScanResult = this.adkScanResult;

                this.scannedImageList = new Dictionary<int, System.IO.FileInfo>();
            }

            /// <summary>
            /// Scan result event.
            /// </summary>
            /// <param name="result">Scan result.</param>
            /// <param name="image">Scanned image.</param>
            public void ScanResultCallback(Norvirex.AppDevKit.Scan.ScanServiceResult result, Norvirex.AppDevKit.Scan.ScannedImage image)
            {
                // DispImage reports one page while the scan goes on. The page is recorded and
                // forwarded as progress, with Count being the number of pages recorded so far, and
                // no status is sent.
                if (result.State == Norvirex.AppDevKit.Scan.ScanState.DispImage)
                {
                    this.scannedImageList.Add(image.PageIndex, image.ImagePath);

                    ADKScanProgress scanProgress = new ADKScanProgress()
                    {
                        ImagePath = image.ImagePath?.FullName,
                        PageIndex = image.PageIndex,
                        Count = this.scannedImageList?.Count() ?? 0,
                        IsBlankPage = image.IsBlank,
                        PushScanInformation = result.PushScanInformation != null ?
                                                new ADKPushScanInfoToElravoPushScanInfo(result.PushScanInformation).GetElravoPushScanInfo() :
                                                null,
                        ImageColorDepth = image.OriginalMemory == null ? 0 : image.OriginalMemory.BitDepth,
                    };

                    // Forwarded under the semaphore and dropped once noticeFlag is cleared or the
                    // callback is disposed.
                    this.CallProgressCallback(scanProgress);

                    // Blank pages are still recorded and reported; their index is kept so the
                    // final path list can hold a null in their place.
                    if (image.IsBlank)
                    {
                        this.blankPageList.Add(image.PageIndex);
                    }

                    return;
                }

                // Every other state is final. The status starts as Failure and becomes Succeeded
                // only for OK.
                ADKScanStatus adkScanStatus = new ADKScanStatus();
                adkScanStatus.Detail = result.Detail;
                adkScanStatus.State = BaseFuncState.Failure;

                if (result.State == Norvirex.AppDevKit.Scan.ScanState.OK)
                {
                    // An OK result may carry the last page, which is handled like a DispImage page
                    // before the completion status is built.
                    if (image != null)
                    {
                        this.scannedImageList.Add(image.PageIndex, image.ImagePath);

                        ADKScanProgress scanProgress = new ADKScanProgress()
                        {
                            ImagePath = image.ImagePath?.FullName,
                            PageIndex = image.PageIndex,
                            Count = this.scannedImageList?.Count() ?? 0,
                            IsBlankPage = image.IsBlank,
                            PushScanInformation = result.PushScanInformation != null ?
                                                      new ADKPushScanInfoToElravoPushScanInfo(result.PushScanInformation).GetElravoPushScanInfo() :
                                                      null,
                            ImageColorDepth = image.OriginalMemory == null ? 0 : image.OriginalMemory.BitDepth,
                        };

                        this.CallProgressCallback(scanProgress);

                        if (image.IsBlank)
                        {
                            this.blankPageList.Add(image.PageIndex);
                        }
                    }

                    adkScanStatus.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ScanCompleted, result.Detail);
                    adkScanStatus.State = BaseFuncState.Succeeded;
                    // Push-scan information is converted again for the status, separately from the
                    // copy sent with the page progress.
                    adkScanStatus.PushScanInformation = result.PushScanInformation != null ?
                                                            new ADKPushScanInfoToElravoPushScanInfo(result.PushScanInformation).GetElravoPushScanInfo() :
                                                            null;

                    // Builds the final list from the pages that have an image file, in page-index
                    // order. A null is then inserted at position page - 1 for each blank page in
                    // ascending order, so page indexes are treated as 1-based. Example: pages 1 to
                    // 3 with page 2 blank and no file give [p1, p3]; inserting at index 1 gives
                    // [p1, null, p3].
                    var se = this.scannedImageList.Where(s => s.Value != null).OrderBy(s => s.Key).Select(s => s.Value.FullName);
                    this.adkScanResult.imagePathList = se.ToList();
                    foreach (int page in this.blankPageList.OrderBy(p => p))
                    {
                        this.adkScanResult.imagePathList.Insert(page - 1, null);
                    }
                    // Sent as final, so the status is stored in the result and StartScan is woken.
                    this.CallStatusCallback(adkScanStatus, true);
                    return;
                }

                // Same mapping as ConvertFromADKScanErrorCodeToElravoErrorCode: an unmapped state
                // gives the enum's default value.
                ElravoCoreErrorCode convertedError = default(ElravoCoreErrorCode);
                if (ADKScan.scanErrorDic.ContainsKey(result.State))
                {
                    convertedError = ADKScan.scanErrorDic[result.State];
                }

                // Busy maps to ScanCommunicationError, which CallStatusCallback hides on a
                // retryable attempt and StartScan then retries.
                adkScanStatus.ErrorInfo = new ElravoErrorInfo(convertedError, result?.Detail ?? string.Empty);

                // On failure the pages received so far are still returned, assembled the same way
                // as on success.
                var sel = this.scannedImageList.Where(s => s.Value != null).OrderBy(s => s.Key).Select(s => s.Value.FullName);
                if (sel != null)
                {
                    this.adkScanResult.imagePathList = sel.ToList();
                    foreach (int page in this.blankPageList.OrderBy(p => p))
                    {
                        this.adkScanResult.imagePathList.Insert(page - 1, null);
                    }
                }
                this.CallStatusCallback(adkScanStatus, true);
            }

            /// <summary>
            /// Call the progress callback.
            /// </summary>
            /// <param name="adkScanProgress">Scan progress.</param>
            public void CallProgressCallback(ADKScanProgress adkScanProgress)
            {
                // Progress still reaches the caller during a retryable attempt. Only disposal, or
                // noticeFlag cleared by a forwarded final status, stops it.
                if (this.disposedCallback)
                {
                    return;
                }

                this.sem.Wait();
                if (this.noticeFlag)
                {
                    // progressCallback is invoked without a null check.
                    this.progressCallback.Invoke(adkScanProgress);
                }

                this.sem.Release();
            }

            /// <summary>
            /// Wait the status callback.
            /// </summary>
            public void StatusCallbackWait()
            {
                // Waits with no timeout until a final status sets the event, then resets it so
                // that a retry in StartScan waits for its own final status.
                this.mre.Wait();
                this.mre.Reset();
            }

            /// <summary>
            /// Call the status callback.
            /// </summary>
            /// <param name="adkScanStatus">Scan Function status.</param>
            /// <param name="lastFlag">Last process flag.</param>
            public void CallStatusCallback(ADKScanStatus adkScanStatus, bool lastFlag = false)
            {
                // Non-final statuses go to the caller without being recorded. Only a final status
                // is stored in the result and wakes StartScan.
                if (this.disposedCallback)
                {
                    return;
                }

                bool releaseWaiter = false;
                this.sem.Wait();
                // Releasing in finally frees the semaphore even if the caller's status action
                // throws. In that case releaseWaiter is never set, so the waiter is not woken.
                try
                {
                if (this.noticeFlag)
                {
                    // A status carrying RetryableElravoErrorCode is held back from the caller while
                    // ShouldCallbackConnectionFailure is false. If it is final, the result is
                    // still recorded and the waiter released, but noticeFlag stays true so a later
                    // attempt can still notify.
                    if (adkScanStatus.ErrorInfo.ElravoCoreErrorCode == ADKScan.RetryableElravoErrorCode && !ShouldCallbackConnectionFailure)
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
                        // The caller is notified before the result is updated, so the status
                        // action runs before StartScan can wake.
                        this.statusCallback.Invoke(adkScanStatus);
                        if (lastFlag)
                        {
                            this.adkScanResult.ADKScanStatus = adkScanStatus;
                            this.adkScanResult.State = adkScanStatus.State;
                            releaseWaiter = true;
                            // After a forwarded final status, any further progress or status from
                            // the service for this scan is dropped.
                            this.noticeFlag = false;
                        }
                    }                    
                }
                }
                finally
                {
                    this.sem.Release();
                }
                // StartScan may dispose the semaphore once woken, so it is woken after the release.
                if (releaseWaiter)
                {
                    this.mre.Set();
                }
            }

            /// <summary>
            /// Call the status callback when scan is canceled.
            /// </summary>
            /// <returns>ADK scan status.</returns>
            public ADKScanStatus CallCancelCallback()
            {
                // Builds the status used when Abort arrived before an attempt: Failure with
                // ScanInvalidValueError. It is stored in the result directly, so it is kept even
                // if CallStatusCallback returns early because of disposal or a cleared noticeFlag.
                ADKScanStatus status = new ADKScanStatus();
                status.State = BaseFuncState.Failure;
                status.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ScanInvalidValueError);
                this.adkScanResult.ADKScanStatus = status;
                // Sent as final, so the status reaches the caller because its code is not the
                // retryable one.
                this.CallStatusCallback(status, true);
                return status;
            }

            /// <summary>
            /// Dispose
            /// </summary>
            /// <param name="disposing"></param>
            protected override void Dispose(bool disposing)
            {
                // Dispose takes effect only once, and later calls return immediately. The flag is
                // set even when disposing is false, but the event and semaphore are then left
                // alone.
                if (this.disposedCallback)
                {
                    return;
                }

                if (disposing)
                {
                    if (this.mre != null)
                    {
                        // Disposing the event and semaphore while a notification is in progress is
                        // kept out by StartScan, which disposes only after its wait has returned.
                        this.mre.Dispose();
                    }
                    if (this.sem != null)
                    {
                        this.sem.Dispose();
                    }
                }

                this.disposedCallback = true;
            }
        }

        /// <summary>
        /// Class for ScanPageProgressCallback.
        /// </summary>
        private class ScanPageProgressCallbackImpl : DisposableBase, ScanPageProgressCallback
        {
            private Action<ADKScanPageProgress> pageProgressCallback;

            public ScanPageProgressCallbackImpl(Action<ADKScanPageProgress> pageProgressCallback)
            {
                // The action may be null; ScanPageProgressCallback then does nothing.
                this.pageProgressCallback = pageProgressCallback;
            }

            public void ScanPageProgressCallback(Norvirex.AppDevKit.Scan.ScanServiceResult result, int Progress, int PageIndex)
            {
                // Passes the page index and progress value to the caller's action. The result
                // argument is ignored.
                this.pageProgressCallback?.Invoke(new ADKScanPageProgress() { PageIndex = PageIndex, Progress = Progress });
            }
        }

        /// <summary>
        /// Class for ContinuousScanRemainingWaitTimeCallBack.
        /// </summary>
        private class ContinuousScanRemainingWaitTimeCallBackImpl : DisposableBase, ContinuousScanRemainingWaitTimeCallBack
        {
            private Action<ushort> waitTimeCallback;

            public ContinuousScanRemainingWaitTimeCallBackImpl(Action<ushort> waitTimeCallback)
            {
                // The action may be null; the callback then does nothing.
                this.waitTimeCallback = waitTimeCallback;
            }

            public void ContinuousScanRemainingWaitTimeCallBack(ushort remainingWaitTime)
            {
                // Forwards the service's remaining wait time for continuous scanning unchanged.
                this.waitTimeCallback?.Invoke(remainingWaitTime);
            }
        }
    }
}
