/*
 * View models for running a saved workflow and for the settings of its "open in application"
 * output action. The action parts view model starts unloaded and gets a settings container in
 * OnViewLoaded, either the one held in navigationDataStore or a default OPEN_APPLICATION one. From
 * that container it builds FileSaveSettingViewModel and a list of configured parameters for
 * display. The settings dialog is handed a container built from the current one and returns its
 * result through SettingFinished, which replaces the container and rebuilds both. The run screen
 * re-validates the stored workflow before and after handing it to WorkflowExecutor. Its edit
 * command switches the store into edit mode for the length of the settings dialog and keeps a
 * cached copy so the stored workflow info can be restored.
 */
using MvvmCross.Platform;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using Elravo.UI.Core.ViewModels.WorkflowHandling.ConfiguredParameter;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    /// <summary>
    /// The view stays unusable for settings until OnViewLoaded sets LoadedCompleted.
    /// </summary>
    public class OpenApplicationActionPartsViewModel : WorkflowActionPartsBaseViewModel, IWorkflowFileActionSettingDialogListener, IWorkflowOutputActionParts
    {
        /// <summary>
        /// Remains false until OnViewLoaded finishes, and also when OnViewLoaded throws for an
        /// unknown mode.
        /// </summary>
        private bool loadedCompleted;
        /// <summary>
        /// These services are resolved from the Mvx container when the object is built, so they
        /// must be registered before this view model is created.
        /// </summary>
        private IScanFileTypeService scanFileTypeService = Mvx.Resolve<IScanFileTypeService>();
        private IWorkflowFileActionSettingDialogService workflowFileActionSettingDialogService = Mvx.Resolve<IWorkflowFileActionSettingDialogService>();
        private IFileService fileService = Mvx.Resolve<IFileService>();

        
        /// <summary>
        /// Assigned in OnViewLoaded or SettingFinished; UpdateFileSaveSettingViewModel and the
        /// parameter summary read it.
        /// </summary>
        public WorkflowActionSettingContainer WorkflowActionSettingContainer { get; set; }
        /// <summary>
        /// Built once on the first UpdateFileSaveSettingViewModel call; later calls only swap in
        /// the current container.
        /// </summary>
        public FileSaveSettingViewModel FileSaveSettingViewModel { get; private set; }

        public bool LoadedCompleted
        {
            get { return this.loadedCompleted; }
            set
            {
                // Besides notifying the view, a change re-queries ActionSettingCommand so the
                // settings button enables once loading is done.
                if (this.loadedCompleted != value)
                {
                    this.loadedCompleted = value;
                    this.RaisePropertyChanged(() => this.LoadedCompleted);
                    this.ActionSettingCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public OpenApplicationActionPartsViewModel(DeviceContext deviceContext, WorkflowMode mode, Action reloadOutputAction)
                : base(Elravo.UI.Core.ValueObjects.WorkflowHandling.WorkflowActionType.OpenApplication, deviceContext, mode, reloadOutputAction)
        {
        }

        /// <summary>
        /// The dialog gets a new container constructed from the current one, along with the device
        /// scan capability and this mode; the result comes back through SettingFinished.
        /// </summary>
        protected override void ActionSettingCommandExecute()
        {
            this.workflowFileActionSettingDialogService.Show(
                this,
                new Elravo.UI.Core.ValueObjects.WorkflowActionSettingContainer(this.WorkflowActionSettingContainer),
                this.DeviceContext.ScanCapability,
                this.Mode,
                ScanMode.Workflow);
        }

        /// <summary>
        /// Blocks the settings dialog until a container has been assigned by OnViewLoaded.
        /// </summary>
        protected override bool ActionSettingCommandCanExecute()
        {
            return this.LoadedCompleted;
        }

        /// <summary>
        /// A container is taken from the store when one exists, otherwise a default
        /// OPEN_APPLICATION one is created. When FileSaveSettingViewModel is refreshed depends on
        /// the mode. In Create it is refreshed only for a stored container, so a default container
        /// leaves it as it was. In Edit and Run it is always refreshed. In ButtonRegistration it is
        /// refreshed unless isReloadOutput is true.
        /// </summary>
        public override async Task OnViewLoaded(WorkflowMode mode, bool isReloadOutput=false)
        {
            switch (mode)
            {
                case WorkflowMode.Create:
                    if (this.CanLoadBeingEditedParameters())
                    {
                        this.LoadBeingEditedParameters();
                        this.UpdateFileSaveSettingViewModel();
                    }
                    else
                    {
                        this.WorkflowActionSettingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(
                            Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType.OPEN_APPLICATION,
                            ScanMode.Workflow);
                    }
                    break;
                case WorkflowMode.Edit:
                case WorkflowMode.Run:
                    if (this.CanLoadBeingEditedParameters())
                    {
                        this.LoadBeingEditedParameters();
                    }
                    else
                    {
                        this.WorkflowActionSettingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(
                            Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType.OPEN_APPLICATION,
                            ScanMode.Workflow);
                    }
                    this.UpdateFileSaveSettingViewModel();
                    break;
                case WorkflowMode.ButtonRegistration:
                    if (this.CanLoadBeingEditedParameters())
                    {
                        this.LoadBeingEditedParameters();
                    }
                    else
                    {
                        this.WorkflowActionSettingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(
                            Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType.OPEN_APPLICATION,
                            ScanMode.Workflow);
                    }
                    if (!isReloadOutput)
                        this.UpdateFileSaveSettingViewModel();
                    break;
                default:
                    // Any other mode throws before LoadedCompleted is set, so the settings command
                    // stays disabled.
                    throw new ArgumentException("mode is invalid type.");
            }

            // Set last, so the command can only run after WorkflowActionSettingContainer has been
            // assigned.
            this.LoadedCompleted = true;
        }

        private bool CanLoadBeingEditedParameters()
        {
            // A non-null container in the store means a setting is already being edited and takes
            // precedence over the default.
            return this.navigationDataStore.WorkflowActionSettingContainer != null;
        }

        private void LoadBeingEditedParameters()
        {
            this.WorkflowActionSettingContainer = this.navigationDataStore.WorkflowActionSettingContainer;
        }

        /// <summary>
        /// The first call chooses the supported file types and builds the view model. Later calls
        /// only hand it the current container. Both paths raise the property change and rebuild the
        /// parameter summary, which reads the view model built here.
        /// </summary>
        public void UpdateFileSaveSettingViewModel()
        {
            if (this.FileSaveSettingViewModel != null)
            {
                this.FileSaveSettingViewModel.FileActionSettingContainer = this.WorkflowActionSettingContainer;
            }
            else
            {
                // PDF/A is dropped when the device lacks AddPageToCreateSearchablePDF. The rest
                // are kept only if the container's image converter lists their converted type as
                // an output. For example, with Pdf, Pdfa and Tiff, no such device function and an
                // output list holding only PDF, just Pdf remains.
                List<FileType> list = scanFileTypeService.GetScanFileTypeList();
                if (list.Contains(FileType.Pdfa))
                {
                    if (!this.DeviceContext.ScanCapability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.AddPageToCreateSearchablePDF))
                    {
                        list.Remove(FileType.Pdfa);
                    }
                }
                // Where is lazy, so the container and its capability are read when
                // FileSaveSettingViewModel enumerates the sequence, not on this line.
                IEnumerable<FileType> supportFileTypeList = list.Where(e =>
                    this.WorkflowActionSettingContainer.ImageConverterCapability.supportedFileTypes.Output.Contains(
                        FileTypeManager.ConvertFileType(e)));

                // Metadata comes from the shared store's scan parameters and is null when
                // ScanParam or its advanced settings are missing.
                var metadataSetting = NavigationDataStore.GetInstance().ScanParam?.ScanAdvancedSettings?.MetadataSetting;
                this.FileSaveSettingViewModel = new FileSaveSettingViewModel(
                    this.WorkflowActionSettingContainer,
                    supportFileTypeList,
                    false,
                    metadataSetting,
                    ScanMode.Workflow);
            }

            this.RaisePropertyChanged(() => this.FileSaveSettingViewModel);

            this.UpdateConfiguredParameterCollection();
        }

        /// <summary>
        /// Rebuilds the summary from scratch in a fixed order: application, file name example, file
        /// type, then PDF flags or TIFF compression, then page split.
        /// </summary>
        private void UpdateConfiguredParameterCollection()
        {
            this.ConfiguredParameterCollection.Clear();

            Action<string, string> AddParameter = delegate (string name, string value)
            {
                this.ConfiguredParameterCollection.Add(new ConfiguredParameterDispObj(name, value));
            };

            // The displayed application name is derived from both the application path and the
            // command line of the launch option.
            string applicationName = this.fileService.GetExternalAppDescription(
                this.WorkflowActionSettingContainer.LaunchApplicationOption.ApplicationPath,
                this.WorkflowActionSettingContainer.LaunchApplicationOption.CommandLine);
            AddParameter(this.displayStringService.GetString("SCN_APPLICATION_NAME"), applicationName);

            AddParameter(this.displayNameService.Get(SettingType.SaveFileName), this.FileSaveSettingViewModel.BaseFileNameExample);
            AddParameter(this.displayNameService.Get(SettingType.SaveFileType), this.FileSaveSettingViewModel.SelectedFileType.DisplayName);
            // Each PDF flag is listed only when it is true; false or null values add no row.
            if (this.FileSaveSettingViewModel.SelectedFileType.FileType == FileType.Pdf)
            {
                if (this.FileSaveSettingViewModel.FileActionSettingContainer.FileConvertOption?.IsSearchable == true)
                {
                    AddParameter(this.displayNameService.Get(SettingType.SearchablePDF), this.displayNameService.GetWorkFlowBooleanParam(true));
                }
                if (this.FileSaveSettingViewModel.FileActionSettingContainer.UseHighCompressionModeForPdf == true)
                {
                    AddParameter(this.displayNameService.Get(SettingType.HighCompressionPDF), this.displayNameService.GetWorkFlowBooleanParam(true));
                }
                if (this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.IsPassword == true)
                {
                    AddParameter(this.displayNameService.Get(SettingType.PasswordPDF), this.displayNameService.GetWorkFlowBooleanParam(true));
                }
            }
            else if (this.FileSaveSettingViewModel.SelectedFileType.FileType == FileType.Tiff
                        && this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.TiffCompressionType != Elravo.Common.Descriptor.Element.TiffCompressionType.TIFF_COMPRESSION_NONE)
            {
                AddParameter(
                    this.displayNameService.Get(SettingType.TiffCompressionType),
                    this.displayNameService.Get(this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.TiffCompressionType));
            }
            // Page split is checked for every file type and is listed only when its option exists
            // and is enabled.
            if (this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.SplitOption?.Enabled == true)
            {
                AddParameter(this.displayNameService.Get(SettingType.PageSplit), this.displayNameService.Get(this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.SplitOption));
            }
        }

        /// <summary>
        /// Turns the current container into a filter and output job pair for the OpenInApp action,
        /// linked by the uuid of a save-to-local job parameter.
        /// </summary>
        public Tuple<SerializedJob, SerializedJob> GetFilterAndOutputJobs(Elravo.Common.Descriptor.Workflow.Workflow currentWorkflow)
        {
            return this.WorkflowActionSettingContainer.GetFilterAndOutputJobs(
                GetSaveFileToLocalJobParamUuid(currentWorkflow), ScanAction.OpenInApp
            );
        }

        /// <summary>
        /// Gives null when there is no workflow. Otherwise a save-file-to-local parameter is
        /// created from the workflow's first filter job and its common uuid is returned.
        /// </summary>
        private static string GetSaveFileToLocalJobParamUuid(Elravo.Common.Descriptor.Workflow.Workflow currentWorkflow)
        {
            if (currentWorkflow == null)
            {
                return null;
            }
            return WorkflowJobHelper.CreateSaveFileToLocalJobParam(currentWorkflow.FilterJobsList[0]).JobCommon.Uuid;
        }
        
        #region IWorkflowFileActionSettingDialogListener

        /// <summary>
        /// The dialog is dismissed first. The returned container is then taken through an as cast,
        /// which yields null for any other container type, and the file settings and summary are
        /// rebuilt from it.
        /// </summary>
        public void SettingFinished(IWorkflowFileActionSettingDialogService service, FileActionSettingContainer settingContainer)
        {
            service.Dismiss();
            this.WorkflowActionSettingContainer = settingContainer as WorkflowActionSettingContainer;
            this.UpdateFileSaveSettingViewModel();
        }

        #endregion IWorkflowFileActionSettingDialogListener
    }

    /// <summary>
    /// Run screen: leaving is never blocked, and closing clears temporary user authentication info
    /// before releasing the action parts.
    /// </summary>
    public class RunWorkflowViewModel : NavigateWorkflowViewModelBase
    {
        public override string WorkflowGuidanceMessage => displayStringService.GetString("WFL_GUIDE_START_WORKFLOW_MESSAGE");

        public override Elravo.UI.Core.DisplayObjects.WorkflowMode Mode => Elravo.UI.Core.DisplayObjects.WorkflowMode.Run;

        /// <summary>
        /// A new ApplicationSettingService is built on every read. The result is true only for a
        /// high-end model whose administrator setting restricts workflow changes.
        /// </summary>
        public bool ShouldConfirmPassword
        {
            get
            {
                var settingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
                return this.DeviceInfo?.DeviceInfo?.IsHighEndModel == true &&
                       settingService.AppSetting.AdministratorSetting.IsRestrictWorkflowModify;
            }
        }

        /// <summary>
        /// Each read returns a new command, which first restores the stored workflow from the edit
        /// cache if needed and then edits the store's current workflow.
        /// </summary>
        public ElravoMvxCommand EditWorkflowCommand
        {
            get { return new ElravoMvxCommand(() => {
                this.CheckWorkflowUIInfo();
                this.EditWorkflow(this.navigationDataStore.WorkflowInfo.Workflow);
            }); }
        }
        
        /// <summary>
        /// Holds a validated copy of the workflow while it is being edited; CheckWorkflowUIInfo
        /// consumes it and clears it.
        /// </summary>
        public WorkflowUIInfo WorkflowUIInfoEditCache { get; set; } = null;

        public RunWorkflowViewModel()
        {
            var navigationInfoList = new List<NavigationInfo>()
            {
                new NavigationInfo()
                {
                    Page = Elravo.UI.Core.Services.Pages.RunWorkflow,
                    PageName = this.displayStringService.GetString("WFL_START_FUNCTION"),
                },
            };
            this.NavigationStackViewModel = new NavigationStackViewModel(navigationInfoList, this.navigationService);

            this.LoadWorkflow(this.navigationDataStore.WorkflowInfo.Workflow);
            // The icon uses the first output action type, so the store must hold at least one.
            this.WorkflowIcon = SaveWorkflowViewModel.CreateWorkflowIcon(this.navigationDataStore.WorkflowOutputActionTypes.ToList()[0], false, false);
        }
        
        public LayeredIconDisplayObject WorkflowIcon { get; private set; }

        /// <summary>
        /// Read from the store on every access, so it reflects any workflow replaced after an edit.
        /// </summary>
        public string WorkflowName { get { return this.navigationDataStore.WorkflowInfo.Workflow.Description.Name; } }

        /// <summary>
        /// Runs the workflow using the store's WorkflowInfo, after restoring it from the edit cache
        /// if needed.
        /// </summary>
        protected override void DoCommandExecute()
        {
            this.CheckWorkflowUIInfo();
            var progressService = Mvx.Resolve<Elravo.UI.Core.Services.IProgressDialogService>();
            // The workflow is re-validated and wrapped again before it is passed to the executor.
            this.navigationDataStore.WorkflowInfo = WorkflowUIInfo.CreateWorkflowUIInfo(
                WorkflowManager.CreateValidatedWorkflow(this.navigationDataStore.WorkflowInfo.Workflow));
            // The executor is given InvokeOnMainThread, the display strings and a progress dialog
            // service.
            var workflowExecutor = new WorkflowExecutor(this.InvokeOnMainThread, this.displayStringService, progressService);
            workflowExecutor.Start(this.navigationDataStore.WorkflowInfo.Workflow);
            // The discarded blank page count is offered only when the run ended without an error.
            if (!workflowExecutor.HasError)
            {
                ScanResultViewModel.ShowDiscardedBlankPagesCountByWorkflowIfNeeded(this, this.navigationDataStore.ScanParam.ScanAdvancedSettings);
            }
            // Rebuilt again after the run from the workflow the store now holds.
            this.navigationDataStore.WorkflowInfo = WorkflowUIInfo.CreateWorkflowUIInfo(
                WorkflowManager.CreateValidatedWorkflow(this.navigationDataStore.WorkflowInfo.Workflow));

            // 保存先のSaveSettingContainerを実行後のものへ更新する
            var cloudViewModel = this.OutputActionViewModelCollection.FirstOrDefault(e => e.ActionType == WorkflowActionType.SaveCloud) as SaveCloudActionPartsViewModel;
            cloudViewModel?.UpdateFileSaveSettingViewModel();
        }

        protected override void CancelCommandExecute()
        {
            this.navigationService.MoveTo(Elravo.UI.Core.Services.Pages.Top, null);
        }

        /// <summary>
        /// Unlike the create and edit screens, this one never asks for confirmation before
        /// navigation or closing.
        /// </summary>
        protected override bool CanNavigateView(Elravo.UI.Core.Services.Pages destination)
        {
            return true;
        }

        protected override bool OnClosingView()
        {
            return true;
        }

        protected override void OnNavigateView(Elravo.UI.Core.Services.Pages destination)
        {
            this.OnCloseView();
        }

        /// <summary>
        /// Temporary authentication info is cleared before the action parts are released and the
        /// handlers are unregistered.
        /// </summary>
        protected override void OnCloseView()
        {
            Elravo.UI.Core.Util.UserAuthenticationInfoUtil.ClearTemporaryUserAuthenticationInfo();
            this.releaseActionPartsEvent?.Invoke();

            this.UnregisterCanCloseViewProcess();
            this.UnregisterOnCloseViewProcess();
        }

        public override void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            dialogService.Dismiss();
            button.PressedAction?.Invoke();
        }
        
        /// <summary>
        /// When a password is required and not confirmed, this returns before changing any shared
        /// state.
        /// </summary>
        private void EditWorkflow(Elravo.Common.Descriptor.Workflow.Workflow workflow)
        {
            if (this.ShouldConfirmPassword && !Mvx.Resolve<IRestrictionPasswordService>().Confirm())
            {
                return;
            }

            // ExcuteOn and WorkflowMode are switched to the edit context while the dialog is
            // shown, and are reset to Defalut and Run once Show returns.
            NavigationDataStore.GetInstance().ExcuteOn = ExcuteOn.RunWorkflow;
            NavigationDataStore.GetInstance().WorkflowMode = WorkflowMode.Edit;
            // The cache and the store each get workflow info from separate validation calls on the
            // same workflow.
            WorkflowUIInfoEditCache = WorkflowUIInfo.CreateWorkflowUIInfo(WorkflowManager.CreateValidatedWorkflow(workflow));
            NavigationDataStore.GetInstance().WorkflowInfo = WorkflowUIInfo.CreateWorkflowUIInfo(WorkflowManager.CreateValidatedWorkflow(workflow));

            NavigationDataStore.GetInstance().EditWorkflowDeviceInfoCapability = this.DeviceInfo?.DeviceInfo;

            // The dialog is told whether the device is a high-end model.
            Mvx.Resolve<IWorkflowSettingDialogService>().Show(this.DeviceInfo?.DeviceInfo?.IsHighEndModel == true);
            NavigationDataStore.GetInstance().ExcuteOn = ExcuteOn.Defalut;
            NavigationDataStore.GetInstance().WorkflowMode = WorkflowMode.Run;
        }
        
        /// <summary>
        /// Does nothing unless an edit left a cached copy. When it did, the store's WorkflowInfo is
        /// rebuilt from the cache only if it is null, and the cache is cleared in both cases. For
        /// example, after an edit that leaves WorkflowInfo null, the next run or edit restores it
        /// from the cache.
        /// </summary>
        public void CheckWorkflowUIInfo()
        {
            if (this.WorkflowUIInfoEditCache != null)
            {
                if (this.navigationDataStore.WorkflowInfo == null)
                {
                    this.navigationDataStore.WorkflowInfo = WorkflowUIInfo.CreateWorkflowUIInfo(WorkflowManager.CreateValidatedWorkflow(WorkflowUIInfoEditCache.Workflow));
                }
                WorkflowUIInfoEditCache = null;
            }
        }
    }
}
