/*
 * Wraps one FaxTxService behind IADKFaxTxServiceWrapper so callers use it through an interface.
 * CreateService builds the underlying service from device info and optional capabilities and must
 * run first. Every other method forwards to that instance and would hit a null field otherwise.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.FaxTx;

namespace Elravo.ADK
{
    public class ADKFaxTxServiceWrapper : IADKFaxTxServiceWrapper
    {
        private FaxTxService faxTxService;

        public void Abort()
        {
            faxTxService.Abort();
        }

        public FaxTxServiceResult GetFaxTxCapabilities(out FaxTxCapabilities capabilities)
        {
            return faxTxService.GetFaxTxCapabilities(out capabilities);
        }

        public FaxTxServiceResult GetImagingInfo(FaxTxImageParams ticket, out ImagingInfo rect)
        {
            return faxTxService.GetImagingInfo(ticket, out rect);
        }

        public async Task StartCreateFaxTxPreviewAsync(List<string> sourceImages, FaxTxImageParams param,
                                                        int previewWidthMax, int previewHeightMax,
                                                        FaxTxPreviewCallback callback)
        {
            // Paths become FileInfo objects because the service takes files, not strings. A null
            // or empty path makes the FileInfo constructor throw before the service is ever
            // called.
            List<FileInfo> files = sourceImages.Select(sourceImagePath => new FileInfo(sourceImagePath)).ToList();
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            await faxTxService.StartCreateFaxTxPreview(files, param, previewWidthMax, previewHeightMax, callback)
                                .ConfigureAwait(false);
        }

        public async Task StartSendFaxAsync(FaxTxJob job, FaxTxResultCallback callback)
        {
            await faxTxService.StartSendFax(job, callback).ConfigureAwait(false);
        }

        public void CreateService(DeviceInfo deviceInfo, FaxTxCapabilities capabilities = null)
        {
            faxTxService = FaxTxService.CreateService(deviceInfo, capabilities);
        }
    }
}
