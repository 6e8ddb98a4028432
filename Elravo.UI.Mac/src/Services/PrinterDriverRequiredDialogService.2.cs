/*
 * Implements the printer-driver-required dialog contract with Show and Dismiss methods that take
 * no action.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services
{
    public class PrinterDriverRequiredDialogService : IPrinterDriverRequiredDialogService
    {
        public void Show(DeviceInfoCapability deviceInfoCapability, string titleResourceID)
        {
        }

        public void Dismiss()
        {
        }
    }
}
