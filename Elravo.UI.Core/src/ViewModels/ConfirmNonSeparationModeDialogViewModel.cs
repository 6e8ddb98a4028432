/*
 * Backs a confirmation dialog that offers to scan or to cancel. Each command logs a trace, tells
 * the listener which choice was made, and then dismisses the dialog through the service, so the
 * listener is always told before dismissal. Both commands can always execute and are created once,
 * on first access.
 */
using System;
using System.Linq.Expressions;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.DisplayObjects;
using MvvmCross.Core.ViewModels;

namespace Elravo.UI.Core.ViewModels
{
    public class ConfirmNonSeparationModeDialogViewModel : MvxViewModel
	{
		private IConfirmNonSeparationModeDialogListener listener;
		private IConfirmNonSeparationModeDialogService service;

        public ConfirmNonSeparationModeDialogViewModel(IConfirmNonSeparationModeDialogService service,
            IConfirmNonSeparationModeDialogListener listener)
		{
            this.listener = listener;
			this.service = service;
		}

		private ElravoMvxCommand scanCommand;
		public ElravoMvxCommand ScanCommand => scanCommand ??
			(scanCommand = new ElravoMvxCommand(async () =>
			{
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                listener.ScanSelected();
                // Dismissal comes after the listener call, so the dialog stays open until the
                // listener has handled the choice.
                service.Dismiss();
            }, () => true));

		private ElravoMvxCommand cancelCommand;
		public ElravoMvxCommand CancelCommand => cancelCommand ??
			(cancelCommand = new ElravoMvxCommand(async () =>
			{
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                listener.ScanCancelSelected();
                service.Dismiss();
            }, () => true));
	}
}
