/*
 * Backs the workflow step that saves scanned files to an FTP server by keeping its
 * WorkflowActionSettingContainer, showing it as summary rows and turning it into a filter job and
 * an output job. OnViewLoaded picks the container for the current mode, either from
 * navigationDataStore or as a default, and then enables the settings command. The settings dialog
 * gets a container built from the current one and hands its result back through SettingFinished.
 * UpdateFileSaveSettingViewModel passes the container to FileSaveSettingViewModel and then
 * rebuilds ConfiguredParameterCollection from that view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static Elravo.Common.Descriptor.Application.FileActionSetting.Types;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using Elravo.UI.Core.ViewModels.WorkflowHandling.ConfiguredParameter;
using Tuple = System.Tuple;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    public class SaveFTPActionPartsViewModel : WorkflowActionPartsBaseViewModel, IWorkflowFileActionSettingDialogListener, IWorkflowOutputActionParts
    {
        /// <summary>
        ///     現在の設定情報
        /// </summary>
        public WorkflowActionSettingContainer WorkflowActionSettingContainer { get; private set; }

        /// <summary>
        ///     スキャン設定リストViewModel
        /// </summary>
        public FileSaveSettingViewModel FileSaveSettingViewModel { get; private set; }

        /// <summary>
        /// Backing field of LoadedCompleted; it stays false until OnViewLoaded finishes, and while
        /// it is false ActionSettingCommand is disabled.
        /// </summary>
        private bool loadedCompleted;

        /// <summary>
        ///     外部公開用読み込み完了状態フラグ
        /// </summary>
        public bool LoadedCompleted
        {
            get => loadedCompleted;
            set
            {
                // Only a real change notifies; refreshing CanExecute makes ActionSettingCommand
                // re-query ActionSettingCommandCanExecute, which returns this flag.
                if (loadedCompleted != value)
                {
                    loadedCompleted = value;
                    RaisePropertyChanged(() => LoadedCompleted);
                    ActionSettingCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Both services are resolved from the MvvmCross container while the object is constructed,
        /// so they must be registered before any instance is created.
        /// </summary>
        private readonly IScanFileTypeService scanFileTypeService = MvvmCross.Platform.Mvx.Resolve<IScanFileTypeService>();

        private readonly IWorkflowFileActionSettingDialogService workflowFileActionSettingDialogService =
            MvvmCross.Platform.Mvx.Resolve<IWorkflowFileActionSettingDialogService>();

        public SaveFTPActionPartsViewModel(DeviceContext deviceContext, WorkflowMode mode, Action reloadOutputAction)
            : base(WorkflowActionType.SaveToFTP, deviceContext, mode, reloadOutputAction)
        {
        }

        protected override void ActionSettingCommandExecute()
        {
            // The dialog gets a new container constructed from the current one, not the current
            // instance; the result replaces WorkflowActionSettingContainer only through
            // SettingFinished.
            workflowFileActionSettingDialogService.Show(this, new WorkflowActionSettingContainer(WorkflowActionSettingContainer), DeviceContext.ScanCapability,
                                                        Mode, ScanMode.Workflow);
        }

        protected override bool ActionSettingCommandCanExecute()
        {
            return LoadedCompleted;
        }

        public override async Task OnViewLoaded(WorkflowMode mode, bool isReloadOutput = false)
        {
            switch (mode)
            {
                // With a stored container, Regist loads it and builds the summary; without one it
                // only creates a default FTP container, so FileSaveSettingViewModel and the rows
                // stay unbuilt until UpdateFileSaveSettingViewModel runs, for example from
                // SettingFinished.
                case WorkflowMode.Regist:
                    if (CanLoadBeingEditedParameters())
                    {
                        LoadBeingEditedParameters();
                        UpdateFileSaveSettingViewModel();
                    }
                    else
                    {
                        WorkflowActionSettingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SAVE_TO_FTP, ScanMode.Workflow);
                    }

                    break;
                case WorkflowMode.Edit:
                    if (CanLoadBeingEditedParameters())
                    {
                        LoadBeingEditedParameters();
                    }
                    else
                    {
                        WorkflowActionSettingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SAVE_TO_FTP, ScanMode.Workflow);
                    }

                    UpdateFileSaveSettingViewModel();

                    break;
                // These modes assign no container, so WorkflowActionSettingContainer keeps
                // whatever value it already had, which may be null.
                case WorkflowMode.View:
                case WorkflowMode.Execute:
                case WorkflowMode.ExecuteView:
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
            return navigationDataStore.WorkflowActionSettingContainer != null;
        }

        private void LoadBeingEditedParameters()
        {
            WorkflowActionSettingContainer = navigationDataStore.WorkflowActionSettingContainer;
        }

        /// <summary>
        /// Only the first call builds FileSaveSettingViewModel with a filtered file type list;
        /// later calls just hand it the new container and don't rebuild that list here. In both
        /// cases the summary rows are rebuilt afterwards.
        /// </summary>
        public void UpdateFileSaveSettingViewModel()
        {
            if (FileSaveSettingViewModel != null)
            {
                FileSaveSettingViewModel.FileActionSettingContainer = WorkflowActionSettingContainer;
            }
            else
            {
                // The list is filtered twice. PDF/A is dropped when the device lacks
                // FileConvertOption, and then only the types whose converted form is in the
                // container's ImageConverterCapability output list are kept. Where is deferred and
                // its lambda reads the property, so it checks whichever container is current when
                // the query is enumerated.
                var fileTypeList = scanFileTypeService.GetScanFileTypeList();
                //Advanced Pdf/A に対応しているため個別に判定する
                if (fileTypeList.Contains(FileType.Pdfa) && !DeviceContext.ScanCapability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.FileConvertOption))
                {
                    fileTypeList.Remove(FileType.Pdfa);
                }

                //現在のスキャン対応ファイルタイプ群
                var currentScannableFileTypes =
                    fileTypeList.Where(
                                       e =>
                                           WorkflowActionSettingContainer.ImageConverterCapability.supportedFileTypes.Output
                                                                         .Contains(FileTypeManager
                                                                                  .ConvertFileType(e)));
                var metadataSetting = NavigationDataStore.GetInstance().ScanParam?.ScanAdvancedSettings?.MetadataSetting;
                FileSaveSettingViewModel = new FileSaveSettingViewModel(WorkflowActionSettingContainer, currentScannableFileTypes, false, metadataSetting, ScanMode.Workflow);
            }

            RaisePropertyChanged(() => FileSaveSettingViewModel);

            UpdateConfiguredParameterCollection();
        }

        /// <summary>
        /// Clears the rows and refills them in a fixed order, with file name example and file type
        /// first and the optional rows after them. FileSaveSettingViewModel must be set, which
        /// holds because this method's only caller assigns it first.
        /// </summary>
        private void UpdateConfiguredParameterCollection()
        {
            ConfiguredParameterCollection.Clear();
            void AddConfiguredParameterCollection(string s, string p) => ConfiguredParameterCollection.Add(new ConfiguredParameterDispObj(s, p));

            AddConfiguredParameterCollection(displayNameService.Get(SettingType.SaveFileName), FileSaveSettingViewModel.BaseFileNameExample);
            AddConfiguredParameterCollection(displayNameService.Get(SettingType.SaveFileType), FileSaveSettingViewModel.SelectedFileType.DisplayName);

            // Boolean options add a row with the workflow text for true only when they are on; an
            // option that is off adds nothing.
            if (FileSaveSettingViewModel.ShouldOpenDirectory)
            {
                AddConfiguredParameterCollection(displayStringService.GetString("SCN_OPEN_FOLDER"),
                                                 displayNameService.GetWorkFlowBooleanParam(true));
            }

            // The three PDF rows apply only to FileType.Pdf, so Pdfa and the other types skip
            // them; a null FileConvertOption counts as not searchable.
            if (FileSaveSettingViewModel.SelectedFileType.FileType == FileType.Pdf)
            {
                if (FileSaveSettingViewModel.FileActionSettingContainer.FileConvertOption?.IsSearchable ?? false)
                {
                    AddConfiguredParameterCollection(displayNameService.Get(SettingType.SearchablePDF),
                                                     displayNameService.GetWorkFlowBooleanParam(true));
                }

                if (FileSaveSettingViewModel.FileActionSettingContainer.UseHighCompressionModeForPdf)
                {
                    AddConfiguredParameterCollection(displayNameService.Get(SettingType.HighCompressionPDF),
                                                     displayNameService.GetWorkFlowBooleanParam(true));
                }

                if (FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.IsPassword)
                {
                    AddConfiguredParameterCollection(displayNameService.Get(SettingType.PasswordPDF),
                                                     displayNameService.GetWorkFlowBooleanParam(true));
                }
            }
            else
            {
                // This row needs a Tiff type and a nonzero CompressionLevel; for example, Tiff at
                // level 0 shows no compression row.
                if (FileSaveSettingViewModel.SelectedFileType.FileType == FileType.Tiff &&
                    FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.CompressionLevel != 0)
                {
                    AddConfiguredParameterCollection(displayNameService.Get(SettingType.TiffCompressionType),
                                                     displayNameService.Get(FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting
                                                                                                    .TiffCompressionType));
                }
            }

            // A null SplitOption counts as disabled; when the option is enabled, the row text is
            // the display name of the whole SplitOption.
            if (FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.SplitOption?.Enabled ?? false)
            {
                AddConfiguredParameterCollection(displayNameService.Get(SettingType.PageSplit),
                                                 displayNameService.Get(FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.SplitOption));
            }
        }

        /// <summary>
        /// Returns (save-to-local filter job, FTP output job). An existing workflow supplies UUIDs
        /// from its first filter job and first output job, so neither list may be empty; a null
        /// workflow passes null UUIDs.
        /// </summary>
        public Tuple<Common.Descriptor.Workflow.SerializedJob, Common.Descriptor.Workflow.SerializedJob> GetFilterAndOutputJobs
            (Common.Descriptor.Workflow.Workflow currentWorkflow)
        {
            var uuidSaveFileToLocalJob = currentWorkflow == null ? null : WorkflowJobHelper.CreateSaveFileToLocalJobParam(currentWorkflow.FilterJobsList[0])?.JobCommon?.Uuid;
            var uuidSaveFileToFTPJob = currentWorkflow == null ? null : WorkflowJobHelper.CreateSaveFileToFTPJobParam(currentWorkflow.OutputJobsList[0])?.JobCommon?.Uuid;
            var saveFileToLocalJob = WorkflowActionSettingContainer.GetSaveFileToLocalJob(uuidSaveFileToLocalJob);
            var saveFileToFTPJob = WorkflowActionSettingContainer.GetSaveFileToFTPJob(uuidSaveFileToFTPJob,
                                                                                      WorkflowActionSettingContainer.FileActionSetting
                                                                                                                    .FtpServerSetting,
                                                                                      WorkflowActionSettingContainer.FileSaveSetting.FileNameRule,
                                                                                      WorkflowActionSettingContainer.FileActionSetting
                                                                                                                    .ShouldOverwrite);
            return new Tuple<Common.Descriptor.Workflow.SerializedJob, Common.Descriptor.Workflow.SerializedJob>(saveFileToLocalJob, saveFileToFTPJob);
        }

        /// <summary>
        /// Closes the dialog before adopting the result; the as cast yields null when the returned
        /// container isn't a WorkflowActionSettingContainer.
        /// </summary>
        public void SettingFinished(IWorkflowFileActionSettingDialogService service, FileActionSettingContainer settingContainer)
        {
            service.Dismiss();
            WorkflowActionSettingContainer = settingContainer as WorkflowActionSettingContainer;
            UpdateFileSaveSettingViewModel();
        }
    }
}
