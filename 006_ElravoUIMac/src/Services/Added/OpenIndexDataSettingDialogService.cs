// The Mac app's copy of 033's service of the same name (src/Services/Added/), over ViewModelDialogHost:
// Written from its caller: the index-file setting of the advanced scan settings, whose dialog sets the index data.
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Shows the given IndexDataSettingViewModel modally; its view model closes it through Dismiss.
    /// </summary>
    public class OpenIndexDataSettingDialogService : IOpenIndexDataSettingDialogService
    {
        private static readonly ViewModelDialogHost host = new ViewModelDialogHost();

        public void Show(IndexDataSettingViewModel viewModel)
        {
            host.ShowDialog(viewModel);
        }

        public void Dismiss()
        {
            host.Close();
        }
    }
}
