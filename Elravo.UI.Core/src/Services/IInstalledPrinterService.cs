/*
 * Contract that resolves an installed printer's friendly name to a model and address, and gives a
 * device's driver name.
 */
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    public interface IInstalledPrinterService
    {
        (bool isFound, string printerDeviceModel, string ipAddress) GetIPAddressOrNodenameByFriendlyName(string friendlyName);
        string GetDriverName(DeviceInfoCapability devInfo);
    }
}
