/*
 * Shows an option setting dialog for a given view model and dismisses it.
 */
using Elravo.UI.Core.ViewModels.OptionSettingDialog;

namespace Elravo.UI.Core.Services
{
	public interface IOptionSettingDialogService
	{
		void Show(OptionSettingViewModelBase contentViewModel);
		void Dismiss();
	}
}
