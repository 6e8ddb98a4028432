/*
 * Looks up a USB device's URL through an HTTP-over-USB bridge client. It first checks that the
 * bridge can be reached and throws HttpOverUSBBridgeException if not. It then asks for the device
 * by vendor and product id and returns the result code with the URL, which is empty whenever the
 * code is not Success.
 */
#nullable enable

using HttpToUsbBridgeClient;
using Norvirex.AppDevKit.Query2.Device.USB;

namespace Rendatix.AppDevKit.Query2.Communication.USB.HttpOverUSB
{
    public static class HttpOverUsbUtils
    {
        public static (BridgeClient.ResultCode additionalResult, string deviceUrl) GetDeviceUrlViaHttpOverUsbBridge(int venderId, int productId)
        {
            var httpOverUsbBridgeClient = new BridgeClientWrapper("Brother");
            var result = httpOverUsbBridgeClient.CanConnectToBridge();
            if (result != BridgeClient.ResultCode.Success)
            {
                throw new HttpOverUSBBridgeException($"client can't connect to bridge [{result}]");
            }

            // Ids are sent as four-digit lowercase hex, so 255 becomes "00ff".
            var getDeviceUrlResult = httpOverUsbBridgeClient.GetDeviceUrl(venderId.ToString("x04"), productId.ToString("x04"), "");
            var additionalResult = getDeviceUrlResult.Item1;
            var deviceUrl = getDeviceUrlResult.Item2;
            if (additionalResult != BridgeClient.ResultCode.Success)
            {
                return (additionalResult, string.Empty);
            }

            return (additionalResult, deviceUrl);
        }
    }
}
