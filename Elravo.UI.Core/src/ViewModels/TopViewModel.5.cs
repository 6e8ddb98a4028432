/*
 * Runs the home screen's user commands: opening the information page, deleting a workflow after a
 * confirmation dialog, running a home button's action, opening the device selection dialog and
 * running the push function. Each command writes a trace log entry first. Device search and the
 * push function also wait for initialization before logging. Item selection goes ahead only when a
 * current device is present and can be restored.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Resources.DulString;
using Elravo.Functions.Printer.Error;
using Elravo.UI.Core.Builders;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.DisplayObjects.Message;
using Elravo.UI.Core.DisplayObjects.Message.Content;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Device;
using Elravo.UI.Core.Services.Device.ErrorHandle.DeviceErrorHandleSpecification;
using Elravo.UI.Core.Services.PrintFunction;
using Elravo.UI.Core.Services.PrintFunction.LocalUpload;
using Elravo.UI.Core.Services.PrintFunction.MediaStore;
using Elravo.UI.Core.Services.PrintFunction.NfcUpload;
using Elravo.UI.Core.Services.PrintFunction.PrintSource;
using Elravo.UI.Core.Services.PrintFunction.ScanUpload;
using Elravo.UI.Core.Services.PrintFunction.ScanUpload.ScanKeyReceiver;
using Elravo.UI.Core.Services.PrintFunction.ScanUpload.ScanKeySetting;
using Elravo.UI.Core.Services.PrintFunction.WebConnect;
using Elravo.UI.Core.Services.PrintFunction.Workflow.Template;
using Elravo.UI.Core.Services.PrintFunction.Workflow.Template.Content;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.Services.WorkflowGuidance;
using Elravo.UI.Core.Services.WSD;
using Elravo.UI.Core.ViewModels.Argument;
using Elravo.UI.Core.ViewModels.Builder;

namespace Elravo.UI.Core.ViewModels
{
	public partial class TopViewModel : DeviceStatusPollingViewModelBase, IPrintSourceDialogListener, IMessageDialogListener, ISelectDeviceDialogListener, ISelectWorkflowTemplateDialogListener, IWorkflowGuidanceDialogListener
	{
		public async Task InformationButtonCommand()
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", 1u);
			navigationService.MoveTo(Pages.Information);
		}

		/// <summary>
		/// If the workflow needs a password and the restriction password service rejects it, the
		/// method returns without showing any dialog. Otherwise nothing is deleted yet: deletion
		/// runs only from the delete button's action.
		/// </summary>
		public async Task ItemDeleteCommand(WorkflowDisplayObject deleteWorkflow)
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", 1u);
			if (deleteWorkflow.ShouldConfirmPassword && !Mvx.Resolve<IRestrictionPasswordService>().Confirm())
			{
				return;
			}
			var title = displayStringService.GetString("INF_WFL_DELETE_WORKFLOW_WINDOWTITLE");
			var message = displayStringService.GetString("INF_WFL_DELETE_WORKFLOW_MESSAGE");
			var okButton = new MessageDialogButton
			{
				Title = displayStringService.GetString("APP_DELETE_FUNCTION"),
				PressedAction = () => workflowTemplateService.Delete(deleteWorkflow)
			};
			var cancelButton = new MessageDialogButton
			{
				Title = displayStringService.GetString("APP_CANCEL_FUNCTION"),
				PressedAction = () => { }
			};
			var messageDialogButtonList = new List<MessageDialogButton>
			{
				okButton,
				cancelButton,
			};
			// The warning dialog uses this view model as its listener and shows no selected tick
			// on the buttons.
			messageDialogService.Show(this, MessageDialogType.Warning, title, message, messageDialogButtonList, showSelectedTick: false);
		}

		/// <summary>
		/// Before running the button's action, two checks must pass: the status display must report
		/// a device, and the device manager's current device must be restorable. If either check
		/// fails, the no-device dialog appears instead.
		/// </summary>
		public async Task ItemSelectedCommand(IHomeButtonDisplayObject homeButtonItem)
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", 1u);
			if (!DeviceStatusDisplayObject.CurrentDevice.HasDevice)
			{
				ShowNoDeviceDialog();
				return;
			}
			if (!await RestoreDeviceManagerCurrentDeviceIfNeededAsync())
			{
				ShowNoDeviceDialog();
				return;
			}
			homeButtonItem.PressedAction();
		}

		public async Task SearchDeviceCommand()
		{
			// Waits for initialization so the dialog cannot open before the view model is ready.
			await WaitInitializationTask();
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", 1u);
			Mvx.Resolve<ISelectDeviceDialogService>().Show(this);
		}

		public async Task ScanKeySettingDialogView()
		{
			await WaitInitializationTask();
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", 1u);
			PushFunctionService.Run(ApplicationService.Instance.DeviceManager.CurrentDevice);
			// Rebuilds the home buttons after the push function runs, replacing the previous
			// collection.
			HomeButtonCollection = CreateHomeButtonCollection();
		}
	}
}
