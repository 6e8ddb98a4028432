/*
 * Adapts the Norvirex scan kit to Elravo types. SetDeviceInfo converts the device and capability
 * descriptors and creates the scan service wrapper once; every other call uses that wrapper, so
 * SetDeviceInfo must run first. The capability query and the document check run the wrapper's
 * synchronous calls on the thread pool and turn a failing state or an exception into an
 * ElravoCoreException. StartScan converts the parameters to a scan ticket, starts the service with
 * two nested callback objects, and blocks until the result callback delivers a final status, which
 * also fills the ADKScanResult that StartScan returns. Abort and StartScan share lockobj and the
 * cancelRequest flag, and scanErrorDic maps kit states to Elravo error codes for this class and
 * the nested callback alike.
 */
using System;
using Norvirex.AppDevKit.Scan;
using Elravo.Common.Descriptor.BaseFunc;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Norvirex.AppDevKit.Common;
using Elravo.ADK.Connector;
using System.Collections.Generic;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using System.Threading;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Log;
using System.Linq;
using Elravo.Common.Base;
using NorvirexScanState = Norvirex.AppDevKit.Scan.ScanState;

namespace Elravo.ADK
{
    /// <summary>
    /// ADKScan class.
    /// </summary>
    public class ADKScan : IADKScan
    {
        /// <summary>
        /// The scan service wrapper.
        /// </summary>
        IADKScanServiceWrapper scanServiceWrapper;

        /// <summary>
        /// The scan result callback implement instance.
        /// </summary>
        ScanResultCallbackImpl scanResultCallbackImpl;

        /// <summary>
        /// The scan page progress callback implement instance.
        /// </summary>
        ScanPageProgressCallbackImpl scanPageProgressCallbackImpl;

        /// <summary>
        /// The lockobj.
        /// </summary>
        private object lockobj = new object();

        /// <summary>
        /// The cancel request.
        /// </summary>
        private bool cancelRequest = false;

        /// <summary>
        /// The scan error dictionary.
        /// </summary>
        internal static Dictionary<NorvirexScanState, ElravoCoreErrorCode> scanErrorDic = new Dictionary<NorvirexScanState, ElravoCoreErrorCode>()
            {
                { NorvirexScanState.SCAN_Cancel,                ElravoCoreErrorCode.SCAN_Cancel},
                { NorvirexScanState.SCAN_Error,                 ElravoCoreErrorCode.SCAN_Error},
                { NorvirexScanState.SCAN_DoubleFeed,            ElravoCoreErrorCode.SCAN_DoubleFeed},
                { NorvirexScanState.SCAN_PaperSizeError,        ElravoCoreErrorCode.SCAN_PaperSizeError},
                { NorvirexScanState.SCAN_ResourceMemoryFull,    ElravoCoreErrorCode.SCAN_ResourceMemoryFull},
                { NorvirexScanState.SCAN_DeviceStatusError,     ElravoCoreErrorCode.SCAN_DeviceStatusError},
                { NorvirexScanState.SCAN_PrinterNotFound,       ElravoCoreErrorCode.SCAN_PrinterNotFound},
                { NorvirexScanState.SCAN_PrinterNotFoundBySNMP, ElravoCoreErrorCode.SCAN_PrinterNotFound},
                { NorvirexScanState.SCAN_DeviceBusy,            ElravoCoreErrorCode.SCAN_DeviceBusy},
                { NorvirexScanState.SCAN_DevicePowerOff,        ElravoCoreErrorCode.SCAN_DevicePowerOff},
                { NorvirexScanState.SCAN_DeleteError,           ElravoCoreErrorCode.SCAN_DeleteError},
                { NorvirexScanState.SCAN_JamError,              ElravoCoreErrorCode.SCAN_JamError},
                { NorvirexScanState.SCAN_DocumentExists,        ElravoCoreErrorCode.SCAN_DocumentExists},
                { NorvirexScanState.SCAN_DocumentIsAbent,       ElravoCoreErrorCode.SCAN_DocumentIsAbent},
                { NorvirexScanState.SCAN_DocumentIsNotAbent,    ElravoCoreErrorCode.SCAN_DocumentIsNotAbent},
                { NorvirexScanState.SCAN_PageProgress,          ElravoCoreErrorCode.SCAN_ProductionPleaseManually},
                { NorvirexScanState.SCAN_DocumentFileOpenEvent, ElravoCoreErrorCode.SCAN_NewScanServiceError},
                { NorvirexScanState.SCAN_CoverOpen,             ElravoCoreErrorCode.SCAN_CoverOpen},
                { NorvirexScanState.SCAN_DiskCapacityOver,      ElravoCoreErrorCode.SCAN_DiskCapacityOver},
                { NorvirexScanState.SCAN_TransmitFileSizeOver,  ElravoCoreErrorCode.SCAN_TransmitFileSizeOver},
                { NorvirexScanState.SCAN_APeelError,            ElravoCoreErrorCode.UNKNOWN_ERROR},
                { NorvirexScanState.SCAN_BasicAuthFail,         ElravoCoreErrorCode.SCAN_BasicAuthFail},
                { NorvirexScanState.SCAN_Authentication,        ElravoCoreErrorCode.SCAN_Authentication},
                { NorvirexScanState.SCAN_SNMPError,             ElravoCoreErrorCode.SCAN_SNMPError},
                { NorvirexScanState.SCAN_SendingCountOver,      ElravoCoreErrorCode.SCAN_SendingCountOver},
                { NorvirexScanState.SCAN_SendingRestriction,    ElravoCoreErrorCode.SCAN_SendingRestriction},
            };

