/*
 * Contract for showing a button-registration dialog for a device context, and for dismissing it.
 */
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Core.Services.PushFunctionSetting
{
    public interface IButtonRegistrationViewDialogService
    {
        void Show(DeviceContext context);
        void Dismiss();
    }
}
