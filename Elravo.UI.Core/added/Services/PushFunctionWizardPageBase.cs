// Written from its callers (PushFunctionSettingWizardViewModel, IButtonRegistrationViewModelService; the front ends' wizard page view models implement it).
namespace Elravo.UI.Core.Services.PushFunctionSetting
{
    /// <summary>A page of the push-function (scan key) setting wizard.</summary>
    public interface PushFunctionWizardPageBase
    {
    }
}
