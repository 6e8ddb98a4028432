/*
 * Forwards scanning calls to one kit ScanService that CreateService creates, so CreateService must
 * run before the others, which all dereference the held field.
 */
using System;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;

namespace Elravo.ADK
{
	public class ADKScanServiceWrapper : IADKScanServiceWrapper
	{
		ScanService scanService;

		public ScanServiceResult GetScanCapabilities (out ScanCapabilities capabilities)
		{
			return this.scanService.GetScanCapabilities (out capabilities);
		}

		public async Task Start (ScanTicket ticket, ScanResultCallback callback, ScanPageProgressCallback progressCallback)
		{
			await this.scanService.Start (ticket, callback, progressCallback);
		}

		public ScanServiceResult CheckDocumentExist (ScanPaperSource paperSource, out Boolean exists)
		{
			return this.scanService.CheckDocumentExist (paperSource, out exists);
		}

		public void Abort ()
		{
			this.scanService.Abort ();
		}

		public void CreateService(DeviceInfo deviceInfo, ScanCapabilities capabilities = null)
		{
			// Capabilities defaults to null and is passed through unchanged, and each call
			// replaces the service held before.
			this.scanService = ScanService.CreateService(deviceInfo, capabilities);
		}
	}

}
