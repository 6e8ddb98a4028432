using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Shows and dismisses an error dialog built from a device's capability information.
    /// </summary>
    public interface IBOCLogSettingErrorMessageDialogService
    {
        void Dismiss();
        void Show(DeviceInfoCapability deviceInfoCapability);
    }
}
