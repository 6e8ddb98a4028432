/*
 * Backs the workflow step that saves scanned files to SharePoint. When the view loads, it takes
 * the setting container from the navigation data store or creates a default one, then wraps it in
 * a FileSaveSettingViewModel and lists the chosen settings as label/value pairs in
 * ConfiguredParameterCollection. The settings dialog is enabled only after loading finishes, and
 * its result comes back through SettingFinished, which replaces the container and rebuilds the
 * view model state and summary. GetFilterAndOutputJobs turns the container into a local-save
 * filter job and a SharePoint output job. It reads WorkflowActionSettingContainer, so OnViewLoaded
 * needs to have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using static Elravo.Common.Descriptor.Application.FileActionSetting.Types;
using Elravo.Common.Descriptor.Workflow;
using static Elravo.Common.Descriptor.Workflow.JobCommon;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using Elravo.UI.Core.ViewModels.WorkflowHandling.ConfiguredParameter;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    public class SaveSharePointActionPartsViewModel : WorkflowActionPartsBaseViewModel, IWorkflowFileActionSettingDialogListener, IWorkflowOutputActionParts
    {
        /// <summary>
        /// Both services are resolved from the MvvmCross container when the instance is
        /// constructed, not on first use.
        /// </summary>
        private IScanFileTypeService scanFileTypeService = MvvmCross.Platform.Mvx.Resolve<IScanFileTypeService>();
        private IWorkflowFileActionSettingDialogService workflowFileActionSettingDialogService = MvvmCross.Platform.Mvx.Resolve<IWorkflowFileActionSettingDialogService>();

        private bool loadedCompleted;
        /// <summary>
        /// Gates ActionSettingCommand. The setter acts only on a real change, so assigning true
        /// again raises neither PropertyChanged nor a command re-query.
        /// </summary>
        public bool LoadedCompleted
        {
            get { return loadedCompleted; }
            set
            {
                if (loadedCompleted != value)
                {
                    loadedCompleted = value;
                    RaisePropertyChanged(() => LoadedCompleted);
                    ActionSettingCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public WorkflowActionSettingContainer WorkflowActionSettingContainer { get; private set; }
        public FileSaveSettingViewModel FileSaveSettingViewModel { get; private set; }

        public SaveSharePointActionPartsViewModel(DeviceContext deviceContext, WorkflowMode mode, Action reloadOutputAction)
            : base(WorkflowActionType.SaveToSharePoint, deviceContext, mode, reloadOutputAction)
        {
        }

        protected override void ActionSettingCommandExecute()
        {
            // The dialog receives a new container built from the current one, not the current
            // instance. The setting shown here changes only when SettingFinished assigns the
            // container the dialog returns.
            workflowFileActionSettingDialogService.Show(this, new WorkflowActionSettingContainer(WorkflowActionSettingContainer), DeviceContext.ScanCapability, Mode, ScanMode.Workflow);
        }

        protected override bool ActionSettingCommandCanExecute()
        {
            return LoadedCompleted;
        }

        /// <summary>
        /// The modes differ in when the file save view model is built. Create builds it only when a
        /// stored container exists, not for a new default one. Edit and Run always build it.
        /// ButtonRegistration skips it when isReloadOutput is true.
        /// </summary>
        public override async Task OnViewLoaded(WorkflowMode mode, bool isReloadOutput = false)
        {
            switch (mode)
            {
                case WorkflowMode.Create:
                    if (CanLoadBeingEditedParameters())
                    {
                        LoadBeingEditedParameters();
                        UpdateFileSaveSettingViewModel();
                    }
                    else
                    {
                        // 新規保存時
                        WorkflowActionSettingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SaveToSharePoint, ScanMode.Workflow);
                    }
                    break;
                case WorkflowMode.Edit:
                case WorkflowMode.Run:
                    if (CanLoadBeingEditedParameters())
                    {
                        LoadBeingEditedParameters();
                    }
                    else
                    {
                        WorkflowActionSettingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SaveToSharePoint, ScanMode.Workflow);
                    }
                    UpdateFileSaveSettingViewModel();
                    break;
                case WorkflowMode.ButtonRegistration:
                    if (CanLoadBeingEditedParameters())
                    {
                        LoadBeingEditedParameters();
                    }
                    else
                    {
                        WorkflowActionSettingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SaveToSharePoint, ScanMode.Workflow);
                    }
                    if (!isReloadOutput)
                    {
                        UpdateFileSaveSettingViewModel();
                    }
                    break;
                default:
                    // An unknown mode throws before LoadedCompleted is set, so the settings
                    // command stays disabled.
                    throw new ArgumentException("mode is invalid type.");
            }
            LoadedCompleted = true;
        }

        private bool CanLoadBeingEditedParameters()
        {
            // A non-null container in the shared navigation data store means there are parameters
            // being edited, and every mode then prefers them over a default.
            return navigationDataStore.WorkflowActionSettingContainer != null;
        }

        private void LoadBeingEditedParameters()
        {
            WorkflowActionSettingContainer = navigationDataStore.WorkflowActionSettingContainer;
        }

        public void UpdateFileSaveSettingViewModel()
        {
            // After the first build, the existing view model is reused and only given the new
            // container. The file type list is computed once, on that first build.
            if (FileSaveSettingViewModel != null)
            {
                FileSaveSettingViewModel.FileActionSettingContainer = WorkflowActionSettingContainer;
            }
            else
            {
                var fileTypes = scanFileTypeService.GetScanFileTypeList();
                // PDF/A is offered only when the device reports the FileConvertOption advanced
                // function; otherwise it is removed from the list before filtering.
                if (fileTypes.Contains(FileType.Pdfa))
                {
                    if (DeviceContext.ScanCapability.AdvancedFunctionsList.Contains(Common.Descriptor.Element.ScanAdvancedFunction.FileConvertOption) == false)
                    {
                        fileTypes.Remove(FileType.Pdfa);
                    }
                }
                // Keeps only the file types whose converted form appears in the converter's
                // supported output types. For example, if the list holds Pdf and Tiff but only the
                // converted Pdf type is supported, only Pdf is offered.
                var supportFileTypes = fileTypes.Where(e => WorkflowActionSettingContainer.ImageConverterCapability.supportedFileTypes.Output.Contains(FileTypeManager.ConvertFileType(e)));
                // The null-conditional chain passes null metadata when no scan parameters or
                // advanced settings are stored.
                var metadataSetting = NavigationDataStore.GetInstance().ScanParam?.ScanAdvancedSettings?.MetadataSetting;
                FileSaveSettingViewModel = new FileSaveSettingViewModel(WorkflowActionSettingContainer, supportFileTypes, false, metadataSetting, ScanMode.Workflow);
            }
            // Raised on both paths, so bindings refresh even when only the container changed.
            RaisePropertyChanged(() => FileSaveSettingViewModel);

            UpdateConfiguredParameterCollection();
        }

        private void UpdateConfiguredParameterCollection()
        {
            // The collection is cleared and refilled on each update, so repeated calls from
            // loading and from SettingFinished never duplicate entries.
            ConfiguredParameterCollection.Clear();
            Action<string, string> AddConfiguredParameters = (s, p) => ConfiguredParameterCollection.Add(new ConfiguredParameterDispObj(s, p));

            AddConfiguredParameters(displayNameService.Get(SettingType.SaveFileName), FileSaveSettingViewModel.BaseFileNameExample);
            AddConfiguredParameters(displayNameService.Get(SettingType.SaveFileType), FileSaveSettingViewModel.SelectedFileType.DisplayName);
            // The searchable, high-compression and password entries are listed only for PDF and
            // only when enabled. The TIFF branch lists the compression type only when it is not
            // the no-compression value.
            if (FileSaveSettingViewModel.SelectedFileType.FileType == FileType.Pdf)
            {
                if (FileSaveSettingViewModel.FileActionSettingContainer.FileConvertOption?.IsSearchable == true)
                {
                    AddConfiguredParameters(displayNameService.Get(SettingType.SearchablePDF), displayNameService.GetWorkFlowBooleanParam(true));
                }
                if (FileSaveSettingViewModel.FileActionSettingContainer.UseHighCompressionModeForPdf)
                {
                    AddConfiguredParameters(displayNameService.Get(SettingType.HighCompressionPDF), displayNameService.GetWorkFlowBooleanParam(true));
                }
                if (FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.IsPassword)
                {
                    AddConfiguredParameters(displayNameService.Get(SettingType.PasswordPDF), displayNameService.GetWorkFlowBooleanParam(true));
                }
            }
            else if (FileSaveSettingViewModel.SelectedFileType.FileType == FileType.Tiff &&
                     FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.TiffCompressionType != Elravo.Common.Descriptor.Element.TiffCompressionType.TIFF_COMPRESSION_NONE)
            {
                AddConfiguredParameters(displayNameService.Get(SettingType.TiffCompressionType), displayNameService.Get(FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.TiffCompressionType));
            }
            // Page split is checked apart from the file type branch, so it can be listed for any
            // format. A null SplitOption counts as disabled.
            if (FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.SplitOption?.Enabled == true)
            {
                AddConfiguredParameters(displayNameService.Get(SettingType.PageSplit), displayNameService.Get(FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.SplitOption));
            }
            // The SharePoint URL is always listed, whatever its value. The open-page flag appears
            // only when it is set.
            AddConfiguredParameters(displayStringService.GetString("SCN_SHAREPOINT_URL"), FileSaveSettingViewModel.FileActionSettingContainer.FileActionSetting.SharepointUrl);
            if (FileSaveSettingViewModel.FileActionSettingContainer.FileActionSetting.ShouldOpenSharepointPage)
            {
                AddConfiguredParameters(displayStringService.GetString("SCN_OPEN_SHAREPOINT_URL"), displayNameService.GetWorkFlowBooleanParam(true));
            }
        }

        public void SettingFinished(IWorkflowFileActionSettingDialogService service, FileActionSettingContainer settingContainer)
        {
            // The dialog is dismissed before the new container is applied and the view model and
            // summary are rebuilt.
            service.Dismiss();
            WorkflowActionSettingContainer = settingContainer as WorkflowActionSettingContainer;
            UpdateFileSaveSettingViewModel();
        }

        public Tuple<SerializedJob, SerializedJob> GetFilterAndOutputJobs(Workflow currentWorkflow)
        {
            string overrideSaveFileToLocalJobUuid = null;
            string overrideSaveToSharePointJobUuid = null;
            if (currentWorkflow != null)
            {
                // When an existing workflow is given, the UUIDs of its first filter job and first
                // output job are passed as overrides. If a helper returns null, that override
                // stays null.
                overrideSaveFileToLocalJobUuid = WorkflowJobHelper.CreateSaveFileToLocalJobParam(currentWorkflow.FilterJobsList[0])?.JobCommon?.Uuid;
                overrideSaveToSharePointJobUuid = WorkflowJobHelper.CreateSaveToSharePointJobParam(currentWorkflow.OutputJobsList[0])?.JobCommon?.Uuid;
            }

            SerializedJob storeFileToInternalArea = WorkflowActionSettingContainer.GetSaveFileToLocalJob(overrideSaveFileToLocalJobUuid);
            // The SharePoint job takes its URL, open-page flag, file name rule and overwrite flag
            // from the current container.
            SerializedJob saveSharePointJob = WorkflowActionSettingContainer.GetSaveFileToSharePointJob(
                overrideSaveToSharePointJobUuid,
                WorkflowActionSettingContainer.FileActionSetting.SharepointUrl,
                WorkflowActionSettingContainer.FileActionSetting.ShouldOpenSharepointPage,
                WorkflowActionSettingContainer.FileSaveSetting.FileNameRule,
                WorkflowActionSettingContainer.FileActionSetting.ShouldOverwrite
                );
            // Item1 is the local-save filter job and Item2 is the SharePoint output job.
            return new Tuple<SerializedJob, SerializedJob>(storeFileToInternalArea, saveSharePointJob);
        }
    }
}
