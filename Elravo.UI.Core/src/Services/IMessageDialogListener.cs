/*
 * A callback that receives the dialog service and the button chosen in it.
 */
namespace Elravo.UI.Core.Services
{
	public interface IMessageDialogListener
	{
		void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button);
	}
}
