/*
 * Contract for a dialog service: Show presents a dialog for an open-by-app action setting view
 * model, and Dismiss closes it.
 */
using Elravo.UI.Core.ViewModels;
using FileActionSettingViewModel = Elravo.UI.Core.ViewModels.FileActionSettingViewModel;

namespace Elravo.UI.Core.Services
{
    public interface IOpenChangeTheApplicationDialogService
    {
        void Show(FileActionSettingViewModel.OpenByAppActionSettingViewModel viewModel);
        void Dismiss();
    }
}
