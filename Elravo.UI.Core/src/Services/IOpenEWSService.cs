/*
 * Contract for opening pages for a device given its DeviceInfoCapability: a main page, push scan
 * and destination pages, an admin page that takes a SetupErrorType, and a firmware update page.
 */
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public interface IOpenEWSService
    {
        void Open(Common.Descriptor.Device.DeviceInfoCapability device);

        void OpenPushScanPage(Common.Descriptor.Device.DeviceInfoCapability device);

        void OpenPushScanDestinationPage(Common.Descriptor.Device.DeviceInfoCapability device);

        void OpenAdminPage(Common.Descriptor.Device.DeviceInfoCapability device, SetupErrorType errorType);
        void OpenFirmwareUpdatePage(Common.Descriptor.Device.DeviceInfoCapability device);
    }
}
