using System.Linq;
using System.Windows;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
	public class CircleIndicatorDialogService : ICircleIndicatorDialogService
	{
		private CircleIndicatorDialogView window;

		private CircleIndicatorDialogViewModel vm;

		public void Show(string message)
		{
			window = new CircleIndicatorDialogView();
			vm = new CircleIndicatorDialogViewModel(message);
			window.DataContext = vm;
			// The owner is the single active window, or none when no window is active;
			// SingleOrDefault throws if more than one window reports active.
			window.Owner = Application.Current.Windows.OfType<Window>().Where((Window w) => w.IsActive)
				.SingleOrDefault();
			window.ShowInTaskbar = false;
			// ShowDialog blocks until Dismiss closes the window, so the other methods must be
			// called from code that runs while it is open.
			window.ShowDialog();
		}

		public void UpdateMessage(string message)
		{
			// Throws if called before Show, since vm is only set there.
			vm.Message = message;
		}

		public void SetIsCompleted(bool isCompleted)
		{
			vm.IsCompleted = isCompleted;
		}

		public void Dismiss()
		{
			if (window != null)
			{
				window.Close();
			}
		}
	}
}