        /// <summary>
        /// Sets the device info.
        /// Mac implementation.
        /// </summary>
        /// <returns>The device info.</returns>
        /// <param name="deviceInfocap">Device info cap.</param>
        /// <param name="capability">Capability.</param>
        public virtual bool SetDeviceInfo(DeviceInfoCapability deviceInfocap, ScanCapability capability = null)
        {
            // Every path writes a START log here and an END log before it leaves, and .Wait()
            // makes this synchronous method block until each log write completes.
            LogOutput.LogWriteAsync(
                LogOutput.Event.START,
                "",
                1,
                null,
                LogOutput.oc(deviceInfocap)
            ).Wait();

            DeviceInfo deviceInfo = null;
            try
            {
                #region --check--
                // The wrapper is created only once per instance. When it already exists, the
                // method returns true without reading deviceInfocap or capability, so a later call
                // cannot switch the service to another device.
                if (scanServiceWrapper == null)
                {
                    //deviceInfo
                    ElravoDeviceInfoCapabilityToADKDeviceInfo deviceInfoConverter = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfocap);
                    deviceInfo = deviceInfoConverter.GetDeviceInfo();

                    //scanCapabilities
                    ElravoScanCapabilityToADKScanCapabilities elravoScanCapConverter = new ElravoScanCapabilityToADKScanCapabilities(capability);
                    var adkScanCapabilities = elravoScanCapConverter.GetScanCapabilities();

                    //serviceWrapper
                    var createdWrapper = RDI.Resolve<IADKScanServiceWrapper>();
                    // The resolved wrapper goes into the field only after CreateService returns.
                    // If creation throws, the field stays null and the next SetDeviceInfo call
                    // tries again.
                    createdWrapper.CreateService(deviceInfo, adkScanCapabilities);
                    scanServiceWrapper = createdWrapper;
                }

                if (scanServiceWrapper == null)
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.SCAN_NewScanServiceError);
                }
                #endregion--check--
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(
                    LogOutput.Event.END,
                    "",
                    1,
                    null,
                    LogOutput.ObjectContainer(ex, scanServiceWrapper)
                ).Wait();

