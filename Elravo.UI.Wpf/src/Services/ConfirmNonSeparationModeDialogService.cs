/*
 * Opens a modal confirmation dialog owned by the active window. Its view model receives both this
 * service and the listener, so it can report the user's choice and close the window through
 * Dismiss.
 */
using System.Linq;
using System.Windows;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
	public class ConfirmNonSeparationModeDialogService : IConfirmNonSeparationModeDialogService
	{
		private ConfirmNonSeparationModeDialogView window;

		public void Dismiss()
		{
			// The null check lets Dismiss run before any Show without throwing.
			window?.Close();
		}

		public void Show(IConfirmNonSeparationModeDialogListener listener)
		{
			window = new ConfirmNonSeparationModeDialogView();
			window.DataContext = new ConfirmNonSeparationModeDialogViewModel(this, listener);
			window.Owner = Application.Current.Windows.OfType<Window>().Where((Window w) => w.IsActive)
				.SingleOrDefault();
			window.ShowInTaskbar = false;
			window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			window.ShowDialog();
		}
	}
}
