/*
 * Shows an information dialog for an InformationType and dismisses it.
 */
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
	public interface IInformationDialogService
	{
		void Show(InformationType informationType);
		void Dismiss();
	}
}
