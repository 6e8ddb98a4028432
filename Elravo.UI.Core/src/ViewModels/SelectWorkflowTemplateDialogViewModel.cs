/*
 * View model for a dialog that picks a workflow template in two steps, first a category and then
 * an action within it. The constructor resolves display services, builds the window title from the
 * current device's short name, fills the category list and selects a default category. Setting
 * SelectedWorkflowCategoryTemplate rebuilds the action list, and setting
 * SelectedWorkflowActionTemplate turns CanDoneSelectedCommand on or off. The Done and Cancel
 * commands log a trace event and then report to the listener that the injected dialog service
 * returns from GetListener.
 */
using System;
using System.Collections.ObjectModel;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;

namespace Elravo.UI.Core.ViewModels
{
	public class SelectWorkflowTemplateDialogViewModel : MvxViewModel
	{
		/// <summary>
		/// Supplies the listener that receives the chosen action type or the cancellation.
		/// </summary>
		private readonly ISelectWorkflowTemplateDialogService selectWorkflowTemplateDialogService;

		private readonly IDisplayNameService displayNameService;
		private readonly IDisplayStringService displayStringService;

		public string Title { get; set; }

		public ObservableCollection<WorkflowTemplateDisplayObject> WorkflowCategoryTemplateCollection { get; private set; }

		private WorkflowTemplateDisplayObject selectedWorkflowCategoryTemplate;
		/// <summary>
		/// Rebuilds the action list on every change, including the first selection made by the
		/// constructor.
		/// </summary>
		public WorkflowTemplateDisplayObject SelectedWorkflowCategoryTemplate
		{
			get
			{
				return this.selectedWorkflowCategoryTemplate;
			}
			set
			{
				if (this.selectedWorkflowCategoryTemplate != value)
				{
					this.selectedWorkflowCategoryTemplate = value;
					RaisePropertyChanged(() => SelectedWorkflowCategoryTemplate);
					UpdateWorkflowActionTemplateCollection();
				}
			}
		}

		public ObservableCollection<WorkflowTemplateDisplayObject> WorkflowActionTemplateCollection { get; private set; }

		private WorkflowTemplateDisplayObject selectedWorkflowActionTemplate;
		/// <summary>
		/// Setting null, as the category rebuild does, also clears CanDoneSelectedCommand.
		/// </summary>
		public WorkflowTemplateDisplayObject SelectedWorkflowActionTemplate
		{
			get
			{
				return this.selectedWorkflowActionTemplate;
			}
			set
			{
				if (this.selectedWorkflowActionTemplate != value)
				{
					this.selectedWorkflowActionTemplate = value;
					RaisePropertyChanged(() => SelectedWorkflowActionTemplate);
					this.CanDoneSelectedCommand = this.selectedWorkflowActionTemplate != null;
				}
			}
		}

		private string underConstructionMessage;
		/// <summary>
		/// Set for the Print category, and cleared to null after the Scan actions are listed.
		/// </summary>
		public string UnderConstructionMessage
		{
			get
			{
				return this.underConstructionMessage;
			}
			set
			{
				if (this.underConstructionMessage != value)
				{
					this.underConstructionMessage = value;
					RaisePropertyChanged(() => UnderConstructionMessage);
				}
			}
		}

		/// <summary>
		/// <para>The constructor that is used when creating workflow.</para>
		/// </summary>
		public SelectWorkflowTemplateDialogViewModel(ISelectWorkflowTemplateDialogService service)
		{
			this.selectWorkflowTemplateDialogService = service;

			displayNameService = Mvx.Resolve<IDisplayNameService>();
			displayStringService = Mvx.Resolve<IDisplayStringService>();

			var deviceInfo = ApplicationService.Instance.CurrentDevice;
			var deviceInfoDisplayObject = new DeviceInfoDisplayObject(displayNameService) { DeviceInfo = deviceInfo };

			// The localized format string is filled with the short device name as its first
			// argument.
			this.Title = string.Format(displayStringService.GetString("WFL_SELECT_WORKFLOW_TEMPLATE_WINDOWTITLE"), deviceInfoDisplayObject.ShortDeviceName);

			WorkflowCategoryTemplateCollection = new ObservableCollection<WorkflowTemplateDisplayObject>();
			WorkflowActionTemplateCollection = new ObservableCollection<WorkflowTemplateDisplayObject>();

			// Must run after both collections exist, because selecting a category immediately
			// clears and refills WorkflowActionTemplateCollection.
			UpdateWorkflowJobTemplateCollection(deviceInfo);
		}

		private ElravoMvxCommand doneSelectedCommand;
		public ElravoMvxCommand DoneSelectedCommand
		{
			get
			{
				// Created on first access and reused after that, so every binding gets the same
				// command instance.
				return this.doneSelectedCommand ?? (this.doneSelectedCommand = new ElravoMvxCommand(async () =>
				{
					await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand);
					// Reads ActionType from the selected action, which CanDoneSelectedCommand
					// reports as non-null.
					this.selectWorkflowTemplateDialogService.GetListener().WorkflowSelected(this.selectWorkflowTemplateDialogService, this.SelectedWorkflowActionTemplate.ActionType);
				}));
			}
		}

