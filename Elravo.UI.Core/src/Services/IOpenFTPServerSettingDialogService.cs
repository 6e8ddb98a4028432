/*
 * Same shape for FTP saving: Show presents a dialog for an FTP save action setting view model, and
 * Dismiss closes it.
 */
using Elravo.UI.Core.ViewModels;
using FileActionSettingViewModel = Elravo.UI.Core.ViewModels.FileActionSettingViewModel;

namespace Elravo.UI.Core.Services
{
    public interface IOpenFTPServerSettingDialogService
    {
        void Show(FileActionSettingViewModel.SaveFTPActionSettingViewModel viewModel);
        void Dismiss();
    }
}
