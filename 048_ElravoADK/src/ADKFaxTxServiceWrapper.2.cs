/*
 * Forwards fax-sending calls to a single kit FaxTxService held in a field: abort, capability
 * query, preview creation and sending. CreateService must run first, because every other member
 * dereferences that field and throws NullReferenceException while it is still null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.FaxTx;

namespace Elravo.ADK
{
	public class ADKFaxTxServiceWrapper : IADKFaxTxServiceWrapper
	{
		FaxTxService faxTxService;

		public void Abort ()
		{
			this.faxTxService.Abort ();
		}

		public FaxTxServiceResult GetFaxTxCapabilities (out FaxTxCapabilities capabilities)
		{
			return this.faxTxService.GetFaxTxCapabilities (out capabilities);
		}

		public async Task StartCreateFaxTxPreview (List<string> sourceImages, FaxTxImageParams param, int previewWidthMax, int previewHeightMax, FaxTxPreviewCallback callback)
		{
			// Each path becomes a FileInfo with no check that the file exists, and a null list
			// makes Select throw ArgumentNullException before the service is called.
			var sourceImagesFileList = sourceImages.Select (sourceImagePath => new FileInfo (sourceImagePath)).ToList ();
			await this.faxTxService.StartCreateFaxTxPreview (sourceImagesFileList, param, previewWidthMax, previewHeightMax, callback).ConfigureAwait (false);
		}

		public async Task StartSendFax(FaxTxJob job, FaxTxResultCallback callback)
		{
			await this.faxTxService.StartSendFax (job, callback).ConfigureAwait (false);
		}

		public void CreateService(DeviceInfo deviceInfo)
		{
			this.faxTxService = FaxTxService.CreateService (deviceInfo);
		}
	}
}
