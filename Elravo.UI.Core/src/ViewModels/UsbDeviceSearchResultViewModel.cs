/*
 * Sets up a device search result list limited to USB_DIRECT connections.
 */
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Device;
using Elravo.Functions.Device;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels
{
    public class UsbDeviceSearchResultViewModel : DeviceSearchResultViewModelBase
    {

        public UsbDeviceSearchResultViewModel(ISelectDeviceDialogService selectDeviceDialogService) : base(selectDeviceDialogService)
        {
        }

        protected override Common.Descriptor.Element.ConnectionType ConnectionType => Common.Descriptor.Element.ConnectionType.USB_DIRECT;

        protected override DiscoverCondition DiscoverCondition
        {
            get
            {
                // The discover condition names only the USB_DIRECT interface from the override
                // above, so the search returns only directly connected devices.
                return DiscoverCondition.CreateBuilder().AddInterface(ConnectionType).Build();
            }
        }
    }
}
