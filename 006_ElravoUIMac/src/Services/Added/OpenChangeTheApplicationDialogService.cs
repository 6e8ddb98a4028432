// The Mac app's copy of 033's service of the same name (src/Services/Added/), over ViewModelDialogHost:
// Written from its caller: the open-with-application action, whose dialog changes the application the scanned files open in.
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Shows the given OpenByAppActionSettingViewModel modally; its view model closes it through Dismiss.
    /// </summary>
    public class OpenChangeTheApplicationDialogService : IOpenChangeTheApplicationDialogService
    {
        private static readonly ViewModelDialogHost host = new ViewModelDialogHost();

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
