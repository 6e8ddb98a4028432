/*
 * Forwards abort, capability lookup, preview and print calls to one PrintService field.
 * CreateService must run first, since it assigns that field and every other method dereferences
 * it; a second call replaces the service used afterwards.
 */
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;

namespace Elravo.ADK
{
	public class ADKPrintServiceWrapper : IADKPrintServiceWrapper
	{
		private PrintService printService;

		public void Abort ()
		{
			printService.Abort ();
		}

		public PrintServiceResult GetPrintCapabilities (out global::Norvirex.AppDevKit.Print.PrintCapabilities capabilities)
		{
			return printService.GetPrintCapabilities (out capabilities);
		}

		public async  Task StartCreatePrintPreview (PrintJob printJob, int previewWidthMax, int previewHeightMax, PrintPreviewCallback callback)
		{
			await printService.StartCreatePrintPreview (printJob, previewWidthMax, previewHeightMax, callback).ConfigureAwait (false);
		}

		public async  Task StartPrint (PrintJob printJob, PrintResultCallback callback)
		{
			await printService.StartPrint (printJob, callback).ConfigureAwait (false);
		}

		/// <summary>
		/// capabilities is passed through unchanged, so leaving it null hands null to
		/// PrintService.CreateService.
		/// </summary>
		public void CreateService (DeviceInfo deviceInfo, PrintCapabilities capabilities = null)
		{
			printService = PrintService.CreateService (deviceInfo, capabilities);
		}
	}
}
