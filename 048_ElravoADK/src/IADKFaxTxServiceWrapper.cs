/*
 * Declares the fax transmission wrapper contract. Capability and imaging-info queries are
 * synchronous and return through out parameters. Preview and send calls are asynchronous and
 * report through callbacks. Abort and creation from a DeviceInfo complete it.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.FaxTx;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.ErrorException;
using Elravo.Functions.ADK.FaxTx;
using System.Collections.Generic;
using System.Threading.Tasks;
using Elravo.Functions.ADK;
using Elravo.Common.Descriptor.Element;
using ADKCommon = Norvirex.AppDevKit.Common;
using ADKScan = Norvirex.AppDevKit.Scan;
using ADKFaxTx = Norvirex.AppDevKit.FaxTx;
namespace Elravo.ADK
{
    public interface IADKFaxTxServiceWrapper
    {
        FaxTxServiceResult GetFaxTxCapabilities(out FaxTxCapabilities capabilities);
        FaxTxServiceResult GetImagingInfo(FaxTxImageParams ticket, out ImagingInfo rect);
        /// <summary>
        /// Preview size is bounded by the two max arguments, and source images come in as a list of
        /// strings.
        /// </summary>
        Task StartCreateFaxTxPreview(List<string> sourceImages, FaxTxImageParams param, int previewWidthMax, int previewHeightMax, FaxTxPreviewCallback callback);
        Task StartSendFax(FaxTxJob job, FaxTxResultCallback callback);
        void Abort();
        void CreateService(DeviceInfo deviceInfo, FaxTxCapabilities capabilities = null);
    }
}
