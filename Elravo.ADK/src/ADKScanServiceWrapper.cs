/*
 * Wraps a ScanService behind IADKScanServiceWrapper and forwards capability queries, document
 * checks, scanning and abort to it. CreateService must be called first, since every other method
 * dereferences the field it sets.
 */
using System;
using System.Threading.Tasks;

using Norvirex.AppDevKit.Scan;

namespace Elravo.ADK
{
    public class ADKScanServiceWrapper : IADKScanServiceWrapper
    {
        private ScanService scanService;

        public ScanServiceResult GetScanCapabilities(out ScanCapabilities capabilities)
        {
            return scanService.GetScanCapabilities(out capabilities);
        }

        public async Task StartAsync(ScanTicketEx ticket, ScanResultCallback callback,
                                                            ScanPageProgressCallback progressCallback,
                                                            ContinuousScanRemainingWaitTimeCallBack waitTimeCallBack,
                                                            ReadMetadataInfoCallback readMetadataInfoCallback) {
            // Unlike the fax wrapper, this await has no ConfigureAwait(false), so it resumes on
            // the caller's captured context.
            await scanService.Start(ticket, callback, progressCallback, waitTimeCallBack, readMetadataInfoCallback);
        }

        public ScanServiceResult CheckDocumentExist(ScanPaperSource paperSource, out ScanAdfState adfState)
        {
            return scanService.CheckDocumentExist(paperSource, out adfState);
        }

        public void Abort(bool force = false)
        {
            scanService.Abort(force);
        }

        public void CreateService(Norvirex.AppDevKit.Common.DeviceInfo deviceInfo, ScanCapabilities capabilities = null)
        {
            scanService = ScanService.CreateService(deviceInfo, capabilities);
            // The new instance is handed to BasicScanServiceManager.ChangeInterfacePlugin
            // immediately after creation, before any other wrapper method can use it.
            BasicScanServiceManager.ChangeInterfacePlugin(scanService, true);
        }
    }
}
