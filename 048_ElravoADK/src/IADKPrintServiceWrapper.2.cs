/*
 * Declares print operations: capabilities through an out parameter, bounded previews, printing a
 * job, aborting, and creating the service with optional capabilities. The asynchronous operations
 * report through callbacks.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using Elravo.Logger.Writer.ErrorMsg;
using System.Threading.Tasks;

namespace Elravo.ADK
{
    public interface IADKPrintServiceWrapper
    {
        PrintServiceResult GetPrintCapabilities(out PrintCapabilities capabilities);
        Task StartCreatePrintPreview(PrintJob printJob, int previewWidthMax, int previewHeightMax, PrintPreviewCallback callback);
        Task StartPrint(PrintJob printJob, PrintResultCallback callback);
        void Abort();
        void CreateService(DeviceInfo deviceInfo, PrintCapabilities capabilities = null);
    }
}
