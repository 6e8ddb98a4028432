/*
 * Shows and dismisses a dialog for an IndexDataSettingViewModel.
 */
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;

namespace Elravo.UI.Core.Services
{
    public interface IOpenIndexDataSettingDialogService
    {
        void Show(IndexDataSettingViewModel viewModel);
        void Dismiss();
    }
}
