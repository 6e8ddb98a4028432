/*
 * Supplies button-registration guidance wizard pages, one ordinary and one EWS variant, each built
 * from a device context and the wizard service.
 */
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services.PushFunctionSetting
{
    public interface IButtonRegistrationViewModelService
    {
        PushFunctionWizardPageBase GetGuidanceViewModel(DeviceContext context, IPushFunctionSettingWizardService service);
        PushFunctionWizardPageBase GetEWSGuidanceViewModel(DeviceContext context, IPushFunctionSettingWizardService service);
    }
}
