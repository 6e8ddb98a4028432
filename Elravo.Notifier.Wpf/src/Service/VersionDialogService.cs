/*
 * Builds a version-information dialog centred on the application's main window and keeps it so
 * that Dismiss can close it later. The view model gets this service so it can close its own
 * dialog. CreateWindow must run before Dismiss, and each call replaces the stored window.
 */
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Notifier.Wpf.View;
using Elravo.Notifier.Wpf.ViewModel;
using System.Windows;

namespace Elravo.Notifier.Wpf.Service
{
	public class VersionDialogService : IVersionDialogService
	{
		private Window _versionDialog;

		public Window CreateWindow()
		{
			try
			{
				var view = new VersionDialogView
				{
					DataContext = new VersionInformationViewModel(this),
					Owner = Application.Current.MainWindow,
					ShowInTaskbar = false,
					WindowStartupLocation = WindowStartupLocation.CenterOwner
				};
				_versionDialog = view;
				return _versionDialog;
			}
			catch (System.Exception ex)
			{
				LogOutput.LogWriteAsync(LogOutput.Event.UIException, "Exception in VersionDialogService.CreateWindow.", LogOutput.ERROR,
					null, LogOutput.ObjectContainer(ex));
				// The error is logged here, then rethrown so the caller still sees the failure.
				throw;
			}
		}

		/// <summary>
		/// ダイアログを閉じます。
		/// </summary>
		public void Dismiss()
		{
			try
			{
				_versionDialog.Close();
			}
			catch (System.Exception ex)
			{
				// Closing errors are logged and swallowed, including a Dismiss call made before
				// any window was created.
				LogOutput.LogWriteAsync(LogOutput.Event.UIException, "Exception in VersionDialogService.Dismiss.", LogOutput.ERROR,
					null, LogOutput.ObjectContainer(ex));
			}
		}
	}
}
