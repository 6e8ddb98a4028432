// Written from its caller: the save-to-FTP action, whose dialog sets the FTP server.
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Shows the given SaveFTPActionSettingViewModel modally; its view model closes it through Dismiss.
    /// </summary>
    public class OpenFTPServerSettingDialogService : IOpenFTPServerSettingDialogService
    {
        private static readonly IViewModelDialogHost host = Mvx.Resolve<IViewModelDialogHost>();

        public void Show(SaveFTPActionSettingViewModel viewModel)
        {
            host.ShowDialog(viewModel);
        }

        public void Dismiss()
        {
            host.Close();
        }
    }
}
