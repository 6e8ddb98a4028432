/*
 * Forwards fax transmission calls to a FaxTxService held in one field, which CreateService builds
 * from device info and optional capabilities. CreateService must run before any other member,
 * because every other method dereferences that field and throws NullReferenceException while it is
 * still null. The async methods await the service with ConfigureAwait(false), so their
 * continuations are not posted back to a captured synchronization context.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.FaxTx;
using Elravo.Functions.ADK;

namespace Elravo.ADK
{
    public class ADKFaxTxServiceWrapper : IADKFaxTxServiceWrapper
    {
        FaxTxService faxTxService;

        public void Abort()
        {
            this.faxTxService.Abort();
        }

        public FaxTxServiceResult GetFaxTxCapabilities(out FaxTxCapabilities capabilities)
        {
            return this.faxTxService.GetFaxTxCapabilities(out capabilities);
        }

        public FaxTxServiceResult GetImagingInfo(FaxTxImageParams ticket, out ImagingInfo rect)
        {
            return this.faxTxService.GetImagingInfo(ticket, out rect);
        }

        public async Task StartCreateFaxTxPreview(List<string> sourceImages, FaxTxImageParams param, int previewWidthMax, int previewHeightMax, FaxTxPreviewCallback callback)
        {
            // Each path string becomes a FileInfo in the same order, because the service takes
            // file objects rather than paths.
            List<FileInfo> files = sourceImages.Select(sourceImagePath => new FileInfo(sourceImagePath)).ToList();
            await this.faxTxService.StartCreateFaxTxPreview(files, param, previewWidthMax, previewHeightMax, callback).ConfigureAwait(false);
        }

        public async Task StartSendFax(FaxTxJob job, FaxTxResultCallback callback)
        {
            await this.faxTxService.StartSendFax(job, callback).ConfigureAwait(false);
        }

        public void CreateService(DeviceInfo deviceInfo, FaxTxCapabilities capabilities = null)
        {
            this.faxTxService = FaxTxService.CreateService(deviceInfo, capabilities);
        }
    }
}
