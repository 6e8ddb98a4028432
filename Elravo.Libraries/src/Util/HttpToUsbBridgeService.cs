/*
 * Wraps the HTTP-to-USB bridge client so that callers get ElravoCoreErrorCode values instead of
 * BridgeClient result codes. Each public method builds its own BridgeClientWrapper, checks whether
 * the bridge can be reached, and maps the client's result through ConvertToElravoCoreErrorCode;
 * nothing is kept between calls.
 */
using Elravo.Common.Error;
using Elravo.Libraries.Common.Util;
using HttpToUsbBridgeClient;

namespace Elravo.Libraries.Util
{
    /// <summary>
    /// HttpToUsbBridgeService
    /// インターフェースを経由して
    /// HttpToUsbBridge関連の処理を提供する
    /// ライブラリへのアクセスを提供する
    /// </summary>
    public class HttpToUsbBridgeService : IHttpToUsbBridgeService
    {
        public ElravoCoreErrorCode CheckConnection()
        {
            var resultCode = new BridgeClientWrapper("Brother").CanConnectToBridge();

            return ConvertToElravoCoreErrorCode(resultCode);
        }

        /// <summary>
        /// Looks up the device URL for vid and pid only after a successful connection check; if
        /// that check fails, the URL is empty and the code describes the connection failure.
        /// </summary>
        public (ElravoCoreErrorCode ErrorCode, string bridgeUrl) GetUrl(string vid, string pid)
        {
            var wrapper = new BridgeClientWrapper("Brother");
            var resultCode = wrapper?.CanConnectToBridge() ?? BridgeClient.ResultCode.Failed;
            if (resultCode == BridgeClient.ResultCode.Success)
            {
                (BridgeClient.ResultCode resultCode, string deviceUrl) result =
                    wrapper == null ? (BridgeClient.ResultCode.Failed, string.Empty) : wrapper.GetDeviceUrl(vid, pid, "");
                var (connectResultCode, deviceUrl) = result;

                // The URL is passed on exactly as the lookup returned it, even when its result
                // code is not Success.
                return (ConvertToElravoCoreErrorCode(connectResultCode), deviceUrl);
            }
            return (errorCode: ConvertToElravoCoreErrorCode(resultCode), string.Empty);


        }

        private ElravoCoreErrorCode ConvertToElravoCoreErrorCode(BridgeClient.ResultCode code)
        {

            switch (code)
            {
                case BridgeClient.ResultCode.Success:
                    return ElravoCoreErrorCode.CONNECTION_OK;
                case BridgeClient.ResultCode.ConnectError:
                    return ElravoCoreErrorCode.CONNECTION_ERR_BRIDGE_CLIENT_ERR;
                case BridgeClient.ResultCode.ProcessError:
                    return ElravoCoreErrorCode.CONNECTION_ERR_BRIDGE_SERVER_ERR;
                case BridgeClient.ResultCode.TokenNotFoundError:
                    return ElravoCoreErrorCode.CONNECTION_ERR_TOKEN_NOT_FOUND;
                case BridgeClient.ResultCode.AuthenticationFailed:
                    return ElravoCoreErrorCode.CONNECTION_ERR_AUTHENTICATION_FAILED;
                case BridgeClient.ResultCode.NoSearchHit:
                    return ElravoCoreErrorCode.CONNECTION_ERR_NO_HIT;
                case BridgeClient.ResultCode.NotFound:
                    return ElravoCoreErrorCode.CONNECTION_ERR_NOT_FOUND;
                // Any code without its own case, such as Failed, becomes CONNECTION_ERR_UNKNOWN.
                default:
                    return ElravoCoreErrorCode.CONNECTION_ERR_UNKNOWN;

            }


        }


    }
}
