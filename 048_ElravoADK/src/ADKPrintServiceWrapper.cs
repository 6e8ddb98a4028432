using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using System;
using System.Threading.Tasks;

namespace Elravo.ADK
{
    /// <summary>
    /// Thin pass-through to the kit's PrintService, so callers depend on IADKPrintServiceWrapper
    /// rather than on the static factory.
    /// </summary>
    public class ADKPrintServiceWrapper : IADKPrintServiceWrapper
    {
        private PrintService printService;

        public void Abort(bool force = false)
        {
            // Every member uses printService. CreateService must run first; until then these calls
            // throw NullReferenceException.
            printService.Abort(force);
        }

        public PrintServiceResult GetPrintCapabilities(out PrintCapabilities capabilities)
        {
            return this.printService.GetPrintCapabilities(out capabilities);
        }

        /// <summary>Asynchronous operation that creates Print Preview images.</summary>
        /// <param name="printJob">The print job.</param>
        /// <param name="previewWidthMax">Preview width max</param>
        /// <param name="previewHeightMax">Preview height max</param>
        /// <param name="callback">Delegate function that is called periodically by the operation.</param>
        /// <returns>A task for async await.</returns>
        public async Task StartCreatePrintPreview(PrintJob printJob,Int32 previewWidthMax, Int32 previewHeightMax, PrintPreviewCallback callback)
        {
            // ConfigureAwait(false) lets the continuation resume on any thread instead of the
            // caller's context.
            await printService.StartCreatePrintPreview(printJob, previewWidthMax, previewHeightMax, callback).ConfigureAwait(false);
        }

        /// <summary>Asynchronous operation that starts a print job.</summary>
        /// <param name="printJob">The print job.</param>
        /// <param name="callback">Delegate function that is called periodically by the operation.</param>
        /// <returns>Task for async.</returns>
        public async Task StartPrint(PrintJob printJob, PrintResultCallback callback)
        {
            await printService.StartPrint(printJob, callback).ConfigureAwait(false);
        }

        public void CreateService(DeviceInfo deviceInfo, PrintCapabilities capabilities = null)
        {
            // Calling this again replaces the service, so later calls go to the new device.
            printService = PrintService.CreateService(deviceInfo, capabilities);
        }

        public PrintServiceResult GetImagingInfo(PrintTicket ticket, out ImagingInfo area)
        {
            return printService.GetImagingInfo(ticket, out area);
        }
    }
}
