using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Shows or dismisses an information dialog taking a privacy policy URL and device
    /// capabilities.
    /// </summary>
    public interface IBOCLogSettingInformationDialogService
    {
        void Show(string privacyPolicyUrl, DeviceInfoCapability deviceInfoCapability);
        void Dismiss();
    }
}
