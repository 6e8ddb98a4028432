/*
 * Wraps a ScanCoreService so that only one scan at a time can run across every adapter instance. A
 * static flag guarded by a static lock marks a running scan. While it is set, capability queries,
 * document checks, new scans and initialization from other adapters are refused with
 * ErrorExclusiveAccess or false. Initialize creates the inner service and has to succeed before
 * any other member is used; RestoreServiceInternal calls it for the caller.
 */
using System;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// this is scan service adapter with exclusive access control for the device platform core bundle.
    /// </summary>
    public class ScanCoreServiceExclusiveAdapter : ScanService
    {
        /// <summary>
        /// Both the lock and the flag are static, so they are shared by all adapters, whatever
        /// device each one is for.
        /// </summary>
        private static object lockObj = new object();
        private ScanCoreService coreService = null;
        private static bool isUsingCoreService = false;

        internal ScanCoreServiceExclusiveAdapter(DeviceInfo deviceInfo) : base(deviceInfo)
        {
        }

        /// <summary>
        /// Building the inner service can dispose and replace the shared core, so this is refused
        /// while any adapter is scanning. On refusal coreService stays null.
        /// </summary>
        internal bool Initialize()
        {
            lock (lockObj)
            {
                if (isUsingCoreService)
                {
                    return false;
                }
                coreService = new ScanCoreService(_deviceInfo);
                return true;
            }
        }

        internal static ScanCoreServiceExclusiveAdapter RestoreServiceInternal(ScanCapabilities capabilities)
        {
            var serialized = capabilities.SerializedData;
            if (serialized == null || string.IsNullOrEmpty(serialized.DevicePersistentInfo))
            {
                throw new InvalidOperationException("ScanCapabilities must be restored for appropriate SerializableObject, or which had been generated for DeviceInfo.");
            }
            var restoredObj = new ScanCoreServiceExclusiveAdapter(new DeviceInfo(serialized.DevicePersistentInfo));
            // A restore during a running scan fails with an exception instead of returning an
            // adapter that has no inner service.
            if (!restoredObj.Initialize())
            {
                throw new InvalidOperationException("ScanService could not be initialized while scanning.");
            }
            return restoredObj;
        }

        /// <summary>
        /// Skips the lock and the flag so that it can reach a scan that is already running.
        /// </summary>
        public override void Abort(bool force = false)
        {
            coreService.Abort(force);
        }

        public override ScanServiceResult CheckDocumentExist(ScanPaperSource paperSource, out bool exists)
        {
            lock (lockObj)
            {
                // Another adapter's running scan makes this call return at once, with exists set
                // to false.
                if (isUsingCoreService)
                {
                    exists = false;
                    return ExclusiveAccessResult();
                }
                return coreService.CheckDocumentExist(paperSource, out exists);
            }
        }

        public override ScanServiceResult GetScanCapabilities(out ScanCapabilities capabilities)
        {
            lock (lockObj)
            {
                if (isUsingCoreService)
                {
                    capabilities = null;
                    return ExclusiveAccessResult();
                }
                return coreService.GetScanCapabilities(out capabilities);
            }
        }

        /// <summary>
        /// The flag is claimed under the lock, but the scan is awaited outside it, so other callers
        /// are turned away quickly instead of blocking. A rejected start is reported through
        /// callback, not as an exception.
        /// </summary>
        public override async Task Start(ScanTicket ticket, ScanResultCallback callback, ScanPageProgressCallback progressCallback = null)
        {
            bool acquired = false;
            try
            {
                lock (lockObj)
                {
                    if (isUsingCoreService)
                    {
                        callback.ScanResultCallback(ExclusiveAccessResult(), null);
                        return ;
                    }
                    else
                    {
                        isUsingCoreService = true;
                        acquired = true;
                    }
                }
                await coreService.Start(ticket, callback, progressCallback);
            }
            catch
            {
                throw;
            }
            finally
            {
                // The flag is cleared on every exit of a call that set it. A rejected call leaves
                // it alone, since another scan is still running.
                if (acquired)
                {
                    lock (lockObj)
                    {
                        isUsingCoreService = false;
                    }
                }
            }
        }

        private ScanServiceResult ExclusiveAccessResult()
        {
            return new ScanServiceResult()
            {
                State = ScanState.ErrorExclusiveAccess
            };
        }
    }
}
