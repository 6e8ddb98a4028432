// Written from its callers (TopViewModel.cs, .HomeButtons, .Listeners): the home screen's own members that no version of TopViewModel
// holds; the edit follows TopViewModel.6's ItemEditCommand, the delete WorkflowManagementViewModel.DeleteWorkflows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using MvvmCross.Platform;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;

namespace Elravo.UI.Core.ViewModels
{
    public partial class TopViewModel
    {
        /// <summary>
        /// True while UpdateDeviceSatus refreshes the current device; the commands wait until it is cleared.
        /// </summary>
        private volatile bool _isUpdatingDevice;

        private bool isWorkflowEnabled;

        /// <summary>
        /// Whether a workflow can be created for the current device; set again after the account changes.
        /// </summary>
        private bool IsWorkflowEnabled
        {
            get => this.isWorkflowEnabled;
            set
            {
                this.isWorkflowEnabled = value;
                this.RaisePropertyChanged(() => this.WorkflowCreationAvailability);
            }
        }

        /// <summary>
        /// The workflow templates of the current device.
        /// </summary>
        private WorkflowTemplateService _workflowService
            => ApplicationService.Instance.DeviceManager.CurrentDevice is DeviceContext context
                ? new WorkflowTemplateService(context.DeviceInfoCapability, this.functionListService, this.functionDisplayService)
                : null;

        /// <summary>
        /// Runs when the top view has loaded: holds the top view's mutex, hooks the navigation handlers of the base,
        /// starts polling the current device and rebuilds the home buttons.
        /// </summary>
        private async Task LoadLayoutDesign()
        {
            if (this._viewLoadedMutex is null)
            {
                // Held until OnCloseTopView. The thread that holds it may take it again; while another program's top
                // view holds it, this one does not load.
                var mutex = new Mutex(false, iPSViewLoadedMutexName);
                bool acquired;
                try
                {
                    acquired = mutex.WaitOne(0);
                }
                catch (AbandonedMutexException)
                {
                    acquired = true;
                }

                if (!acquired)
                {
                    mutex.Dispose();
                    return;
                }

                this._viewLoadedMutex = mutex;
            }

            this.Init();
            await this.WaitForDeviceUpdateAsync();
            this.StartMonitoringDeviceStatus();
            this.UpdateAutenticationAndHomeButton();
            ApplicationService.Instance.IsAlreadyShownTopView = true;
        }

        /// <summary>
        /// Refreshes the current device's information in the background and then its workflow buttons.
        /// </summary>
        private void UpdateDeviceSatus()
        {
            if (this._isUpdatingDevice)
            {
                return;
            }

            this._isUpdatingDevice = true;
            Task.Run(async () =>
            {
                var device = ApplicationService.Instance.DeviceManager.CurrentDevice;
                try
                {
                    if (device != null)
                    {
                        await this.UpdateDeviceInformation(device.DeviceInfoCapability);
                    }
                }
                finally
                {
                    this._isUpdatingDevice = false;
                }

                this.InvokeOnMainThread(() => this.UpdateWorkflowButton(ApplicationService.Instance.DeviceManager.CurrentDevice));
            });
        }

        /// <summary>
        /// Replaces the workflow buttons of the home screen by the workflows stored for the device.
        /// </summary>
        private void UpdateWorkflowButton(DeviceContext context)
        {
            var functionButtons = this.HomeButtonCollection.Where(b => !(b is WorkflowDisplayObject)).ToList();
            var workflowButtons = context == null
                ? Enumerable.Empty<IHomeButtonDisplayObject>()
                : this.GetWorkflowButtonList(context.DeviceInfoCapability);
            this.HomeButtonCollection = new ObservableCollection<IHomeButtonDisplayObject>(functionButtons.Concat(workflowButtons));
        }

        /// <summary>
        /// The files chosen for printing: the selected photos in photo mode, else the selected document.
        /// </summary>
        private Task<IEnumerable<string>> GetInputFilesOfPrintAsync()
        {
            var store = NavigationDataStore.GetInstance();
            IEnumerable<string> files = store.PrintMode == PrintMode.Photo
                ? (IEnumerable<string>)store.SelectedPhotoItemList ?? Enumerable.Empty<string>()
                : store.SelectedDocumentFile != null ? new[] { store.SelectedDocumentFile.Entry.Path } : Enumerable.Empty<string>();
            return Task.FromResult(files);
        }

