/*
 * Declares scan operations: capabilities, starting a ticket with result and page-progress
 * callbacks, checking for a document at a paper source, aborting, and creating the service.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;
using Norvirex.AppDevKit.Scan.ScanTicket;
using Elravo.Logger.Writer.ErrorMsg;
using System.Threading.Tasks;

namespace Elravo.ADK
{
    public interface IADKScanServiceWrapper
    {
        ScanServiceResult GetScanCapabilities(out ScanCapabilities capabilities);
        Task Start(ScanTicket ticket, ScanResultCallback callback, ScanPageProgressCallback progressCallback);
        ScanServiceResult CheckDocumentExist(ScanPaperSource paperSource, out bool exists);
        void Abort();
        void CreateService(DeviceInfo deviceInfo, ScanCapabilities capabilities = null);
    }
}
