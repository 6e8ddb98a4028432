/*
 * Contract to show the button-registration announce dialog for a device context and to dismiss it.
 * The dialog's view model calls Dismiss from both of its commands.
 */
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ViewModels.PushFunctionSetting;

namespace Elravo.UI.Core.Services.PushFunctionSetting
{
    public interface IButtonRegistrationSettingAnnounceDialogService
    {
        void Dismiss();
        void Show(DeviceContext context);
    }
}