        /// <summary>
        /// Starts creating a workflow: without a template through the guidance or creation dialog, with one as a
        /// Scan workflow whose output is the template's action.
        /// </summary>
        private async Task DoWorkflowCreate(WorkflowTemplateDisplayObject template)
        {
            if (template is null)
            {
                await this.CreateWorkflowCommandAction();
                return;
            }

            NavigationDataStore.GetInstance().ClearData();
            NavigationDataStore.GetInstance().WorkflowMode = WorkflowMode.Create;
            NavigationDataStore.GetInstance().WorkflowInputActionTypes = new List<WorkflowActionType> { WorkflowActionType.Scan };
            NavigationDataStore.GetInstance().WorkflowOutputActionTypes = new List<WorkflowActionType> { template.ActionType };
            NavigationDataStore.GetInstance().WorkflowTargetDeviceContext = ApplicationService.Instance.DeviceManager.CurrentDevice;
            this.navigationService.MoveTo(Pages.CreateWorkflow);
        }

        /// <summary>
        /// Opens the workflow setting dialog on the workflow of the button.
        /// </summary>
        private Task EditWorkflowAsync(WorkflowDisplayObject homeButtonItem)
        {
            NavigationDataStore.GetInstance().ExcuteOn = ExcuteOn.TopView;
            NavigationDataStore.GetInstance().WorkflowMode = WorkflowMode.Edit;
            NavigationDataStore.GetInstance().WorkflowInfo = WorkflowUIInfo.CreateWorkflowUIInfo(
                WorkflowManager.CreateValidatedWorkflow(homeButtonItem.Workflow, false));
            NavigationDataStore.GetInstance().EditWorkflowDeviceInfoCapability = homeButtonItem.DeviceInfoCapability;

            Mvx.Resolve<IWorkflowSettingDialogService>().Show(homeButtonItem.DeviceInfoCapability.IsHighEndModel);

            NavigationDataStore.GetInstance().ExcuteOn = ExcuteOn.Defalut;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Runs the workflow of the button once the device update started by the view has finished.
        /// </summary>
        private async Task EnqueueWorkflow(WorkflowDisplayObject workflow)
        {
            await this.WaitForDeviceUpdateAsync();
            workflow.PressedAction?.Invoke();
        }

        /// <summary>
        /// Deletes the workflow of the button from the device's settings and reports the result to the callback.
        /// </summary>
        private async Task<bool> DeleteWorkflow(Func<bool, string, Task> deleted, string scanSetting, WorkflowDisplayObject workflow)
        {
            bool result = WorkflowManager.DeleteWorkflow(WorkflowManager.GetDeviceUniqueId(workflow.DeviceInfoCapability),
                workflow.Workflow, this.settingStoreToXMLService, Mvx.Resolve<IFileService>(), Mvx.Resolve<IDataStoreService>());
            if (!result)
            {
                this.InvokeOnMainThread(() => new ErrorDialogManager().ShowError(
                    Mvx.Resolve<IErrorMessageService>().GetErrorInfo(WorkflowError.DeleteWorkflow)));
            }

            await deleted(result, scanSetting);
            return result;
        }

        /// <summary>
        /// The device search button: waits for the running device update, then opens the device selection.
        /// </summary>
        private async Task DoDeviceUpdateAndSearch()
        {
            await this.WaitForDeviceUpdateAsync();
            this.InvokeOnMainThread(() => Mvx.Resolve<ISelectDeviceDialogService>().Show(this));
        }

        /// <summary>
        /// Drops the buttons of the account services (subscription, B+) for a user who has not signed in.
        /// </summary>
        private static IList<IHomeButtonDisplayObject> OmitsFeatureNotSupportedByGuestUser(IList<IHomeButtonDisplayObject> buttons)
        {
            return buttons.Where(b => !(b is FunctionDisplayObject f)
                    || (f.Function != Function.SubscriptionService && f.Function != Function.BPlus))
                .ToList();
        }
    }
}
