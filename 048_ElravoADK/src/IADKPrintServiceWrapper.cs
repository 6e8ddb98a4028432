/*
 * Declares the print wrapper contract: capability and imaging-info queries that return a
 * PrintServiceResult and fill an out parameter, async preview and print calls with callbacks,
 * abort, and service creation.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.ErrorException;
using Elravo.Functions.ADK.Print;
using System.Threading.Tasks;
using Elravo.Functions.ADK;
using ADKCommon = Norvirex.AppDevKit.Common;
using ADKScan = Norvirex.AppDevKit.Scan;
using ADKFaxTx = Norvirex.AppDevKit.FaxTx;
using ADKPrint = Norvirex.AppDevKit.Print;

namespace Elravo.ADK
{
    public interface IADKPrintServiceWrapper
    {
        PrintServiceResult GetPrintCapabilities(out PrintCapabilities capabilities);
        Task StartCreatePrintPreview(PrintJob printJob, int previewWidthMax, int previewHeightMax, PrintPreviewCallback callback);
        Task StartPrint(PrintJob printJob, PrintResultCallback callback);
        /// <summary>
        /// Callers that omit force pass false; capabilities in CreateService likewise defaults to
        /// null.
        /// </summary>
        void Abort(bool force = false);
        void CreateService(DeviceInfo deviceInfo, PrintCapabilities capabilities = null);
        PrintServiceResult GetImagingInfo(PrintTicket ticket, out ImagingInfo area);
    }
}
