/*
 * Wraps one ScanCoreService per instance and lets only one scan run across the process at a time,
 * using a static flag guarded by a static lock. Start sets the flag, awaits the inner scan and
 * clears the flag in finally. While the flag is set, document checks and capability queries return
 * ErrorExclusiveAccess, and a second Start reports that state through its callback. Initialize has
 * to succeed before other calls can use coreService.
 */
using Norvirex.AppDevKit.Common;
using System;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// 1プロセスあたり1つのみしか実行できないCoreService動作を管理するアダプタ実装
    /// </summary>
    public class ScanCoreServiceExclusiveAdapter : ScanService
    {
        private ScanCoreService coreService;
        static private object lockObj = new object();
        /// <summary>
        /// True only from the moment Start claims the core until its finally runs; shared by all
        /// adapters in the process.
        /// </summary>
        private static bool isUsingCoreService = false;



        internal ScanCoreServiceExclusiveAdapter(DeviceInfo deviceInfo) : base(deviceInfo)
        {
        }

        /// <summary>
        /// コアサービスのインスタンスを作成する。使用中の場合は作成しない。
        /// </summary>
        internal bool Initialize()
        {

            // Refuses while any adapter is scanning, because creating a ScanCoreService can
            // dispose and replace the shared core when the device differs.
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
            ScanSerializableObject serializedObject = capabilities.SerializedData;
            if (serializedObject == null || string.IsNullOrEmpty(serializedObject.DevicePersistentInfo))
            {
                throw new InvalidOperationException("ScanCapabilities must be restored for appropriate SerializableObject, or which had been generated for DeviceInfo.");
            }

            var service = new ScanCoreServiceExclusiveAdapter(new DeviceInfo(serializedObject.DevicePersistentInfo));
            if (!service.Initialize())
            {
                throw new InvalidOperationException("ScanService could not be initialized while scanning.");
            }

            return service;
        }




        /// <summary>
        ///     スキャン実行を、内部で保有するスキャンサービスに対して中断を命令する。
        /// </summary>
        /// <param name="force">内部のスキャンサービスにそのまま渡す中断指定。</param>
        public override void Abort(bool force = false)
        {
            // Not gated by the flag, so it can reach a scan that is in progress.
            coreService.Abort(force);
        }

        /// <summary>
        /// 原稿が存在するか確認
        /// </summary>
        public override ScanServiceResult CheckDocumentExist(ScanPaperSource paperSource, out ScanAdfState adfState)
        {

            // The lock is held across the inner call, so a Start cannot claim the core while this
            // check runs.
            lock (lockObj)
            {
                if (isUsingCoreService)
                {
                    adfState = ScanAdfState.ConnectionError;
                    return ExclusiveAccessResult();
                }

                return coreService.CheckDocumentExist(paperSource, out adfState);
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

        public override async Task Start(ScanTicket ticket, ScanResultCallback callback, ScanPageProgressCallback progressCallback = null , ContinuousScanRemainingWaitTimeCallBack waitTimeCallBack = null)
        {
            lock (lockObj)
            {
                if (isUsingCoreService)
                {
                    callback.ScanResultCallback(ExclusiveAccessResult(), null);
                    return;
                }

                // Set inside the lock so two concurrent Starts cannot both pass the check.
                isUsingCoreService = true;
            }

            try
            {
                await coreService.Start(ticket, callback, progressCallback , waitTimeCallBack);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Cleared even when the scan throws, so later calls are not locked out.
                lock (lockObj)
                {
                    isUsingCoreService = false;
                }
            }


        }


        private ScanServiceResult ExclusiveAccessResult()
        {
            return new ScanServiceResult() { State = ScanState.ErrorExclusiveAccess };
        }

    }
}
