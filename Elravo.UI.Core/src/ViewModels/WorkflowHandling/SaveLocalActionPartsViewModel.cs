/*
 * Backs the workflow step that saves scanned files to a local directory: it holds a
 * WorkflowActionSettingContainer, lists its settings as summary rows and produces the step's
 * filter and output jobs. The container comes from navigationDataStore or a default when the view
 * loads, or from the settings dialog through SettingFinished. Each UpdateFileSaveSettingViewModel
 * call pushes the container into FileSaveSettingViewModel and rebuilds
 * ConfiguredParameterCollection, which here includes the destination directory row. Job creation
 * is left to the container.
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
    public class SaveLocalActionPartsViewModel : WorkflowActionPartsBaseViewModel, IWorkflowFileActionSettingDialogListener, IWorkflowOutputActionParts
    {
        /// <summary>
        ///     現在の設定情報
        /// </summary>
        public WorkflowActionSettingContainer WorkflowActionSettingContainer { get; set; }

        /// <summary>
        ///     スキャン設定リストViewModel
        /// </summary>
        public FileSaveSettingViewModel FileSaveSettingViewModel { get; private set; }

        /// <summary>
        /// Stays false until OnViewLoaded completes; ActionSettingCommandCanExecute returns it, so
        /// the settings command is unusable before then.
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
                // Repeated assignments of the same value raise nothing; a change also prompts the
                // command to re-evaluate whether it can execute.
                if (loadedCompleted != value)
                {
                    loadedCompleted = value;
                    RaisePropertyChanged(() => LoadedCompleted);
                    ActionSettingCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Resolved through MvvmCross when the instance is constructed, so registration has to
        /// happen first.
        /// </summary>
        private readonly IScanFileTypeService scanFileTypeService = MvvmCross.Platform.Mvx.Resolve<IScanFileTypeService>();

        private readonly IWorkflowFileActionSettingDialogService workflowFileActionSettingDialogService =
            MvvmCross.Platform.Mvx.Resolve<IWorkflowFileActionSettingDialogService>();

        public SaveLocalActionPartsViewModel(DeviceContext deviceContext, WorkflowMode mode, Action reloadOutputAction)
            : base(WorkflowActionType.SaveLocal, deviceContext, mode, reloadOutputAction)
        {
        }

        protected override void ActionSettingCommandExecute()
        {
            // The dialog edits a container built from the current one, and the result is adopted
            // only in SettingFinished.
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
                // Without a stored container, Regist creates a default local-save container but
                // builds neither FileSaveSettingViewModel nor the rows; Edit builds them in both
                // branches.
                case WorkflowMode.Regist:
                    if (CanLoadBeingEditedParameters())
                    {
                        LoadBeingEditedParameters();
                        UpdateFileSaveSettingViewModel();
                    }
                    else
                    {
                        WorkflowActionSettingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SAVE_TO_LOCAL, ScanMode.Workflow);
                    }

                    break;
                case WorkflowMode.Edit:
                    if (CanLoadBeingEditedParameters())
                    {
                        LoadBeingEditedParameters();
                    }
                    else
                    {
                        WorkflowActionSettingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SAVE_TO_LOCAL, ScanMode.Workflow);
                    }

                    UpdateFileSaveSettingViewModel();

                    break;
                // No container is set in these modes; only the loaded flag changes.
                case WorkflowMode.View:
                case WorkflowMode.Execute:
                case WorkflowMode.ExecuteView:
                    break;
                default:
                    // Any other mode throws, and LoadedCompleted is left false.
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
        /// The view model and its file type list are created once; on later calls only its
        /// container is replaced. The bindings are notified and the summary is refreshed in either
        /// case.
        /// </summary>
        public void UpdateFileSaveSettingViewModel()
        {
            if (FileSaveSettingViewModel != null)
            {
                FileSaveSettingViewModel.FileActionSettingContainer = WorkflowActionSettingContainer;
            }
            else
            {
                // PDF/A remains only when the device reports FileConvertOption, and the deferred
                // Where then keeps the types whose converted form the current container's image
                // converter can output.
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

        private void UpdateConfiguredParameterCollection()
        {
            // Rows are rebuilt from scratch, so each call reflects only the current settings and
            // never accumulates duplicates.
            ConfiguredParameterCollection.Clear();
            void AddConfiguredParameterCollection(string s, string p) => ConfiguredParameterCollection.Add(new ConfiguredParameterDispObj(s, p));

            AddConfiguredParameterCollection(displayNameService.Get(SettingType.SaveFileName), FileSaveSettingViewModel.BaseFileNameExample);
            // The directory row uses its own display object type with the destination path instead
            // of the plain two-string row.
            ConfiguredParameterCollection.Add(new DirectoryParameterDispObj(displayNameService.Get(SettingType.SaveDirectoryName),
                                                                            FileSaveSettingViewModel.DestinationDirectory.Path));
            AddConfiguredParameterCollection(displayNameService.Get(SettingType.SaveFileType), FileSaveSettingViewModel.SelectedFileType.DisplayName);

            if (FileSaveSettingViewModel.ShouldOpenDirectory)
            {
                AddConfiguredParameterCollection(displayStringService.GetString("SCN_OPEN_FOLDER"),
                                                 displayNameService.GetWorkFlowBooleanParam(true));
            }

            // Searchable, high-compression and password rows are limited to FileType.Pdf, and each
            // appears only when set; a null FileConvertOption counts as not searchable.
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
                // A Tiff row is added only with a nonzero CompressionLevel, and it names the
                // TiffCompressionType.
                if (FileSaveSettingViewModel.SelectedFileType.FileType == FileType.Tiff &&
                    FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.CompressionLevel != 0)
                {
                    AddConfiguredParameterCollection(displayNameService.Get(SettingType.TiffCompressionType),
                                                     displayNameService.Get(FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting
                                                                                                    .TiffCompressionType));
                }
            }

            // A null SplitOption counts as off.
            if (FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.SplitOption?.Enabled ?? false)
            {
                AddConfiguredParameterCollection(displayNameService.Get(SettingType.PageSplit),
                                                 displayNameService.Get(FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.SplitOption));
            }
        }

        /// <summary>
        /// Delegates to the container and passes the UUID of the existing local save job so that it
        /// can be reused, together with ScanAction.SaveToLocal.
        /// </summary>
        public Tuple<Common.Descriptor.Workflow.SerializedJob, Common.Descriptor.Workflow.SerializedJob> GetFilterAndOutputJobs
            (Common.Descriptor.Workflow.Workflow currentWorkflow)
        {
            return WorkflowActionSettingContainer.GetFilterAndOutputJobs(GetSaveFileToLocalJobParamUuid(currentWorkflow), ScanAction.SaveToLocal);
        }

        /// <summary>
        /// A null workflow gives a null UUID; otherwise the UUID is read from the first output job,
        /// so OutputJobsList must have at least one entry.
        /// </summary>
        private static string GetSaveFileToLocalJobParamUuid(Common.Descriptor.Workflow.Workflow currentWorkflow)
        {
            if (currentWorkflow == null)
            {
                return null;
            }
            return WorkflowJobHelper.CreateSaveFileToLocalJobParam(currentWorkflow.OutputJobsList[0])?.JobCommon.Uuid;
        }

        /// <summary>
        /// Dismisses the dialog, then takes the returned container; the as cast leaves null if its
        /// type differs, and the summary is rebuilt from what was assigned.
        /// </summary>
        public void SettingFinished(IWorkflowFileActionSettingDialogService service, FileActionSettingContainer settingContainer)
        {
            service.Dismiss();
            WorkflowActionSettingContainer = settingContainer as WorkflowActionSettingContainer;
            UpdateFileSaveSettingViewModel();
        }
    }
}
