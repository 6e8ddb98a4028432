/*
 * Adapts one shared, static scan core to the ScanService contract, so that every instance of this
 * class talks to the device through the same core. The constructor keeps one core alive for one
 * device at a time, and each method that touches the core first selects its own device again
 * whenever currentDeviceUniqueId shows another device was selected. Start awaits Scan, which runs
 * a polling loop on the thread pool. That loop hands each finished page to the caller's callback
 * after ReadImage has saved it as a file, and it reports progress along the way. When a connection
 * error occurs, Start checks the device again and retries once. Abort cooperates with the loop
 * through _cancelToken under cancelLockObj, and ConvertErrorCode maps core error codes to
 * ScanState through the two lookup tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// this is scan service adapter for the device platform core bundle.
    /// </summary>
    public class ScanCoreService : ScanService
    {
        /// <summary>
        /// Static, so it is shared by all instances whatever their device. It is only valid
        /// together with currentDeviceUniqueId, which records which device it currently has
        /// selected.
        /// </summary>
        private static ScanCoreApi _core;
        /// <summary>
        /// Per-instance encoder that ReadImage uses to write each page in the requested file
        /// format.
        /// </summary>
        private ScanCoreDataSaveAs _saveAs = new ScanCoreDataSaveAs();

        /// <summary>
        /// Set by Abort and reset to false once Scan's task has finished; both sides touch it
        /// around cancelLockObj.
        /// </summary>
        private bool cancelRequest = false;
        /// <summary>
        /// Guards _cancelToken and cancelRequest, which are shared between Abort on the caller's
        /// thread and the scanning task on the thread pool.
        /// </summary>
        private object cancelLockObj = new object();
        // do not use CancellationTokenSource's state for ua user because it does not the same actions as abort for ADK
        private CancellationTokenSource _cancelToken;

        // from tx-start to tx-caompleted time for TWAIN and WIA is divided 80% and 90% 
        // so, this service uses 80% for its own
        private const int dataTxPercentage = 80;
        /// <summary>
        /// This holds the UniqueID of the device the shared core has selected. It is reset to empty
        /// when that core is disposed, so the next constructor always creates a fresh one.
        /// </summary>
        private static string currentDeviceUniqueId = String.Empty;

        /// <summary>
        /// Example: the core was made for device A, and a service is now built for device B, so A's
        /// core is disposed and a new core is created with B selected. A second service for A would
        /// instead reuse the existing core with no new selection.
        /// </summary>
        internal ScanCoreService(DeviceInfo deviceInfo) : base(deviceInfo)
        {
            // A different device disposes the shared core before a new one is made. A service made
            // earlier for another device selects its own device again before it uses the core.
            if (_core != null && !currentDeviceUniqueId.Equals(deviceInfo.UniqueID))
            {
                _core.Dispose();
                _core = null;
                currentDeviceUniqueId = String.Empty;
            }
            if (_core == null)
            {
                // The null-conditional call means no device is selected if CreateInstance gives
                // null, but the unique ID is still recorded, so later methods will not try to
                // select it again.
                _core = ScanCoreApi.CreateInstance("bundleID", false);
                _core?.SetSelectedDeviceInfo(deviceInfo);
                currentDeviceUniqueId = deviceInfo.UniqueID;
            }
        }

        /// <summary>
        /// Rebuilds a service from capabilities that GetScanCapabilities filled in, since only
        /// those carry DevicePersistentInfo. The constructor then reuses or replaces the shared
        /// core exactly as it does for a fresh DeviceInfo.
        /// </summary>
        internal static ScanCoreService RestoreServiceInternal(ScanCapabilities capabilities)
        {
            var serialized = capabilities.SerializedData;
            if (serialized == null || string.IsNullOrEmpty(serialized.DevicePersistentInfo))
            {
                throw new InvalidOperationException("ScanCapabilities must be restored for appropriate SerializableObject, or which had been generated for DeviceInfo.");
            }
            return new ScanCoreService(new DeviceInfo(serialized.DevicePersistentInfo));
        }

        /// <summary>
        /// "this method can access device and get actual information."
        /// </summary>
        /// <param name="capabilities"></param>
        /// <returns></returns>
        public override ScanServiceResult GetScanCapabilities(out ScanCapabilities capabilities)
        {
            // Without a core there is nothing to query, so the out value is cleared before the
            // exception leaves the method.
            if (_core == null)
            {
                capabilities = null;
                throw new ArgumentNullException();
            }

            string addressString;
            // The device is checked with a new connection before the core is asked anything, so a
            // missing device or a broken system interface is reported as its own state rather than
            // as a core error code.
            var status = IsDeviceConnected(_deviceInfo, out addressString);
            if (status == DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound)
            {
                capabilities = null;
                return new ScanServiceResult()
                {
                    State = ScanState.ErrorDeviceIsNotFound,
                    Detail = "The selected device could not be found.",
                    ErrorLocation = new System.Diagnostics.StackTrace(),
                };
            }
            if (status == DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure)
            {
                capabilities = null;
                return new ScanServiceResult()
                {
                    State = ScanState.ErrorSystemInterfaceAccessFailure,
                    Detail = "System interface for connection to pointed device could not been accessed properly. Please check if system interface works normally.",
                    ErrorLocation = new System.Diagnostics.StackTrace(),
                };
            }
            // Any status other than the three tested here skips the address update and queries
            // with the current selection.
            if (status == DeviceConnectionChecker.DeviceValidationStatus.Validated)
            {
                if (addressString != null)
                {
                    // modify devin if network
                    var cpDevInfo = new DeviceInfo(_deviceInfo.GetPersistentInfo());
                    cpDevInfo.ConnectionInfo.IPAddress = addressString;
                    _core.SetSelectedDeviceInfo(cpDevInfo);
                    currentDeviceUniqueId = _deviceInfo.UniqueID;
                }
            }

            var ret = new ScanServiceResult() { };
            var result = _core.QueryDeviceCapabilities(out capabilities);
            // Only the top byte of a failing code is inspected. Example: 0x40000123 & 0xFF000000
            // gives 0x40000000, which is a connection failure. 0x70000005 gives ErrorOthers here,
            // although ConvertErrorCode would map the same code to ErrorInvalidParam.
            if (result != 0u)
            {
                capabilities = null;
                ret.ErrorLocation = new System.Diagnostics.StackTrace();
                if ((result & 0xFF000000u) == 0x40000000u)
                {
                    ret.State = ScanState.ErrorConnectionFailure;
                }
                else
                {
                    ret.State = ScanState.ErrorOthers;
                }
                return ret;
            }

            // Embeds the device's persistent info and the serialized capabilities, which
            // RestoreServiceInternal later needs to rebuild a service. The extra data is left
            // empty.
            capabilities.SerializedData = new ScanSerializableObject(_deviceInfo, capabilities, null);

            // Success is reported with a new result whose fields are left at their defaults.
            return new ScanServiceResult();
        }

        /// <summary>
        /// this returns a value indicating whether device with _deviceInfo is connected.
        /// </summary>
        /// <remarks>this method always checks connection with new connection.
        /// Some printers use IDENTIFICATION command for USB connection whether it could be possible or not.
        /// </remarks>
        /// <param name="deviceInfo">the device informaion of device which printer sevice commect to/disconnect from.</param>
        /// <param name="address">IP address if deviceInfo is OK.</param>
        /// <returns>the result of connection check with DeviceValidationStatus.</returns>
        private DeviceConnectionChecker.DeviceValidationStatus IsDeviceConnected(DeviceInfo deviceInfo, out string address)
        {
            // Network devices get their address from the checker. USB devices get a composed
            // vendor;product;serial string, and the checker only validates them. Any other
            // interface returns a null address and UnexpectedFailure without any check.
            DeviceConnectionChecker.DeviceValidationStatus ret;

            if (deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
            {
                ret = DeviceConnectionChecker.IsNetworkDeviceConnected(deviceInfo, out address);
            }
            else if (deviceInfo.ConnectionInfo.Interface == ConnectionType.Usb)
            {
                address = $"{deviceInfo.ConnectionInfo.VendorID};{deviceInfo.ConnectionInfo.ProductID};{deviceInfo.SerialNumber}";
                ret = DeviceConnectionChecker.IsUsbDeviceConnected(deviceInfo);
            }
            else
            {
                address = null;
                ret = DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure;
            }

            return ret;
        }

        /// <summary>
        /// this method checks a value indicating whether specified paper source has document or not.
        /// </summary>
        /// <remarks>Document placed on flatbed is not supported.</remarks>
        /// <param name="paperSource">paper source to be checked</param>
        /// <param name="exists">returns a value indicating whether document exists. if a document exists, returns true</param>
        /// <returns>the result of check</returns>
        public override ScanServiceResult CheckDocumentExist(ScanPaperSource paperSource, out bool exists)
        {
            // Selects this service's device again if another service has moved the shared core to
            // a different device since this one last used it.
            if (!currentDeviceUniqueId.Equals(_deviceInfo.UniqueID))
            {
                _core.SetSelectedDeviceInfo(_deviceInfo);
                currentDeviceUniqueId = _deviceInfo.UniqueID;
            }
            // The answer comes only from the core's ADF state, and the returned result carries no
            // error state.
            exists = _core.IsAdfInserted();
            return new ScanServiceResult();
        }

        /// <summary>
        /// start scan.
        /// </summary>
        /// <param name="ticket">specified scan settings</param>
        /// <param name="callback">scan result callback</param>
        /// <param name="progressCallback">progress callback</param>
        /// <returns>returns a task for starting scan</returns>
        public override async Task Start(ScanTicket ticket, ScanResultCallback callback, ScanPageProgressCallback progressCallback = null)
        {
            // Both are needed because every outcome, including the first error, is delivered
            // through callback.
            if (ticket == null || callback == null)
            {
                throw new ArgumentNullException("Argument must not be null.");
            }
            try
            {
                // Scan delivers pages and the final success through callback itself, so Start
                // forwards only failures, and a success is never reported twice.
                var scanResult = await Scan(ticket, callback, progressCallback).ConfigureAwait(false);
                if (scanResult.State != ScanState.Success)
                {
                    switch (scanResult.State)
                    {
                        // this case corresponds to the callback for DeviceNotFound.
                        case ScanState.ErrorConnectionFailure:
                        // A failed or timed-out scan leads to a fresh device check. A missing
                        // device or a broken interface replaces the original error; any other
                        // status selects the device again at the newly found address and retries
                        // the scan once.
                        case ScanState.ErrorConnectionTimeout:
                            // scan has failed or timed up, so do device connection check
                            string addressString;
                            var status = IsDeviceConnected(_deviceInfo, out addressString);
                            if (status == DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound)
                            {
                                callback.ScanResultCallback(new ScanServiceResult()
                                {
                                    State = ScanState.ErrorDeviceIsNotFound,
                                    Detail = "The selected device could not be found.",
                                    ErrorLocation = new System.Diagnostics.StackTrace()
                                }, null);
                                break;
                            }
                            if (status == DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure)
                            {
                                callback.ScanResultCallback(new ScanServiceResult()
                                {
                                    State = ScanState.ErrorSystemInterfaceAccessFailure,
                                    Detail = "System interface for connection to pointed device could not been accessed properly. Please check if system interface works normally.",
                                    ErrorLocation = new System.Diagnostics.StackTrace()
                                }, null);
                                break;
                            }
                            // update contection with new address
                            var newDevInfo = new DeviceInfo(_deviceInfo.GetPersistentInfo());
                            newDevInfo.ConnectionInfo.IPAddress = addressString;
                            _core.SetSelectedDeviceInfo(newDevInfo);

                            _cancelToken?.Token.ThrowIfCancellationRequested();
                            var secondScanResult = await Scan(ticket, callback, progressCallback).ConfigureAwait(false);
                            // Only the retry's failure reaches the caller, and there is no third
                            // attempt.
                            if (secondScanResult.State != ScanState.Success)
                            {
                                callback.ScanResultCallback(secondScanResult, null);
                            }
                            break;
                        // Other failures, such as cancel or device errors, are passed to the
                        // caller unchanged.
                        default:
                            callback.ScanResultCallback(scanResult, null);
                            break;
                    }
                }
            }
            finally
            {
                // Runs on every way out of Start, including exceptions thrown from Scan or the
                // retry path.
                MarkTask(false);
            }
        }

        /// <summary>
        /// While a scan is active (_cancelToken not null), the core is asked to abort first. Only
        /// if it refuses is the token cancelled, which makes the polling loop throw at its next
        /// check so Scan returns ErrorCancel. With no scan active, &amp;&amp; stops AbortScanning
        /// from being called at all.
        /// </summary>
        public override void Abort(bool force = false)
        {
            lock (cancelLockObj)
            {
                cancelRequest = true;
                if (_cancelToken != null && !_core.AbortScanning())
                {
                    _cancelToken.Cancel();
                }
            }
        }

        /// <summary>
        /// Each call creates its own token, and the task's finally disposes and clears it. The
        /// returned result goes back to Start, which decides what to forward; only pages, progress
        /// and the final success are reported from inside this method.
        /// </summary>
        private async Task<ScanServiceResult> Scan(ScanTicket ticket, ScanResultCallback callback, ScanPageProgressCallback pageProgressCallback)
        {
            lock (cancelLockObj)
            {
                _cancelToken = new CancellationTokenSource();
            }
            var result = await Task.Run(() =>
            {
                try
                {
                    lock (cancelLockObj)
                    {
                        // Catches an Abort that cancelled the token after its creation but before
                        // the task began, so the core is never told to start.
                        _cancelToken?.Token.ThrowIfCancellationRequested();
                    }

                    // the core may have been given another device's selection since this service was made
                    if (!currentDeviceUniqueId.Equals(_deviceInfo.UniqueID))
                    {
                        // Scanning needs this device selected on the shared core, so the selection
                        // is restored here.
                        _core.SetSelectedDeviceInfo(_deviceInfo);
                        currentDeviceUniqueId = _deviceInfo.UniqueID;
                    }
                    PushScanInfo pushScanInfo;
                    // pushScanInfo is attached to every page result and to the final success
                    // result.
                    _core.StartScanning(ticket, out pushScanInfo);

                    // Zero-based index passed to ReadImage; progress callbacks report it plus one
                    // as the page number.
                    var readPageNumber = 0;
                    var dataTransferPercentage = 0;
                    while (true)
                    {
                        // Statuses are polled one after another; only XferReady, AllEnd and
                        // Receiving produce callbacks, while StandBy and WaitingNextPage just loop
                        // again.
                        switch (_core.GetScanStatus())
                        {
                            case ScanApiStatus.XferReady:
                                var nextImage = new ScanServiceResult()
                                {
                                    PushScanInformation = pushScanInfo,
                                    State = ScanState.InProcessing,
                                };
                                // ReadImage runs before the callback is invoked, so the page file
                                // is already written when the caller receives it, and polling
                                // resumes only after the callback returns.
                                callback.ScanResultCallback(nextImage, ReadImage(readPageNumber, ticket.ImageQualitySetting.ColorProfile, ticket.CacheDir.FullName, pageProgressCallback, ticket?.FileTransferSetting.TransferFileType ?? FileType.JPEG));
                                // Restarts the receive-phase progress so the next page counts up
                                // from 0 again.
                                dataTransferPercentage = 0;
                                readPageNumber++;
                                break;
                            case ScanApiStatus.AllEnd:
                                var succeeded = new ScanServiceResult()
                                {
                                    PushScanInformation = pushScanInfo,
                                    State = ScanState.Success,
                                };
                                callback.ScanResultCallback(succeeded, null);
                                return succeeded;
                            case ScanApiStatus.Receiving:
                                // Progress rises by one on each Receiving poll and then stops at
                                // the cap. Example: it reports 0, 1, …, 79, then 80 on every later
                                // poll. ReadImage continues from 80 to 90 and then 100.
                                pageProgressCallback?.ScanPageProgressCallback(new ScanServiceResult() { State = ScanState.InProcessing }, dataTransferPercentage >= dataTxPercentage ? dataTxPercentage : dataTransferPercentage++, readPageNumber + 1);
                                break;
                            case ScanApiStatus.StandBy:
                            case ScanApiStatus.WaitingNextPage:
                                break;
                            default:
                                // An unknown status becomes a core error with top byte 0x10, which
                                // ConvertErrorCode maps to ErrorOthers through
                                // ScanCoreToScanServiceErrorDictionary.
                                throw new ScanCoreApi.ScanCoreException(0x10000000u);
                        }
                        lock (cancelLockObj)
                        {
                            // Cancellation is checked once per polling round, after that round's
                            // status has been handled.
                            _cancelToken?.Token.ThrowIfCancellationRequested();
                        }
                    }
                }
                catch (Exception ex) when (ex is OperationCanceledException)
                {
                    // The cancel result carries only the exception message and no ErrorLocation.
                    return new ScanServiceResult()
                    {
                        State = ScanState.ErrorCancel,
                        Detail = ex.Message,
                    };
                }
                catch (ScanCoreApi.ScanCoreException ex)
                {
                    // The core's code decides the state, and the exception's own stack trace
                    // becomes ErrorLocation.
                    ScanState state = ConvertErrorCode(ex.ScanCoreErrroCode);
                    return new ScanServiceResult()
                    {
                        State = state,
                        Detail = ex.Message,
                        ErrorLocation = ex.DiagnosticsStackTrace,
                    };
                }
                catch (OutOfMemoryException ex)
                {
                    return new ScanServiceResult()
                    {
                        State = ScanState.ErrorLowMemory,
                        Detail = ex.Message
                    };
                }
                catch (Exception ex)
                {
                    // Also catches exceptions thrown by the caller's callbacks, since they run
                    // inside this try.
                    return new ScanServiceResult()
                    {
                        State = ScanState.ErrorOthers,
                        Detail = ex.Message
                    };
                }
                finally
                {
                    // Clearing the token under the lock means an Abort arriving after the loop has
                    // ended does not call AbortScanning and has no token to cancel.
                    lock (cancelLockObj)
                    {
                        _cancelToken.Dispose();
                        _cancelToken = null;
                    }
                }
            }).ConfigureAwait(false);
            // Reset only after the task has fully finished, outside the lock.
            cancelRequest = false;
            return result;
        }

        /// <summary>
        /// Reads one page from the core and saves it as a file, reporting progress three times
        /// along the way: 80 on entry, 90 after reading, and 100 after saving. A blank page returns
        /// at once with ImagePath null, with no file written and no color profile fetched.
        /// </summary>
        private ScannedImage ReadImage(int page, bool getColorProfile, string cacheFolder = null, ScanPageProgressCallback pageProgressCallback = null, FileType fileType = FileType.JPEG)
        {
            pageProgressCallback?.ScanPageProgressCallback(new ScanServiceResult() { State = ScanState.InProcessing }, dataTxPercentage, page + 1);
            var readData = _core.ReadImageData(page);
            if (readData.IsBlank)
            {
                readData.ImagePath = null;
                return readData;
            }
            if (getColorProfile)
            {
                // The core fills this unmanaged buffer and writes the real length into
                // profileSize. The bytes are copied to a managed array only when the call returns
                // 0u, and the buffer is freed on both outcomes.
                IntPtr iccProfilePointer = Marshal.AllocCoTaskMem(200000);
                int profileSize = 0;
                var result = _core.GetIccProfile(iccProfilePointer, ref profileSize);
                if (result == 0u)
                {
                    readData.ColorProfile = new byte[profileSize];
                    Marshal.Copy(iccProfilePointer, readData.ColorProfile, 0, profileSize);
                }
                else
                {
                    readData.ColorProfile = null;
                }
                Marshal.FreeCoTaskMem(iccProfilePointer);
            }
            // The midpoint between the transfer share and 100: 80 + (100 − 80) / 2 = 90.
            pageProgressCallback?.ScanPageProgressCallback(new ScanServiceResult() { State = ScanState.InProcessing }, dataTxPercentage + ((100 - dataTxPercentage) / 2), page + 1);

            var saveFilePath = String.Empty;
            switch (fileType)
            {
                // Sharing the JPEG branch means any FileType not listed here is saved as JPEG.
                default:
                case FileType.JPEG:
                    // A random file name with its extension replaced avoids clashing with pages
                    // saved earlier. The system temp folder is used only when cacheFolder is null;
                    // Start always passes the ticket's cache directory.
                    saveFilePath = Path.Combine(cacheFolder ?? Path.GetTempPath(), Path.ChangeExtension(Path.GetRandomFileName(), ".jpg"));
                    _saveAs.Jpeg(readData.OriginalMemory.Data,
                                    readData.OriginalMemory.WidthPixel,
                                    readData.OriginalMemory.HeightPixel,
                                    readData.OriginalMemory.BitDepth,
                                    saveFilePath,
                                    readData.OriginalMemory.XResolution,
                                    readData.OriginalMemory.YResolution,
                                    getColorProfile ? readData.ColorProfile : null);
                    break;
                case FileType.PNG:
                    saveFilePath = Path.Combine(cacheFolder ?? Path.GetTempPath(), Path.ChangeExtension(Path.GetRandomFileName(), ".png"));
                    _saveAs.Png(readData.OriginalMemory.Data,
                                    readData.OriginalMemory.WidthPixel,
                                    readData.OriginalMemory.HeightPixel,
                                    readData.OriginalMemory.BitDepth,
                                    saveFilePath,
                                    readData.OriginalMemory.XResolution,
                                    readData.OriginalMemory.YResolution,
                                    getColorProfile ? readData.ColorProfile : null);
                    break;
                case FileType.BMP:
                    saveFilePath = Path.Combine(cacheFolder ?? Path.GetTempPath(), Path.ChangeExtension(Path.GetRandomFileName(), ".bmp"));
                    _saveAs.Bmp(readData.OriginalMemory.Data,
                                    readData.OriginalMemory.WidthPixel,
                                    readData.OriginalMemory.HeightPixel,
                                    readData.OriginalMemory.BitDepth,
                                    saveFilePath,
                                    readData.OriginalMemory.XResolution,
                                    readData.OriginalMemory.YResolution,
                                    getColorProfile ? readData.ColorProfile : null);
                    break;
            }

            // The page now points at the saved file, while readData still holds the raw image in
            // OriginalMemory.
            readData.ImagePath = new FileInfo(saveFilePath);

            pageProgressCallback?.ScanPageProgressCallback(new ScanServiceResult() { State = ScanState.InProcessing }, 100, page + 1);

            return readData;
        }

        /// <summary>
        /// The top byte chooses the table. Example: 0x50000091 looks up 0x91 in the device table
        /// and gives ErrorPaperJam, and 0x50001234 is not found there, so it gives ErrorOthers.
        /// 0x01000010 gives ErrorDeviceCancel, while any other 0x01xxxxxx code gives ErrorCancel.
        /// 0x70000005 gives ErrorInvalidParam through the core table, and a top byte missing from
        /// it, such as 0xC0, gives ErrorOthers.
        /// </summary>
        private ScanState ConvertErrorCode(uint bsrslt)
        {
            ScanState state;
            var scanCore = bsrslt & 0xFF000000u;
            if (scanCore == 0x50000000u)
            {
                // get error for device
                if (!DeviceErrorToScanServiceErrorDictionary.TryGetValue(bsrslt & 0x00FFFFFFu, out state))
                {
                    state = ScanState.ErrorOthers;
                }
            }
            else if (scanCore == 0x01000000u)
            {
                // get error for cancelation
                state = ScanState.ErrorCancel;
                if (bsrslt == 0x01000010u)
                {
                    state = ScanState.ErrorDeviceCancel;
                }
            }
            else
            {
                // get error for scancore
                if (ScanCoreToScanServiceErrorDictionary.TryGetValue(scanCore, out state))
                {
                    ;
                }
                else
                {
                    state = ScanState.ErrorOthers;
                }
            }
            return state;
        }

        /// <summary>
        /// Keyed by the code masked to its top byte, so each key has its low 24 bits set to zero.
        /// </summary>
        private static readonly Dictionary<uint, ScanState> ScanCoreToScanServiceErrorDictionary = new Dictionary<uint, ScanState>
        {
            { 0x50000000u, ScanState.ErrorDeviceOperation },
            { 0xA0000000u, ScanState.ErrorOthers },
            { 0x90000000u, ScanState.ErrorConvert },
            { 0x60000000u, ScanState.ErrorOthers},
            { 0x70000000u, ScanState.ErrorInvalidParam },
            { 0x80000000u, ScanState.ErrorOthers },
            { 0x30000000u, ScanState.ErrorLowMemory },
            { 0x40000000u, ScanState.ErrorConnectionFailure },
            { 0x20000000u, ScanState.ErrorOthers },
            { 0x10000000u, ScanState.ErrorOthers },
            { 0xB0000000u, ScanState.ErrorOthers },
            { 0x00000000u, ScanState.Success },
            { 0x01000000u, ScanState.ErrorCancel },
            { 0x02000000u, ScanState.ErrorOthers },
        };

        /// <summary>
        /// Keyed by the low 24 bits of codes whose top byte is 0x50; several codes share one state,
        /// and codes not listed become ErrorOthers.
        /// </summary>
        private static readonly Dictionary<uint, ScanState> DeviceErrorToScanServiceErrorDictionary = new Dictionary<uint, ScanState>
        {
            { 0xA3u, ScanState.ErrorADFCoverOpen },
            { 0x94u, ScanState.ErrorOthers },
            { 0xB0u, ScanState.ErrorDeviceBusy },
            { 0xA5u, ScanState.ErrorCardTrayClose },
            { 0xA7u, ScanState.ErrorCardTrayClose },
            { 0xA4u, ScanState.ErrorCardTrayOpen },
            { 0xA6u, ScanState.ErrorCardTrayOpen },
            { 0xA0u, ScanState.ErrorCoverOpen },
            { 0x92u, ScanState.ErrorDuplexSizeTooLarge },
            { 0xA2u, ScanState.ErrorFBCoverOpen },
            { 0x95u, ScanState.ErrorCardInsertDuringADFScanning },
            { 0xB1u, ScanState.ErrorLowMemory },
            { 0x93u, ScanState.ErrorPaperDoubleFeed },
            { 0x00u, ScanState.Success },
            { 0x90u, ScanState.ErrorNoPapers },
            { 0x96u, ScanState.ErrorNoCardInCardSlot },
            { 0x91u, ScanState.ErrorPaperJam },
            { 0x97u, ScanState.ErrorJamInCardSlot },
            { 0xB2u, ScanState.ErrorOthers },
            { 0x86u, ScanState.ErrorDeviceBusy },
            { 0x84u, ScanState.ErrorSecureLock },
            { 0xA8u, ScanState.ErrorTopCoverOpenDuringCardSlotScanning },
            { 0xA9u, ScanState.ErrorTopCoverOpenBeforeCardSlotScanning },
            { 0x87u, ScanState.ErrorSelectedSizeIsTooLarge },
            { 0x88u, ScanState.ErrorAutoStartScanMode },
            { 0x98u, ScanState.ErrorWrongSwitch },
            { 0x99u, ScanState.ErrorInsertPaperIntoBoth },
            { 0xFFu, ScanState.ErrorOthers },
        };
    }
}
