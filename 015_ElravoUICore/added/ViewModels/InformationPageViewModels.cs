// Written from its callers (InformationViewModel creates these pages and shows one of them as CurrentInformationViewModel).
using MvvmCross.Core.ViewModels;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>The account page of the information screen.</summary>
    public class AccountInformationViewModel : MvxViewModel
    {
    }
}
