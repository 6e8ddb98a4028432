/*
 * Asks an HTTP-to-USB bridge, through a client created fresh on each call, whether it is reachable
 * and, if so, for a device URL by vendor and product ID. Bridge result codes are translated into
 * HttpToUsbBridge error codes.
 */
using HttpToUsbBridgeClient;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Util;

namespace Elravo.Libraries.Util
{
	public class HttpToUsbBridgeService : IHttpToUsbBridgeService
	{
		public ElravoCoreErrorCode CheckConnection()
		{
			var brCode = new BridgeClientWrapper("DRAVONOR").CanConnectToBridge();
			return ConvertToElravoCoreErrorCode(brCode);
		}

		public (ElravoCoreErrorCode coreErrorCode, string URL) GetUrl(string vid, string pid)
		{
			//URLを取得する
			BridgeClientWrapper client = new BridgeClientWrapper("DRAVONOR");
			var connectResult = client?.CanConnectToBridge() ?? BridgeClient.ResultCode.Cancel;
			// The device URL is requested only after a successful connection check. Otherwise the
			// check's code is returned with an empty URL.
			if (connectResult == BridgeClient.ResultCode.Success)
			{
				var (brCode, url) = client?.GetDeviceUrl(vid, pid, "") ?? (BridgeClient.ResultCode.Cancel, string.Empty);
				return (ConvertToElravoCoreErrorCode(brCode), url);
			}

			return (ConvertToElravoCoreErrorCode(connectResult), string.Empty);
		}

		private ElravoCoreErrorCode ConvertToElravoCoreErrorCode(BridgeClient.ResultCode code)
		{
			switch (code)
			{
				case BridgeClient.ResultCode.Success:
					return ElravoCoreErrorCode.HttpToUsbBridge_Success;
				// The bridge's plain Error maps to the scan error, unlike unlisted codes, which
				// get the general HttpToUsbBridge_Error below.
				case BridgeClient.ResultCode.Error:
					return ElravoCoreErrorCode.HttpToUsbBridge_Scan_Error;
				case BridgeClient.ResultCode.NotInstalled:
					return ElravoCoreErrorCode.HttpToUsbBridge_NotInstalled;
				case BridgeClient.ResultCode.NotFound:
					return ElravoCoreErrorCode.HttpToUsbBridge_NotFound;
				#region URL取得でのエラー
				case BridgeClient.ResultCode.Scan_Timeout:
					return ElravoCoreErrorCode.HttpToUsbBridge_Scan_Timeout;
				case BridgeClient.ResultCode.Scan_Version_Error:
					return ElravoCoreErrorCode.HttpToUsbBridge_Scan_Version_Error;
				case BridgeClient.ResultCode.Scan_DeviceNotFound:
					return ElravoCoreErrorCode.HttpToUsbBridge_Scan_DeviceNotFound;
				#endregion
				// Any bridge code not listed above ends up here.
				default:
					return ElravoCoreErrorCode.HttpToUsbBridge_Error;
			}
		}
	}
}
