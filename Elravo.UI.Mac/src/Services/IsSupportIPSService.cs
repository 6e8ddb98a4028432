/*
 * Decides whether a device supports IPS. A model in the device table's blacklist never does, and a
 * model the table lists as supported always does. Otherwise a USB device is checked by the ADK
 * print utilities, while any other connection takes the caller's isSupportIPSForNet value.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;

using MvvmCross;

using Elravo.UI.Core.Services;

using DeviceInfo = Norvirex.AppDevKit.Common.DeviceInfo;

namespace Elravo.UI.Mac.Services;

public class IsSupportIPSService : IIsSupportIPSService
{
    public bool IsSupportIPS(Common.Descriptor.Device.DeviceInfoCapability device, bool isSupportIPSForNet)
    {
        var deviceTableService = Mvx.IoCProvider.Resolve<IDeviceTableService>();

        // blacklistかどうか
        if (deviceTableService.IsInBlackList(device.ModelName))
        {
            return false;
        }

        // true List
        if (deviceTableService.Supports(device.ModelName))
        {
            return true;
        }

        DeviceInfo adkDevice = new Elravo.ADK.Connector.ElravoDeviceInfoCapabilityToADKDeviceInfo(device).GetDeviceInfo();

        if (adkDevice.ConnectionInfo.Interface == ConnectionType.Usb)
        {
            return ADKCorePrintUtils.IsSupportIPS(adkDevice);
        }

        return isSupportIPSForNet;
    }
}
