/*
 * Declares the scan service wrapper contract: a capability query, an async scan driven by a
 * ScanTicket with result, page-progress and continuous-scan wait-time callbacks, a
 * document-presence check per paper source, abort and service creation.
 */
using ZenroTix;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.ErrorException;
using Elravo.Functions.ADK.Scan;
using System.Threading.Tasks;
using ADKCommon = Norvirex.AppDevKit.Common;
using ADKScan = Norvirex.AppDevKit.Scan;
using Elravo.Functions.ADK;
using Elravo.ADK.Connector;
using Elravo.ADK.Converter;
using ADKFaxTx = Norvirex.AppDevKit.FaxTx;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK
{
    public interface IADKScanServiceWrapper
    {
        ADKScan.ScanServiceResult GetScanCapabilities(out ADKScan.ScanCapabilities capabilities);

        Task Start(ADKScan.ScanTicket ticket, ADKScan.ScanResultCallback callback
            , ADKScan.ScanPageProgressCallback progressCallback
            , ADKScan.ContinuousScanRemainingWaitTimeCallBack waitTimeCallBack);
        /// <summary>
        /// The ADF state comes back through the out parameter alongside the ScanServiceResult.
        /// </summary>
        ADKScan.ScanServiceResult CheckDocumentExist(ADKScan.ScanPaperSource paperSource, out ADKScan.ScanAdfState adfState);
        void Abort(bool force = false);
        void CreateService(ADKCommon.DeviceInfo deviceInfo, ADKScan.ScanCapabilities capabilities = null);

    }
}
