/*
 * Exposes scanning through the ScanService contract by delegating to a BasicScan. The service gets
 * that scanner in one of three ways: at construction for a virtual device, from
 * RestoreServiceInternal using the serialized data attached to capabilities, or from
 * CreateBasicScan on the first successful GetScanCapabilities. CheckDocumentExist and Start throw
 * InvalidOperationException until the scanner exists, so capabilities must be obtained or restored
 * first. Start wraps the caller's callbacks in ScanResultCallbackInternal, refuses overlapping
 * calls through MarkTask, and passes a non-Success overall result to the caller's callback with no
 * image.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
    internal class BasicScanService : ScanService
    {
        /// <summary>
        /// Adapter handed to BasicScan.Scan. Final results, meaning any state other than
        /// InProcessing, get PushScanInformation attached before reaching the outer callback.
        /// Progress is forwarded only for InProcessing results, and only when a progress callback
        /// was supplied.
        /// </summary>
        internal class ScanResultCallbackInternal : ScanResultCallback
        {
            private ScanResultCallback _outerFunc;

            private ScanPageProgressCallback _outerPageProgressFunc;

            /// <summary>
            /// Starts null; whatever it holds when a final result arrives is copied onto that
            /// result.
            /// </summary>
            internal PushScanInfo PushScanInformation { get; set; }

            internal ScanResultCallbackInternal(ScanResultCallback outerFunc, ScanPageProgressCallback outerPageProgressFunc = null)
            {
                _outerFunc = outerFunc;
                _outerPageProgressFunc = outerPageProgressFunc;
                PushScanInformation = null;
            }

            public void ScanResultCallback(ScanServiceResult result, ScannedImage image)
            {
                if (result.State != ScanState.InProcessing)
                {
                    result.PushScanInformation = PushScanInformation;
                }
                _outerFunc.ScanResultCallback(result, image);
            }

            public void ScanPageProgressCallback(ScanServiceResult result, int progress, int page)
            {
                if (result.State == ScanState.InProcessing)
                {
                    _outerPageProgressFunc?.ScanPageProgressCallback(result, progress, page);
                }
            }
        }

        private BasicScan _basicScan;

        /// <summary>
        /// False by default, and set through BasicScanServiceManager.ChangeInterfacePlugin.
        /// </summary>
        public bool UseScanCommandWithUSB { get; set; }

        /// <summary>
        /// For a non-virtual device _basicScan stays null here; the capabilities argument is used
        /// only in the virtual-device branch.
        /// </summary>
        internal BasicScanService(DeviceInfo devInfo, ScanCapabilities capabilities = null)
            : base(devInfo)
        {
            UseScanCommandWithUSB = false;
            if (ScanUtil.IsVirtualDevice(_deviceInfo))
            {
                _basicScan = new ScanCommandBasicScan(_deviceInfo, capabilities);
            }
        }

        /// <summary>
        /// Needs SerializedData with non-empty DevicePersistentInfo and ExtraData, as attached by
        /// BasicScan.GetCapabilities, and throws InvalidOperationException otherwise. The
        /// DeviceInfo is rebuilt from the persistent string, and the scanner is restored with the
        /// given capabilities and the extra data.
        /// </summary>
        internal static BasicScanService RestoreServiceInternal(ScanCapabilities capabilities)
        {
            ScanSerializableObject serializedData = capabilities.SerializedData;
            if (serializedData == null
                || string.IsNullOrEmpty(serializedData.DevicePersistentInfo)
                || string.IsNullOrEmpty(serializedData.ExtraData))
            {
                throw new InvalidOperationException("ScanCapabilities must be restored for appropriate SerializableObject, or which had been generated for DeviceInfo.");
            }

            DeviceInfo devInfo = new DeviceInfo(serializedData.DevicePersistentInfo);
            // Built without capabilities, so any scanner made here for a virtual device is
            // replaced on the next line by the restored one.
            BasicScanService result = new BasicScanService(devInfo);
            result._basicScan = BasicScan.RestoreBasicScan(devInfo, capabilities, serializedData.ExtraData);
            return result;
        }

        /// <summary>
        /// The out parameter is assigned in finally, so every path sets it: the capabilities on
        /// success, null after a failure or an exception.
        /// </summary>
        public override ScanServiceResult GetScanCapabilities(out ScanCapabilities capabilities)
        {
            ScanCapabilities outCapabilities = null;
            try
            {
                if (_basicScan != null)
                {
                    // An existing scanner is asked again; for a non-virtual device this queries
                    // the device and replaces the capabilities it stores.
                    Tuple<ScanCapabilities, ScanServiceResult> cachedResult = _basicScan.GetCapabilities();
                    outCapabilities = cachedResult.Item1;
                    if (outCapabilities == null)
                    {
                        return cachedResult.Item2;
                    }
                    return new ScanServiceResult();
                }

                if (_deviceInfo.SupportedFunctions.Contains(SupportFunction.Scan) == false)
                {
                    return new ScanServiceResult()
                    {
                        State = ScanState.ErrorConnectionFailure,
                        Detail = "Device doesn't support Scan capabilities.",
                        ErrorLocation = new StackTrace(),
                    };
                }

                // The scanner is kept only after it returns non-null capabilities, so a failed
                // query leaves _basicScan null and the next call starts over.
                BasicScan scanner = CreateBasicScan();
                if (scanner == null)
                {
                    return new ScanServiceResult()
                    {
                        State = ScanState.ErrorConnectionFailure,
                        Detail = "API doesn't support this interface now.",
                        ErrorLocation = new StackTrace(),
                    };
                }

                Tuple<ScanCapabilities, ScanServiceResult> result = scanner.GetCapabilities();
                ScanCapabilities cap = result.Item1;
                if (cap == null)
                {
                    return result.Item2;
                }

                outCapabilities = cap;
                _basicScan = scanner;
                return new ScanServiceResult();
            }
            catch (Exception ex)
            {
                return new ScanServiceResult()
                {
                    State = ScanState.ErrorOthers,
                    Detail = ex.Message,
                    ErrorLocation = new StackTrace(ex),
                };
            }
            finally
            {
                capabilities = outCapabilities;
            }
        }

        public override ScanServiceResult CheckDocumentExist(ScanPaperSource paperSource, out bool exists)
        {
            if (_basicScan == null)
            {
                throw new InvalidOperationException("This api might not be supported for your device.");
            }

            return _basicScan.CheckDocumentExist(paperSource, out exists);
        }

        /// <summary>
        /// Because the method is async, the argument and state exceptions below are delivered
        /// through the returned Task rather than thrown at the call.
        /// </summary>
        public override async Task Start(ScanTicket ticket, ScanResultCallback callback, ScanPageProgressCallback progressCallback = null)
        {
            if (_basicScan == null)
            {
                throw new InvalidOperationException("This api might not be supported for your device.");
            }

            if (ticket == null || callback == null)
            {
                throw new ArgumentNullException("Argument must not be null.");
            }

            if (ticket.CacheDir == null || ticket.CacheDir.Exists == false)
            {
                throw new ArgumentException("Valid argument directory for cache must be passed.");
            }

            // MarkTask(true) returning false rejects the call; the finally below calls
            // MarkTask(false) after the scan, including when an exception escapes.
            if (MarkTask(true) == false)
            {
                throw new InvalidOperationException("This api could not be called again during previous call processing.");
            }

            try
            {
                ScanResultCallbackInternal innerCallback = new ScanResultCallbackInternal(callback, progressCallback);
                ScanServiceResult result = await _basicScan.Scan(ticket, innerCallback);
                // Success is not reported here, so on success the caller hears only through the
                // callbacks made during the scan.
                if (result.State != ScanState.Success)
                {
                    callback.ScanResultCallback(result, null);
                }
            }
            finally
            {
                MarkTask(false);
            }
        }

        /// <summary>
        /// Does nothing when no scanner has been created yet.
        /// </summary>
        public override void Abort(bool force = false)
        {
            if (_basicScan != null)
            {
                _basicScan.Cancel(force);
            }
        }

        /// <summary>
        /// Returns a ScanCommandBasicScan for USB or network connections and null for any other
        /// interface, which GetScanCapabilities reports as ErrorConnectionFailure; it is virtual,
        /// so a derived service can supply a different scanner.
        /// </summary>
        protected virtual BasicScan CreateBasicScan()
        {
            BasicScan scanner = null;
            if (_deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
            {
                scanner = new ScanCommandBasicScan(_deviceInfo, (ScanCapabilities)null);
            }
            else if (_deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
            {
                scanner = new ScanCommandBasicScan(_deviceInfo, (ScanCapabilities)null);
            }

            return scanner;
        }
    }
}
