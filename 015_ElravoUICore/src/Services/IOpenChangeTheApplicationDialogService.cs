using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Core.Services
{
    public interface IOpenChangeTheApplicationDialogService
    {
        void Show(FileActionSettingViewModel.OpenByAppActionSettingViewModel viewModel);
        void Dismiss();
    }
}
