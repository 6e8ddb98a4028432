// Written from its caller: the open-with-application action, whose dialog changes the application the scanned files open in.
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Shows the given OpenByAppActionSettingViewModel modally; its view model closes it through Dismiss.
    /// </summary>
    public class OpenChangeTheApplicationDialogService : IOpenChangeTheApplicationDialogService
    {
        private static readonly IViewModelDialogHost host = Mvx.Resolve<IViewModelDialogHost>();

        public void Show(OpenByAppActionSettingViewModel viewModel)
        {
            host.ShowDialog(viewModel);
        }

        public void Dismiss()
        {
            host.Close();
        }
    }
}
