/*
 * Decides from a device's reported capabilities whether to show EWS guidance. The public check
 * needs Led support and an LED panel, then branches on the connection. A network device always
 * gets guidance. A USB device goes to the private helper, which also needs LedBridge support, a
 * registered IHttpToUsbBridgeService and a successful URL lookup from that service.
 */
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Util;
using System.Linq;

namespace Elravo.UI.Core.Services
{
    public class LEDModelService
    {
        public static bool ShouldShowEWSGuidance(DeviceInfoCapability deviceInfo)
        {
            if (deviceInfo.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.Led) == false)
            {
                return false;
            }

            if (deviceInfo.PanelType != DeviceInfoCapability.Types.PanelType.LED)
            {
                return false;
            }
            // Any interface other than IPV4_NETWORK or USB yields false.
            switch (deviceInfo.ConnectionInfo.Interface)
            {
                case ConnectionType.IPV4_NETWORK:
                    return true;
                case ConnectionType.USB:
                    return ShouldShowEWSGuidanceForUsbSupportDevice(deviceInfo);
                default:
                    return false;
            }
        }

        private static bool ShouldShowEWSGuidanceForUsbSupportDevice(DeviceInfoCapability deviceInfo)
        {
            if (deviceInfo.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.LedBridge) == false)
            {
                return false;
            }

            // Checking the registration first means Resolve runs only when a bridge service is
            // present.
            if (RDI.IsRegistered<IHttpToUsbBridgeService>() == false)
            {
                return false;
            }

            (ElravoCoreErrorCode errorCode, string targetUrl) = RDI
                .Resolve<IHttpToUsbBridgeService>()
                .GetUrl(deviceInfo.ConnectionInfo.VendorId.ToString("x04"), deviceInfo.ConnectionInfo.ProductId.ToString("x04"));

            // Vendor and product ids were passed as at least four lowercase hex digits, so 1234
            // becomes "04d2". Only this one success code yields true, and the returned URL is not
            // used.
            return errorCode == ElravoCoreErrorCode.EwsProvider_UIProvider_CheckppUsbPortUsable_GetUrlSuccess;
        }
    }
}
