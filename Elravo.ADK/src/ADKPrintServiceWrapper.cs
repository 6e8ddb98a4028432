using Norvirex.AppDevKit.Print;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;

namespace Elravo.ADK
{
    /// <summary>
    ///     Wrapper for norvirex print service
    /// </summary>
    public class ADKPrintServiceWrapper : IADKPrintServiceWrapper
    {
        /// <summary>
        /// Only CreateService assigns this field, so every other member dereferences it and must
        /// run after CreateService; calling them first throws NullReferenceException. Calling
        /// CreateService again replaces the service, and later calls go to the new device.
        /// </summary>
        private PrintService printService;

        /// <summary>
        ///     Cancel.
        /// </summary>
        /// <param name="force">set true flag and cancel immediatelly</param>
        public void Abort(bool force = false) => printService.Abort(force);

        /// <summary>
        ///     Get print capabilities
        /// </summary>
        /// <param name="capabilities">print capabilities</param>
        /// <returns>print status</returns>
        public PrintServiceResult GetPrintCapabilities(out PrintCapabilities capabilities) =>
            printService.GetPrintCapabilities(out capabilities);

        /// <summary>
        ///     Start preview creation
        /// </summary>
        /// <param name="printJob">print job</param>
        /// <param name="previewWidthMax">max preview width</param>
        /// <param name="previewHeightMax">max preview height</param>
        /// <param name="callback">calback to return preview bitmap</param>
        /// <returns>Task</returns>
        public async Task StartCreatePrintPreviewAsync(
            PrintJob printJob,
            int previewWidthMax,
            int previewHeightMax,
            PrintPreviewCallback callback) =>
            await printService.StartCreatePrintPreview(printJob, previewWidthMax, previewHeightMax, callback)
                .ConfigureAwait(false);

        /// <summary>
        ///     Start print
        /// </summary>
        /// <param name="printJob">print job</param>
        /// <param name="callback">print result callback</param>
        /// <returns>Task</returns>
        public async Task StartPrintAsync(PrintJob printJob, PrintResultCallback callback) =>
            await printService.StartPrint(printJob, callback).ConfigureAwait(false);

        /// <summary>
        ///     Create PrintService
        /// </summary>
        /// <param name="deviceInfo">device info</param>
        /// <param name="capabilities">print capabilities</param>
        public void CreateService(DeviceInfo deviceInfo, PrintCapabilities capabilities = null) =>
            printService = PrintService.CreateService(deviceInfo, capabilities);

        /// <summary>
        ///     Get Imaging info
        /// </summary>
        /// <param name="ticket">print ticket</param>
        /// <param name="area">imaging info</param>
        /// <returns>get imaging status</returns>
        public PrintServiceResult GetImagingInfo(PrintTicket ticket, out ImagingInfo area) =>
            printService.GetImagingInfo(ticket, out area);
    }
}
