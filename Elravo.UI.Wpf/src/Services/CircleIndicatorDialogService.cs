/*
 * Shows a modal busy indicator whose message and completion flag live in a view model. Show
 * creates a new window and view model each time and keeps both in fields, so UpdateMessage,
 * SetIsCompleted and Dismiss act on the most recent dialog. Because Show blocks in ShowDialog
 * until the window closes, those calls must come from code running on the dialog's nested message
 * loop or queued to the dispatcher. RunAsync starts the work, queues Dismiss for when it ends, and
 * opens the dialog only while the work is still running.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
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

		public void Show(string message, WindowStartupLocation pStartupLocationType = WindowStartupLocation.CenterOwner,
			[CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMethod = "", [CallerLineNumber] int callerLineNumber = 0)
		{
			window = new CircleIndicatorDialogView();
			vm = new CircleIndicatorDialogViewModel(message);
			window.DataContext = vm;
			// The owner is the application's single active window; with none active the dialog
			// gets no owner, and SingleOrDefault throws if more than one window reports active.
			window.Owner = Application.Current.Windows.OfType<Window>().Where((Window w) => w.IsActive)
				.SingleOrDefault();
			window.ShowInTaskbar = false;
			window.WindowStartupLocation = pStartupLocationType;
			window.ShowDialog();
		}

		public void UpdateMessage(string message,
			[CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMethod = "", [CallerLineNumber] int callerLineNumber = 0)
		{
			// Requires an earlier Show, since vm stays null until the first dialog is created.
			vm.Message = message;
		}

		public void SetIsCompleted(bool isCompleted,
			[CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMethod = "", [CallerLineNumber] int callerLineNumber = 0)
		{
			vm.IsCompleted = isCompleted;
		}

		public void Dismiss([CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMethod = "", [CallerLineNumber] int callerLineNumber = 0)
		{
			if (window != null)
			{
				window.Close();
			}
		}
			/// <summary>
		/// Shows the indicator while the work runs and closes it when the work ends (the close is queued on the
		/// dispatcher, so it reaches the dialog's loop even when the work ends before the dialog opens).
		/// </summary>
		public async Task<T> RunAsync<T>(string message, Func<Task<T>> work)
		{
			var task = work();
			// The continuation is attached before Show because ShowDialog blocks here until the
			// window closes, and going through the dispatcher runs Dismiss on the UI thread
			// whichever thread the work finishes on.
			_ = task.ContinueWith(t => Application.Current.Dispatcher.BeginInvoke(new Action(() => this.Dismiss())));
			// Work that has already finished skips the dialog entirely, so a synchronous task
			// returns at once without opening a window.
			if (!task.IsCompleted)
			{
				this.Show(message);
			}
			return await task;
		}

		public Task RunAsync(string message, Func<Task> work)
		{
			// Wraps the untyped work in a Task<bool> so both overloads share one path; the dummy
			// result is discarded.
			return this.RunAsync(message, async () => { await work(); return true; });
		}
}
}
