/*
 * Forwards scan calls to a ScanService held in one field, which CreateService builds from device
 * info and optional capabilities. CreateService has to be called first, because until then every
 * other member dereferences a null field and throws NullReferenceException.
 */
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;
using Elravo.Functions.ADK;

namespace Elravo.ADK
{
    public class ADKScanServiceWrapper : IADKScanServiceWrapper
    {
        ScanService scanService;

        public ScanServiceResult GetScanCapabilities(out ScanCapabilities capabilities)
        {
            return this.scanService.GetScanCapabilities(out capabilities);
        }

        public async Task Start(ScanTicket ticket, ScanResultCallback callback, ScanPageProgressCallback progressCallback, ContinuousScanRemainingWaitTimeCallBack waitTimeCallBack)
        {
            // This is awaited without ConfigureAwait, so the continuation resumes on the caller's
            // captured context if one exists.
            await this.scanService.Start(ticket, callback, progressCallback, waitTimeCallBack);
        }

        public ScanServiceResult CheckDocumentExist(ScanPaperSource paperSource, out ScanAdfState adfState)
        {
            return this.scanService.CheckDocumentExist(paperSource, out adfState);
        }

        public void Abort(bool force = false)
        {
            this.scanService.Abort(force);
        }

        public void CreateService(DeviceInfo deviceInfo, ScanCapabilities capabilities = null)
        {
            this.scanService = ScanService.CreateService(deviceInfo, capabilities);
        }
    }
}
