using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Core.Services
{
    public interface IOpenFTPServerSettingDialogService
    {
        void Show(FileActionSettingViewModel.SaveFTPActionSettingViewModel viewModel);
        void Dismiss();
    }
}
