// Written from its callers (InformationViewModel creates these pages and shows one of them as CurrentInformationViewModel).

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>The account page of the information screen: the cloud services with their sign-in and sign-out
    /// (the cloud storage settings' view model, which holds that job).</summary>
    public class AccountInformationViewModel : CloudStorageSettingsViewModel
    {
    }
}
