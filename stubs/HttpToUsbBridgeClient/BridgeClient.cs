// Stand-in for the HTTP-over-USB bridge client library: the bridge is a local Windows service that is not part of this build, so every call reports it as not installed.
namespace HttpToUsbBridgeClient
{
    public class BridgeClient
    {
        public enum ResultCode
        {
            Success,
            Failed,
            Error,
            Cancel,
            NotFound,
            NotInstalled,
            ConnectError,
            ProcessError,
            TokenNotFoundError,
            AuthenticationFailed,
            NoSearchHit,
            Scan_DeviceNotFound,
            Scan_Timeout,
            Scan_Version_Error
        }
    }

    /// <summary>
    /// Talks to the bridge on behalf of one vendor's devices.
    /// </summary>
    public class BridgeClientWrapper
    {
        public BridgeClientWrapper(string vendorName)
        {
            VendorName = vendorName;
        }

        public string VendorName { get; }

        public BridgeClient.ResultCode CanConnectToBridge()
        {
            return BridgeClient.ResultCode.NotInstalled;
        }

        /// <summary>
        /// The URL under which the bridge serves the USB device (hex vendor and product id).
        /// </summary>
        public (BridgeClient.ResultCode, string) GetDeviceUrl(string vendorId, string productId, string serial)
        {
            return (BridgeClient.ResultCode.NotInstalled, string.Empty);
        }
    }
}