                // Any failure, including one from a converter, comes out as a ElravoCoreException
                // after the END log.
                throw ElravoCoreException.ConvertToElravoCoreException(ex) as ElravoCoreException;
            }

            LogOutput.LogWriteAsync(
                LogOutput.Event.END,
                "",
                1,
                null,
                LogOutput.ObjectContainer(true)
            ).Wait();

            // Success is reported only through this return value of true; every failure leaves
            // through the exception above.
            return true;
        }

        /// <summary>
        /// Gets the scan capabilities.
        /// </summary>
        /// <returns>The scan capabilities.</returns>
        public virtual async Task<ScanCapability> GetScanCapabilities()
        {
            // Relies on SetDeviceInfo having created scanServiceWrapper. If the field is still
            // null, the call inside Task.Run throws and the catch below converts that exception
            // like any other.
            await LogOutput.LogWriteAsync(
                LogOutput.Event.START,
                "",
                1,
                null,
                null
            ).ConfigureAwait(false);

            ScanCapabilities adkCapability = null;
            ScanCapability elravoCapability = null;
            try
            {
                //get capability from device
                await Task.Run(() =>
                {
                    // The wrapper call is synchronous and fills adkCapability through an out
                    // parameter, so it runs inside Task.Run to keep the calling thread free while
                    // the device answers.
                    var serviceRet = scanServiceWrapper.GetScanCapabilities(out adkCapability);

                    // Any state other than SCAN_NoError counts as a failure here, including
                    // SCAN_PageProgress, which the scan path treats as a normal event.
                    if (serviceRet.State != NorvirexScanState.SCAN_NoError)
                    {
                        LogOutput.LogWriteAsync(
                            LogOutput.Event.END,
                            "",
                            1,
                            null,
                            LogOutput.ObjectContainer(serviceRet)
                        ).Wait();

                        // A failing state keeps the device's Detail text, and its code is mapped
                        // through scanErrorDic. For example, SCAN_PrinterNotFoundBySNMP becomes
                        // SCAN_PrinterNotFound, and a state with no entry gives code 0.
                        throw new ElravoCoreException(serviceRet.Detail, ConvertFromADKScanErrorCodeToElravoErrorCode(serviceRet.State));
                    }

                    //convert ADK capability to Elravo capability
                    var r2a = new ADKScanCapabilitiesToElravoScanCapability(adkCapability);
                    elravoCapability = r2a.GetElravoScanCapability();
                }
                ).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside the Task.Run lambda, including the one above, surface
                // here from the await, so a failing state is logged once inside the lambda and
                // again here.
                LogOutput.LogWriteAsync(
                    LogOutput.Event.END,
                    "",
                    1,
                    null,
                    LogOutput.ObjectContainer(ex, scanServiceWrapper)
                ).Wait();

                throw ElravoCoreException.ConvertToElravoCoreException(ex) as ElravoCoreException;
            }

            await LogOutput.LogWriteAsync(
                LogOutput.Event.END,
                "",
                1,
                null,
                LogOutput.ObjectContainer(elravoCapability)
            ).ConfigureAwait(false);

            return elravoCapability;
        }

        /// <summary>
        /// Looks up a kit state in the shared scanErrorDic. Several states share one Elravo code,
        /// such as both printer-not-found states. SCAN_NoError has no entry, so it and any other
        /// unlisted state yield the enum's zero value.
        /// </summary>
        ElravoCoreErrorCode ConvertFromADKScanErrorCodeToElravoErrorCode(NorvirexScanState state)
        {
            ElravoCoreErrorCode errorCode = 0;
            if (scanErrorDic.ContainsKey(state))
            {
                errorCode = scanErrorDic[state];
            }

            return errorCode;
        }

        /// <summary>
        /// Starts the scan.
        /// Mac implementation.
        /// </summary>
        /// <returns>The scan.</returns>
        /// <param name="param">Parameter.</param>
        /// <param name="statusCallback">Status callback.</param>
        /// <param name="progressCallback">Progress callback.</param>
        /// <param name="pageProgressCallback">Page progress callback.</param>
        public async Task<ADKScanResult> StartScan(ScanProviderParam param, Action<ADKScanStatus> statusCallback, Action<ADKScanProgress> progressCallback, Action<ADKScanPageProgress> pageProgressCallback)
        {
            await LogOutput.LogWriteAsync(
                LogOutput.Event.START,
                "",
                1,
                null,
                LogOutput.ObjectContainer(param)
            ).ConfigureAwait(false);

            Norvirex.AppDevKit.Scan.ScanTicket scanTicket = null;

            ADKScanResult adkScanResult;
            // The callback object creates the ADKScanResult and hands it back through the out
            // parameter. The writes it makes on completion therefore land in the same object this
            // method returns.
            scanResultCallbackImpl = new ScanResultCallbackImpl(statusCallback, progressCallback, out adkScanResult);
            var adkScanStatus = new ADKScanStatus();
            // This START status is the first one sent to the status callback. Its ErrorInfo
            // carries NCAPIException, the same code the success path attaches.
            adkScanStatus.State = BaseFuncState.START;
            adkScanStatus.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.NCAPIException);
            adkScanResult.ADKScanStatus = adkScanStatus;

            // Page progress needs no waiting or locking, so this object only forwards page events
            // to the caller.
            scanPageProgressCallbackImpl = new ScanPageProgressCallbackImpl(pageProgressCallback);

            //convert from func to adk and check parameter
            try
            {
                var ticket = new ScanFuncToScanADK(param);
                // Parameter checking happens inside the ticket conversion, so an invalid
                // ScanProviderParam throws here before any device call.
                scanTicket = ticket.GetScanTicket();
            }
            catch (Exception ex)
            {
                // A conversion failure is not thrown. The method returns the result with State
                // ERROR and the converted error, and no status callback is made because the START
                // status has not been sent yet.
                adkScanResult.State = BaseFuncState.ERROR;
                var adkStatus = new ADKScanStatus();
                adkStatus.State = BaseFuncState.ERROR;
                adkStatus.ErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex));
                adkScanResult.ADKScanStatus = adkStatus;

                // The callback object is disposed here because the try/finally that normally
                // disposes it is not reached on this path.
                scanResultCallbackImpl.Dispose();
                scanResultCallbackImpl = null;

                LogOutput.LogWriteAsync(
                    LogOutput.Event.FAILED_UNHANDLED_EXCEPTION,
                    "End by Exception",
                    8, 
                    null,
                    LogOutput.ObjectContainer(ex, adkStatus, adkScanResult)
                ).Wait();
                return adkScanResult;
            }

            // The scan goes through scanServiceWrapper, so SetDeviceInfo must have succeeded
            // before StartScan is called.
            try
            {
                // START is reported before the cancel check, so the caller sees START even when
                // the scan is cancelled before it reaches the device.
                scanResultCallbackImpl.CallStatusCallback(adkScanStatus);
                //check cancelRequest
                if (cancelRequest)
                {
                    // If an earlier Abort set cancelRequest, the device is never started.
                    // CallCancelCallback sends SCAN_Cancel as the final status and fills the
                    // result, so no wait is needed on this path.
                    adkScanStatus = scanResultCallbackImpl.CallCancelCallback();
                }
                else
                {
                    //start scan
                    await scanServiceWrapper.Start(scanTicket, scanResultCallbackImpl, scanPageProgressCallbackImpl).ConfigureAwait(false);
                
                    // Start returns before the scan ends. This blocks a pool thread on the
                    // callback's event until a final status arrives through ScanResultCallback,
                    // and the wait has no timeout.
                    await Task.Run(() => {
                        //wait scan result
                        scanResultCallbackImpl.StatusCallbackWait();
                    }).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // A failure from Start or from a callback is converted, given the exception
                // message, and reported as an ERROR status before being rethrown.
                var elravoException = ElravoCoreException.ConvertToElravoCoreException(ex);
                adkScanStatus.ErrorInfo = new ElravoErrorInfo(elravoException, ex.Message);
                adkScanStatus.State = BaseFuncState.ERROR;
                // If a final status was already delivered, noticeFlag is false and this report is
                // dropped, so adkScanResult keeps the earlier outcome while the exception is still
                // thrown.
                scanResultCallbackImpl.CallStatusCallback(adkScanStatus, true);

                LogOutput.LogWriteAsync(
                    LogOutput.Event.END,
                    "",
                    1,
                    null,
                    LogOutput.ObjectContainer(elravoException, adkScanStatus, scanServiceWrapper)
                ).Wait();

                // The throw happens after the finally block below has disposed the callback and
                // reset cancelRequest.
                throw elravoException;
            }
            finally
            {
                //callback instance dispose
                lock (lockobj)
                {
                    // Disposal runs under lockobj, the lock Abort takes, so clearing the field and
                    // resetting the flag never interleave with an Abort call. Once disposed, late
                    // kit callbacks for this scan return without doing anything.
                    scanResultCallbackImpl.Dispose();
                    scanResultCallbackImpl = null;
                    // Resetting here means an Abort affects only the scan in progress. If no scan
                    // is running, the flag stays set until the next StartScan, which then cancels
                    // at once.
                    cancelRequest = false;
                }
            }

            await LogOutput.LogWriteAsync(
                LogOutput.Event.END,
                "",
                1,
                null,
                LogOutput.ObjectContainer(adkScanResult, cancelRequest)
            ).ConfigureAwait(false);

            // Device-reported failures and cancellation come back here normally with State ERROR;
            // only exceptions from the start sequence are thrown.
            return adkScanResult;
        }

        /// <summary>
        /// Abort this instance.
        /// Mac implementation.
        /// </summary>
        public void Abort()
        {
            // Abort may be called from another thread while StartScan is blocked waiting for the
            // final status.
            LogOutput.LogWriteAsync(
                LogOutput.Event.START,
                "",
                1,
                null,
                LogOutput.ObjectContainer(lockobj, scanServiceWrapper)
            ).Wait();

            lock (lockobj)
            {
                // StartScan reads the flag only before it starts the device; after that, only the
                // wrapper's Abort acts on the running scan. If Abort comes before SetDeviceInfo,
                // only the flag is set.
                cancelRequest = true;
                if (scanServiceWrapper != null)
                {
                    // The wrapper's Abort runs under lockobj, so it never overlaps the disposal in
                    // StartScan's finally block.
                    scanServiceWrapper.Abort();
                }
            }

            LogOutput.LogWriteAsync(
                LogOutput.Event.END,
                "",
                1,
                null,
                LogOutput.ObjectContainer(lockobj, scanServiceWrapper)
            ).Wait();
        }

        /// <summary>
        /// Checks the document existence.
        /// Mac implementation.
        /// </summary>
        /// <returns>The document existence.</returns>
        /// <param name="source">Source.</param>
        public async Task<bool> CheckDocumentExistence(Elravo.Common.Descriptor.Element.ScanPaperSource source)
        {
            // Like the capability query, this uses scanServiceWrapper and so needs SetDeviceInfo
            // to have run first.
            await LogOutput.LogWriteAsync(
                LogOutput.Event.START,
                "",
                1,
                null,
                LogOutput.ObjectContainer(source)
            ).ConfigureAwait(false);

            bool exists;

            // Source conversion runs outside the try below, so its exceptions reach the caller
            // unchanged and without an END log.
            var adkSource = ScanPaperSourceElementConverter.Convert(source);

            var ret = await Task.Run(() =>
            {
                try
                {
                    // exists is filled through the out parameter of a synchronous wrapper call,
                    // which is why the whole check runs in Task.Run.
                    var serviceRet = scanServiceWrapper.CheckDocumentExist(adkSource, out exists);

                    if (serviceRet.State != NorvirexScanState.SCAN_NoError)
                    {
                        LogOutput.LogWriteAsync(
                            LogOutput.Event.END,
                            "",
                            1,
                            null,
                            LogOutput.ObjectContainer(serviceRet)
                        ).Wait();
                        // Unlike GetScanCapabilities, any failing state here becomes
                        // UNKNOWN_ERROR. The actual state and its Detail appear only in the log
                        // above.
                        throw new ElravoCoreException(ElravoCoreErrorCode.UNKNOWN_ERROR);
                    }
                }
                catch (Exception ex)
                {
                    LogOutput.LogWriteAsync(
                        LogOutput.Event.END,
                        "",
                        1,
                        null,
                        LogOutput.ObjectContainer(ex, scanServiceWrapper)
                    ).Wait();

                    throw ElravoCoreException.ConvertToElravoCoreException(ex) as ElravoCoreException;
                }

                // The END log and the return both happen inside the lambda, so the logged value is
                // exactly the one the awaiting caller receives.
                LogOutput.LogWriteAsync(
                    LogOutput.Event.END,
                    "",
                    1,
                    null,
                    LogOutput.ObjectContainer(exists)
                ).Wait();

                return exists;
            }).ConfigureAwait(false);

            return ret;
        }

        /// <summary>
        /// Scan page progress callback implement
        /// </summary>
        class ScanPageProgressCallbackImpl : DisposableBase, Norvirex.AppDevKit.Scan.ScanPageProgressCallback
        {
            /// <summary>
            /// The page progress call back.
            /// </summary>
            Action<Elravo.Functions.ADK.ADKScanPageProgress> pageProgressCallback;

            /// <summary>
            /// Initializes a new instance of the <see cref="T:Elravo.ADK.ADKScan.ScanPageProgressCallbackImpl"/> class.
            /// </summary>
            /// <param name="pageProgressCallback">Page progress callback.</param>
            public ScanPageProgressCallbackImpl(Action<Elravo.Functions.ADK.ADKScanPageProgress> pageProgressCallback)
            {
                // A null callback is allowed, in which case page events are dropped.
                this.pageProgressCallback = pageProgressCallback;
            }

            /// <summary>
            /// Scans the page progress callback.
            /// </summary>
            /// <param name="result">Result.</param>
            /// <param name="Progress">Progress.</param>
            /// <param name="PageIndex">Page index.</param>
            public void ScanPageProgressCallback(Norvirex.AppDevKit.Scan.ScanServiceResult result, int Progress, int PageIndex)
            {
                // The ScanServiceResult is not examined, and unlike the progress and status
                // callbacks this path checks neither noticeFlag nor disposal.
                pageProgressCallback?.Invoke(new ADKScanPageProgress { PageIndex = PageIndex, Progress = Progress });
            }


        }

        /// <summary>
        /// Scan result callback implement.
        /// </summary>
        class ScanResultCallbackImpl : DisposableBase, Norvirex.AppDevKit.Scan.ScanResultCallback
        {
            /// <summary>
            /// The status call back.
            /// </summary>
            Action<ADKScanStatus> statusCallback;

            /// <summary>
            /// The progress call back.
            /// </summary>
            Action<ADKScanProgress> progressCallback;

            /// <summary>
            /// The manual reset event slim.
            /// </summary>
            private readonly ManualResetEventSlim mre = new ManualResetEventSlim(false);

            /// <summary>
            /// The semaphore slim.
            /// </summary>
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);

            /// <summary>
            /// The noticeFlag flag.
            /// </summary>
            private bool noticeFlag = true;

            /// <summary>
            /// The ADK scan result.
            /// </summary>
            private ADKScanResult adkScanResult;

            /// <summary>
            /// The scanned image list.
            /// </summary>
            private Dictionary<int, System.IO.FileInfo> scannedImageList;

            /// <summary>
            /// The disposedCallback.
            /// </summary>
            private bool disposedCallback = false;

            /// <summary>
            /// The blank page list.
            /// </summary>
            private List<int> blankPageList = new List<int>();


            /// <summary>
            /// Initializes a new instance of the <see cref="T:Elravo.ADK.ADKScan.ScanResultCallbackImpl"/> class.
            /// </summary>
            /// <param name="statusCallback">Status callback.</param>
            /// <param name="progressCallback">Progress callback.</param>
            public ScanResultCallbackImpl(Action<ADKScanStatus> statusCallback, Action<ADKScanProgress> progressCallback, out ADKScanResult _adkScanResult)
            {
                // statusCallback and progressCallback are invoked later without null checks, so
                // both must be non-null once a scan reaches them.
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                // imagePathList starts empty, so the result holds a list rather than null even
                // before completion.
                adkScanResult = new ADKScanResult() { imagePathList = new List<string>() };   
                _adkScanResult = adkScanResult;
                // Pages are keyed by PageIndex, so pages that arrive out of order are sorted when
                // the final list is built. Add throws ArgumentException if the same PageIndex is
                // reported twice.
                scannedImageList = new Dictionary<int, System.IO.FileInfo>();
            }

            /// <summary>
            /// Scans the result callback.
            /// This method is processed for scaned image callback
            /// Mac implementation.
            /// </summary>
            /// <param name="result">Result.</param>
            /// <param name="images">Images.</param>
            public void ScanResultCallback(ScanServiceResult result, ScannedImage image)
            {
                // SCAN_PageProgress marks one finished page. Any other state is the final event of
                // the scan, and on success its image, when present, is the last page.
                if (result.State == NorvirexScanState.SCAN_PageProgress)
                {
                    scannedImageList.Add(image.PageIndex, image.ImagePath);

                    // Count is the number of pages recorded so far, this one included: with pages
                    // 1, 2 and 3 delivered, the third event carries Count 3. A page with a null
                    // ImagePath still counts here but is left out of imagePathList at the end.
                    ADKScanProgress adkScanProgress = new ADKScanProgress()
                    {
                        ImagePath = image.ImagePath?.FullName,
                        PageIndex = image.PageIndex,
                        Count = scannedImageList?.Count() ?? 0,
                        IsBlankPage = image.IsBlank
                    };

                    CallProgressCallback(adkScanProgress);

                    //Add blank page 
                    if (image.IsBlank)
                    {
                        // Blank pages keep their entry in scannedImageList as well; this list only
                        // records where to insert nulls in the final result.
                        blankPageList.Add(image.PageIndex);
                    }
                }
                else
                {
                    //Prepare scan result
                    var adkScanStatus = new ADKScanStatus() { Detail = result.Detail, State = BaseFuncState.ERROR };

                    //Success.. Last progress callback
                    if (result.State == NorvirexScanState.SCAN_NoError)
                    {
                        //Progress callback
                        if (image != null)
                        {
                            scannedImageList.Add(image.PageIndex, image.ImagePath);

                            ADKScanProgress adkScanProgress = new ADKScanProgress()
                            {
                                ImagePath = image.ImagePath?.FullName,
                                PageIndex = image.PageIndex,
                                Count = scannedImageList?.Count() ?? 0,
                                IsBlankPage = image.IsBlank
                            };

                            CallProgressCallback(adkScanProgress);

                            //Add blank page 
                            if (image.IsBlank)
                            {
                                blankPageList.Add(image.PageIndex);
                            }
                        }

                        //Add scan result
                        adkScanStatus.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.NCAPIException, result.Detail);  
                        // SUCCESS is set only on this path; every other final status keeps the
                        // ERROR state given when it was created.
                        adkScanStatus.State = BaseFuncState.SUCCESS;

                        if(result.PushScanInformation != null)
                        {
                            // Push scan information is converted only when the device supplied it;
                            // otherwise the status leaves it unset.
                            adkScanStatus.PushScanInformation = new ADKPushScanInfoToElravoPushScanInfo(result.PushScanInformation).GetElravoPushScanInfo();
                        }

                        //Get image list
                        var items =
                            from s in scannedImageList
                            where s.Value != null
                            orderby s.Key
                            select s.Value.FullName;

                        // Paths are ordered by page number rather than arrival order, and pages
                        // whose ImagePath was null are dropped.
                        adkScanResult.imagePathList = items.ToList();
                        //add blank page
                        foreach (var pageIndex in blankPageList.OrderBy(p => p))
                        {
                            // Puts a null at each blank page's place so the list lines up with
                            // page numbers. This assumes PageIndex counts from 1: blanks at pages
                            // 2 and 4 of five scanned paths give path1, null, path2, null, path3,
                            // path4, path5. Inserting in ascending page order keeps earlier
                            // positions fixed.
                            adkScanResult.imagePathList.Insert((pageIndex - 1), null);
                        }
                        //Complete scan
                        CallStatusCallback(adkScanStatus, true);
                    }
                    else
                    {
                        //Scan error
                        ElravoCoreErrorCode errorCode = 0;
                        // This is the same lookup as ConvertFromADKScanErrorCodeToElravoErrorCode;
                        // an unmapped state leaves code 0.
                        if (ADKScan.scanErrorDic.ContainsKey(result.State))
                        {
                            errorCode = ADKScan.scanErrorDic[result.State];
                        }

                        // The error status keeps State ERROR and the device Detail it was created
                        // with.
                        adkScanStatus.ErrorInfo = new ElravoErrorInfo(errorCode);

                        //Get image list
                        var items =
                            from s in scannedImageList
                            where s.Value != null
                            orderby s.Key
                            select s.Value.FullName;
                        if (items != null)
                        {
                            // Pages finished before the failure are still returned, in page order
                            // with blank placeholders, alongside the error status.
                            adkScanResult.imagePathList = items.ToList();
                            //add blank page
                            foreach (var pageIndex in blankPageList.OrderBy(p => p))
                            {
                                // List.Insert accepts only positions from 0 to the current count,
                                // so a blank PageIndex outside 1 to count+1 throws
                                // ArgumentOutOfRangeException from this callback.
                                adkScanResult.imagePathList.Insert((pageIndex - 1), null);
                            }
                        }

                        //Complete scan
                        CallStatusCallback(adkScanStatus, true);
                    }
                }
            }

            /// <summary>
            /// Calls the progress callback.
            /// </summary>
            /// <param name="adkScanProgress">ADK scan progress.</param>
            public void CallProgressCallback(ADKScanProgress adkScanProgress)
            {
                // Returns quietly once StartScan has disposed this object, so progress events
                // after the scan ends reach no one.
                if (disposedCallback) return;
      
                // The semaphore allows one callback at a time, so progress and status calls from
                // different threads are delivered one after another, and noticeFlag is read and
                // cleared under it.
                sem.Wait();
                // After a final status, noticeFlag is false and further progress events are
                // dropped.
                if (noticeFlag)
                {
                    progressCallback.Invoke(adkScanProgress);
                }
                sem.Release();
            }

            /// <summary>
            /// Statuses the callback wait.
            /// </summary>
            public void StatusCallbackWait()
            {
                // Blocks with no timeout until CallStatusCallback sets the event on a final
                // status. Once set, the event stays set, and each scan uses a new instance.
                mre.Wait();
            }

            /// <summary>
            /// Calls the status callback.
            /// </summary>
            /// <param name="adkScanStatus">ADK scan status.</param>
            /// <param name="lastFlag">A last flag. If true process is end.</param>
            public void CallStatusCallback(ADKScanStatus adkScanStatus, bool lastFlag = false)
            {
                if (disposedCallback) return;

                bool releaseWaiter = false;
                sem.Wait();
                try
                {
                if (noticeFlag)
                {
                    statusCallback.Invoke(adkScanStatus);
                    // Only the first final status is stored and released. Later calls with
                    // lastFlag find noticeFlag false and change nothing, which also keeps
                    // StartScan's own error report from overwriting a completed result.
                    if (lastFlag)
                    {
                        adkScanResult.ADKScanStatus = adkScanStatus;
                        adkScanResult.State = adkScanStatus.State;
                        // StartScan, which is blocked in StatusCallbackWait, is released after the
                        // semaphore. The result fields are written before the event is set, so the
                        // waiting thread reads the final state.
                        releaseWaiter = true;
                        noticeFlag = false;
                    }
                }
                }
                finally
                {
                    sem.Release();
                }
                if (releaseWaiter)
                {
                    mre.Set();
                }
            }

            /// <summary>
            /// Calls the cancel callback.
            /// </summary>
            /// <returns>The cancel callback.</returns>
            public ADKScanStatus CallCancelCallback()
            {
                // Builds the cancel outcome without touching the device. State ERROR with
                // SCAN_Cancel is stored in the result and delivered as the final status, which
                // also sets the wait event.
                ADKScanStatus adkScanStatus = new ADKScanStatus();
                adkScanStatus.State = BaseFuncState.ERROR;
                adkScanStatus.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.SCAN_Cancel);
                adkScanResult.ADKScanStatus = adkScanStatus;
                CallStatusCallback(adkScanStatus, true);

                return adkScanStatus;
            }

            /// <summary>
            /// Dispose th instance.
            /// </summary>
            /// <param name="disposing">If set to <c>true</c> disposing.</param>
            protected override void Dispose(bool disposing)
            {
                // Dispose runs at most once, and the flag makes CallProgressCallback and
                // CallStatusCallback return early from then on.
                if (disposedCallback) return;

                // The event and semaphore are disposed only when disposing is true; otherwise only
                // the flag is set.
                if (disposing)
                {
                    if (mre != null)
                        mre.Dispose();

                    if (sem != null)
                        sem.Dispose();
                }

                disposedCallback = true;
            }
        }
    }
}
