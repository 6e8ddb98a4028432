// The Mac app's copy of 033's service of the same name (src/Services/Added/), over ViewModelDialogHost:
// Written from its caller: the save-to-FTP action, whose dialog sets the FTP server.
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Shows the given SaveFTPActionSettingViewModel modally; its view model closes it through Dismiss.
    /// </summary>
    public class OpenFTPServerSettingDialogService : IOpenFTPServerSettingDialogService
    {
        private static readonly ViewModelDialogHost host = new ViewModelDialogHost();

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
