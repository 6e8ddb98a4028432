/*
 * View model for a two-button modal message dialog tied to a waiting scan job. It holds the
 * message texts and button titles for binding, and the outcome belongs to the injected service:
 * the left button calls ContinueCommand and the right button calls FinishCommand. Both commands
 * are built on first read and cached.
 */
using MvvmCross.ViewModels;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services;

namespace Elravo.UI.Mac.ViewModel
{
	public class CommonMessageModalDialogViewModel : MvxViewModel
	{
		ScanJobOperationWaitingService service;
		public CommonMessageModalDialogViewModel(ScanJobOperationWaitingService service) => this.service = service;

		public string Message { get; set; }

		public string SubMessage { get; set; }

		public string LeftButtonTitle { get; set; }

		public string RightButtonTitle { get; set; }

		ElravoMvxCommand leftButtonCommand;

		public ElravoMvxCommand LeftButtonCommand
		{
			get
			{
				// The command is built on first read and cached, so every binding shares one
				// instance. The trace log write is awaited before the service is told to continue.
				return this.leftButtonCommand = this.leftButtonCommand ?? new ElravoMvxCommand(async () =>
				{
					await Common.Log.LogOutput.GetInstance().WriteAsync(Common.Log.LogOutput.Event.TraceCommand, "CommonMessageModalDialogViewModel LeftButtonCommand");
					service.ContinueCommand();
				});
			}
		}

		ElravoMvxCommand rightButtonCommand;

		public ElravoMvxCommand RightButtonCommand
		{
			get
			{
				// Same pattern as the left button: log first, then FinishCommand on the shared
				// service.
				return this.rightButtonCommand = this.rightButtonCommand ?? new ElravoMvxCommand(async () =>
				{
					await Common.Log.LogOutput.GetInstance().WriteAsync(Common.Log.LogOutput.Event.TraceCommand, "CommonMessageModalDialogViewModel RightButtonCommand");
					service.FinishCommand();
				});
			}
		}
	}
}
