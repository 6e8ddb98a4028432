/*
 * Shows a modal continue dialog for copying and keeps the listener, view model and window so later
 * calls can change its title and warning text or close it. DialogAlive is set before ShowDialog
 * blocks and cleared on Dismiss, so code running while the dialog is open can tell whether it is
 * still showing. The view model gets this service, which gives it access to the stored listener
 * through GetCopyContinueListener.
 */
using System.Linq;
using System.Windows;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views.CopyView.CopyPartView;

namespace Elravo.UI.Wpf.Services
{
	public class CopyContinueDialogService : ICopyContinueDialogService
	{
		private ICopyContinueDialogListener continueDialogListener;

		private Window progressWindow;

		private CopyContinueDialogViewModel continueDialogViewModel;

		/// <summary>
		/// Becomes true in Show and false in Dismiss; because the setter is public, other code can
		/// change it without closing the window.
		/// </summary>
		public bool DialogAlive { get; set; }

		public ICopyContinueDialogListener GetCopyContinueListener()
		{
			return continueDialogListener;
		}

		public void Show(ICopyContinueDialogListener listener, string title, string warningMessageTitle, string warningMessage)
		{
			continueDialogListener = listener;
			continueDialogViewModel = new CopyContinueDialogViewModel(this, title, warningMessageTitle, warningMessage);
			progressWindow = CreateContinueWindow();
			progressWindow.DataContext = continueDialogViewModel;
			// Set before ShowDialog because that call does not return until the window closes.
			DialogAlive = true;
			progressWindow.ShowDialog();
		}

		private Window CreateContinueWindow()
		{
			return new CopyContinueDialogView
			{
				Owner = Application.Current.Windows.OfType<Window>().Where((Window w) => w.IsActive)
					.SingleOrDefault(),
				ShowInTaskbar = false,
				WindowStartupLocation = WindowStartupLocation.CenterOwner
			};
		}

		public void UpdateMessage(string message)
		{
			// Calls made before the first Show are ignored instead of failing.
			if (continueDialogViewModel != null)
			{
				continueDialogViewModel.WarningMessage = message;
			}
		}

		public void UpdateTitle(string title)
		{
			if (continueDialogViewModel != null)
			{
				continueDialogViewModel.Title = title;
			}
			if (progressWindow != null)
			{
				// The window's own title is set as well as the view model's, so both stay in step.
				progressWindow.Title = title;
			}
		}

		public void Dismiss()
		{
			if (DialogAlive)
			{
				// Cleared before Close so that a second Dismiss does nothing instead of closing
				// the window again.
				DialogAlive = false;
				progressWindow.Close();
			}
		}
	}
}