		private bool canDoneSelectedCommand;

		public bool CanDoneSelectedCommand
		{
			get
			{
				return this.canDoneSelectedCommand;
			}
			set
			{
				if (this.canDoneSelectedCommand != value)
				{
					this.canDoneSelectedCommand = value;
					this.RaisePropertyChanged(() => this.CanDoneSelectedCommand);
				}
			}
		}

		private ElravoMvxCommand cancelSelectedCommand;
		public ElravoMvxCommand CancelSelectedCommand
		{
			get
			{
				// Created lazily like DoneSelectedCommand; it sends only the service itself, with
				// no template.
				return this.cancelSelectedCommand ?? (this.cancelSelectedCommand = new ElravoMvxCommand(async () =>
				{
					await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand);
					this.selectWorkflowTemplateDialogService.GetListener().WorkflowSelectionCanceled(this.selectWorkflowTemplateDialogService);
				}));
			}
		}

		/// <summary>
		/// Builds a WorkflowTemplateService for the given device and makes its workflow functions
		/// the category list.
		/// </summary>
		private void UpdateWorkflowJobTemplateCollection(DeviceInfoCapability deviceInfo)
		{
			IFunctionListService functionListService = Mvx.Resolve<IFunctionListService>();
			IFunctionDisplayService functionDisplayService = Mvx.Resolve<IFunctionDisplayService>();
			WorkflowTemplateService workflowTemplateService = new WorkflowTemplateService(deviceInfo, functionListService, functionDisplayService);

			// Replaces the empty collection created in the constructor, and raises no property
			// change for it.
			this.WorkflowCategoryTemplateCollection = new ObservableCollection<WorkflowTemplateDisplayObject>(workflowTemplateService.GetWorkflowFunctions());

			// With two or more categories the second is selected by default, otherwise the first;
			// an empty list makes the [0] access throw.
			if (this.WorkflowCategoryTemplateCollection.Count > 1)
			{
				this.SelectedWorkflowCategoryTemplate = this.WorkflowCategoryTemplateCollection[1];
			}
			else
			{
				this.SelectedWorkflowCategoryTemplate = this.WorkflowCategoryTemplateCollection[0];
			}
		}

		private void UpdateWorkflowActionTemplateCollection()
		{
			var iconService = Mvx.Resolve<IDisplayIconService>();
			var functionDisplayService = Mvx.Resolve<IFunctionDisplayService>();

			// Categories are matched by comparing display names with the localized Print and Scan
			// category names. Any other category leaves the action list and the message as they
			// were.
			if (this.SelectedWorkflowCategoryTemplate.DisplayName == functionDisplayService.GetWorkflowCategoryDisplayName(Function.Print))
			{
				this.WorkflowActionTemplateCollection.Clear();
				// Clearing the action selection also disables the Done command.
				this.SelectedWorkflowActionTemplate = null;
				this.UnderConstructionMessage = displayStringService.GetString("WFL_TEMPLATE_PRINT_UNDER_CONSTRUCTION_MESSAGE");
				return;
			}
			else if (this.SelectedWorkflowCategoryTemplate.DisplayName == functionDisplayService.GetWorkflowCategoryDisplayName(Function.Scan))
			{
				this.WorkflowActionTemplateCollection.Clear();
				this.SelectedWorkflowActionTemplate = null;
				var service = Mvx.Resolve<IScanActionService>();
				// The high-end flag is false whenever the target device context or its capability
				// is null, for example before a target device is set.
				var actions = service.GetWFLScanActions(NavigationDataStore.GetInstance().WorkflowTargetDeviceContext?.DeviceInfoCapability?.IsHighEndModel ?? false);
				foreach (var action in actions)
				{
					// Each ScanAction maps to one WorkflowActionType, and any value not listed
					// here is skipped without an entry.
					switch (action)
					{
						case ScanAction.SaveToLocal:
							this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.SaveLocal));
							break;
						case ScanAction.OpenInApp:
							this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.OpenApplication));
							break;
						case ScanAction.SendEmail:
							this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.SendEmail));
							break;
						case ScanAction.SaveToCloud:
							this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.SaveCloud));
							break;
						case ScanAction.SaveToSharePoint:
							this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.SaveToSharePoint));
							break;
						case ScanAction.SendToEmail:
							this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.SendToEmail));
							break;
						case ScanAction.SaveToFTP:
							this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.SaveToFTP));
							break;
						case ScanAction.SaveToSharePointOnline:
							this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.SaveToSharePointOnline));
							break;
					}
				}
				this.UnderConstructionMessage = null;
			}
		}
	}
}
