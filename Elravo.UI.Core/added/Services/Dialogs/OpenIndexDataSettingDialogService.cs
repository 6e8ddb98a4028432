// Written from its caller: the index-file setting of the advanced scan settings, whose dialog sets the index data.
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Shows the given IndexDataSettingViewModel modally; its view model closes it through Dismiss.
    /// </summary>
    public class OpenIndexDataSettingDialogService : IOpenIndexDataSettingDialogService
    {
        private static readonly IViewModelDialogHost host = Mvx.Resolve<IViewModelDialogHost>();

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
