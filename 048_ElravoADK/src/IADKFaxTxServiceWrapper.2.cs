/*
 * Declares fax sending: capabilities through an out parameter, preview creation bounded by maximum
 * width and height, sending a job, aborting, and creating the service for a device. The
 * asynchronous operations report through callbacks.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.FaxTx;
using Elravo.Common.Error;
using Elravo.Logger.Writer.ErrorMsg;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elravo.ADK
{
    public interface IADKFaxTxServiceWrapper
    {
        FaxTxServiceResult GetFaxTxCapabilities(out FaxTxCapabilities capabilities);
        Task StartCreateFaxTxPreview(List<string> sourceImages, FaxTxImageParams param, int previewWidthMax, int previewHeightMax, FaxTxPreviewCallback callback);
        Task StartSendFax(FaxTxJob job, FaxTxResultCallback callback);
        void Abort();
        void CreateService(DeviceInfo deviceInfo);
    }
}
