/*
 * Two view models configure a workflow output step that saves scanned files, one to a selectable
 * cloud service and one to SharePoint Online. OnViewLoaded picks the step's
 * WorkflowActionSettingContainer. That container comes from the navigation data store or is a
 * fresh default, depending on the mode and the navigation state. UpdateFileSaveSettingViewModel
 * then builds or retargets a FileSaveSettingViewModel and rebuilds the label/value rows that
 * summarise the settings. The settings dialog receives a new container built from the current one
 * and reports back through SettingFinished, which adopts the result and refreshes.
 * GetFilterAndOutputJobs turns the container into a pair of serialized jobs: a local-save filter
 * job and the output job.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Cloud;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using Elravo.UI.Core.ViewModels.WorkflowHandling.ConfiguredParameter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FileActionType = Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    public partial class SaveCloudActionPartsViewModel : WorkflowActionPartsBaseViewModel, IWorkflowFileActionSettingDialogListener, IWorkflowOutputActionParts
    {
        /// <summary>
        /// The step's current settings, read by every other member. OnViewLoaded,
        /// LoadBeingEditedParameters and SettingFinished replace the whole instance. It must be set
        /// before UpdateFileSaveSettingViewModel or GetFilterAndOutputJobs runs, because both
        /// dereference it.
        /// </summary>
        public WorkflowActionSettingContainer WorkflowActionSettingContainer { get; set; }

        /// <summary>
        /// Null until the first UpdateFileSaveSettingViewModel call creates it. Later calls only
        /// point it at the current container, so the offered file types are fixed at creation.
        /// </summary>
        public FileSaveSettingViewModel FileSaveSettingViewModel { get; private set; }

        /// <summary>
        /// Backing field for LoadedCompleted. Nothing in this class sets it back to false once
        /// OnViewLoaded has set it to true.
        /// </summary>
        private bool loadedCompleted = false;
        public bool LoadedCompleted
        {
            get { return loadedCompleted; }
            set
            {
                // Notifies only on a real change, so repeated assignments of true raise nothing.
                if(this.loadedCompleted != value)
                {
                    this.loadedCompleted = value;
                    this.RaisePropertyChanged(() => this.LoadedCompleted);
                    // ActionSettingCommandCanExecute reads this flag, so the command is told to
                    // re-query it; otherwise a bound button would keep its earlier disabled state.
                    this.ActionSettingCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Resolved from the MvvmCross IoC container by field initializers at construction, so both
        /// services must be registered before this view model is created.
        /// </summary>
        private IScanFileTypeService scanFileTypeService = MvvmCross.Platform.Mvx.Resolve<IScanFileTypeService>();
        private IWorkflowFileActionSettingDialogService workflowFileActionSettingDialogService = MvvmCross.Platform.Mvx.Resolve<IWorkflowFileActionSettingDialogService>();

        /// <summary>
        /// Hands the SaveCloud action type, device context, mode and reload callback to the base
        /// class; the base-class ActionType and Mode are used below to look up navigation state.
        /// </summary>
        public SaveCloudActionPartsViewModel(DeviceContext deviceContext, WorkflowMode mode, Action reloadOutputAction)
            : base(WorkflowActionType.SaveCloud, deviceContext, mode, reloadOutputAction)
        {
        }

        /// <summary>
        /// The dialog gets a separate container constructed from the current one, so this view
        /// model adopts the dialog's settings only when SettingFinished is called back.
        /// </summary>
        protected override void ActionSettingCommandExecute()
        {
            // 保存ファイル先転送設定画面へ遷移
            this.workflowFileActionSettingDialogService.Show(this, new WorkflowActionSettingContainer(this.WorkflowActionSettingContainer),
                this.DeviceContext.ScanCapability, this.Mode, ScanMode.Workflow);
        }

        protected override bool ActionSettingCommandCanExecute()
        {
            // Keeps the settings dialog unreachable until OnViewLoaded has chosen a container.
            return this.LoadedCompleted;
        }

        /// <summary>
        /// The stored state is looked up with this.Mode, while the switch branches on the mode
        /// argument. Create mode restores edited data only on Back. Edit and Run load the stored or
        /// default container and refresh. ButtonRegistration does the same, but also sets the icon
        /// and skips the refresh on an output reload.
        /// </summary>
        public async override Task OnViewLoaded(WorkflowMode mode, bool isReloadOutput = false)
        {
            // 入力データ
            State? state = navigationDataStore.GetState(this.ActionType, this.Mode);

            // The branches differ in whether they refresh FileSaveSettingViewModel and the
            // parameter rows; only the Create Forward/Continue path leaves both untouched.
            switch(mode)
            {
                case WorkflowMode.Create:
                    // GetState, from the base class, turns the stored state into the value that
                    // decides whether in-progress data is restored.
                    state = GetState(state);
                    switch(state)
                    {
                        // Back means returning to this step. The in-progress container is restored
                        // together with its icon and rows; when the store holds none, this branch
                        // changes nothing.
                        case State.Back:
                            // 編集中のデータを読み込む
                            if(this.CanLoadBeingEditedParameters())
                            {
                                this.LoadBeingEditedParameters();
                                // 画像のパスを設定する
                                this.ActionImagePath = this.displayIconService.GetCloudLargeIcon(this.WorkflowActionSettingContainer.SelectedCloudServiceType);
                                this.UpdateFileSaveSettingViewModel();
                            }
                            break;
                        case State.Forward:
                        case State.Continue:
                        default:
                            // A forward or continued Create starts from a default SAVE_TO_CLOUD
                            // container, without building FileSaveSettingViewModel or the rows
                            // here.
                            this.WorkflowActionSettingContainer =
                                WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SAVE_TO_CLOUD, ScanMode.Workflow);
                            break;
                    }
                    break;
                // Edit and Run fall back to a default container only when the store has no edited
                // one, and then always refresh the child view model and rows.
                case WorkflowMode.Edit:
                case WorkflowMode.Run:
                    // 編集中のデータを読み込む
                    if(this.CanLoadBeingEditedParameters())
                    {
                        this.LoadBeingEditedParameters();
                    }
                    else
                    {
                        this.WorkflowActionSettingContainer =
                            WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SAVE_TO_CLOUD, ScanMode.Workflow);
                    }
                    this.UpdateFileSaveSettingViewModel();
                    break;
                // ButtonRegistration loads the container like Edit/Run, but also computes the
                // cloud icon.
                case WorkflowMode.ButtonRegistration:
                    // 編集中のデータを読み込む
                    if(this.CanLoadBeingEditedParameters())
                    {
                        this.LoadBeingEditedParameters();
                    }
                    else
                    {
                        this.WorkflowActionSettingContainer =
                            WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SAVE_TO_CLOUD, ScanMode.Workflow);
                    }
                    // The large icon follows SelectedCloudServiceType, so it is recomputed
                    // whenever the container changes; Back and SettingFinished do the same.
                    this.ActionImagePath = this.displayIconService.GetCloudLargeIcon(this.WorkflowActionSettingContainer.SelectedCloudServiceType);
                    // When the call is an output reload, the child view model and the parameter
                    // rows are left as they were.
                    if(!isReloadOutput)
                    {
                        this.UpdateFileSaveSettingViewModel();
                    }
                    break;
                default:
                    // Any other mode throws before LoadedCompleted is set, so the settings command
                    // stays disabled.
                    throw new ArgumentException("mode is invalid type.");
            }

            // Set last, after a container is in place, so enabling the settings command never
            // exposes a null container to ActionSettingCommandExecute.
            this.LoadedCompleted = true;
        }

        private bool CanLoadBeingEditedParameters()
        {
            // A container in the navigation store is the only test for in-progress edit data.
            return this.navigationDataStore.WorkflowActionSettingContainer != null;
        }

        private void LoadBeingEditedParameters()
        {
            // Assigns the stored object reference itself, so this view model and the store share
            // one instance.
            this.WorkflowActionSettingContainer = this.navigationDataStore.WorkflowActionSettingContainer;
        }

        /// <summary>
        /// Called after every container change. The first call builds the child view model with a
        /// filtered file-type list; later calls just point it at the current container. Both paths
        /// then notify bindings and rebuild the rows.
        /// </summary>
        public void UpdateFileSaveSettingViewModel()
        {
            if(this.FileSaveSettingViewModel != null)
            {
                this.FileSaveSettingViewModel.FileActionSettingContainer = this.WorkflowActionSettingContainer;
            }
            else
            {
                List<FileType> fileTypeList = this.scanFileTypeService.GetScanFileTypeList();

                // PDF/A stays on offer only if the device's scan capability lists the PdfA
                // advanced function. For example, [Pdf, Pdfa, Tiff] on a device without PdfA
                // becomes [Pdf, Tiff].
                if(fileTypeList.Contains(FileType.Pdfa) && !this.DeviceContext.ScanCapability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.PdfA))
                {
                    fileTypeList.Remove(FileType.Pdfa);
                }

                // This is a deferred LINQ query that captures this, so it is re-evaluated on every
                // enumeration against whichever container is current then. It keeps the types
                // whose converted value appears in the converter's supported outputs; [Pdf, Tiff]
                // with only converted Pdf listed yields [Pdf].
                IEnumerable<FileType> supportedFileType = from e in fileTypeList
                                                          where this.WorkflowActionSettingContainer.ImageConverterCapability.supportedFileTypes.Output.Contains(FileTypeManager.ConvertFileType(e))
                                                          select e;

                // Read from the NavigationDataStore singleton; the null-conditional chain yields
                // null when ScanParam or ScanAdvancedSettings is missing.
                MetadataSetting metadataSetting = NavigationDataStore.GetInstance().ScanParam?.ScanAdvancedSettings?.MetadataSetting;
                this.FileSaveSettingViewModel = new FileSaveSettingViewModel(this.WorkflowActionSettingContainer,
                    supportedFileType,
                    false,
                    metadataSetting,
                    ScanMode.Workflow);

            }
            // Raised in both branches, so bindings re-read the child view model even when only its
            // container was swapped.
            this.RaisePropertyChanged(() => this.FileSaveSettingViewModel);

            // Must follow the update above, because the rows are read from
            // FileSaveSettingViewModel.
            this.UpdateConfiguredParameterCollection();
        }

        /// <summary>
        /// Clears and re-adds every row, so the display order is the call order. The fixed rows are
        /// file name, file type, cloud service and account. Optional rows follow for open-page, PDF
        /// options, TIFF compression and page split.
        /// </summary>
        private void UpdateConfiguredParameterCollection()
        {
            this.ConfiguredParameterCollection.Clear();

            // Each call appends one label/value display object.
            Action<string, string> addConfiguredParameter = (s, p) =>
            {
                this.ConfiguredParameterCollection.Add(new ConfiguredParameterDispObj(s, p));
            };

            // ファイル名
            addConfiguredParameter(this.displayNameService.Get(SettingType.SaveFileName), this.FileSaveSettingViewModel.BaseFileNameExample);
            // ファイル形式
            addConfiguredParameter(this.displayNameService.Get(SettingType.SaveFileType), this.FileSaveSettingViewModel.SelectedFileType.DisplayName);
            // クラウドサービス
            addConfiguredParameter(this.displayStringService.GetString("APP_CLOUDSERVICE_NAME"), this.displayNameService.Get(this.WorkflowActionSettingContainer.SelectedCloudServiceType));
            // アカウント
            string accountName = this.GetAccountName();
            // A null or empty account name is shown as the not-registered string rather than a
            // blank value.
            addConfiguredParameter(this.displayStringService.GetString("APP_ACCOUNT_VOLUME"),
                string.IsNullOrEmpty(accountName) ? this.displayStringService.GetString("APP_ACCOUNTISNOT_REGISTERED") : accountName);
            // 読み取り後、クラウドサービスのページを開示する
            if(this.WorkflowActionSettingContainer.FileActionSetting.ShouldOpenCloudPage)
            {
                addConfiguredParameter(this.displayStringService.GetString("APP_OPEN_THE_CLOUDSERVICE_AFTER_SAVING_FUNCTION"), this.displayNameService.GetWorkFlowBooleanParam(true));
            }

            // PDF adds rows for searchable, high-compression and password, each only when set.
            // TIFF instead adds a compression row only for a nonzero CompressionLevel; for
            // example, Tiff at level 0 adds nothing here.
            if(this.FileSaveSettingViewModel.SelectedFileType.FileType == FileType.Pdf)
            {
                if(this.FileSaveSettingViewModel.FileActionSettingContainer.FileConvertOption?.IsSearchable == true)
                {
                    addConfiguredParameter(this.displayNameService.Get(SettingType.SearchablePDF), this.displayNameService.GetWorkFlowBooleanParam(true));
                }
                if(this.FileSaveSettingViewModel.FileActionSettingContainer.UseHighCompressionModeForPdf)
                {
                    addConfiguredParameter(this.displayNameService.Get(SettingType.HighCompressionPDF), this.displayNameService.GetWorkFlowBooleanParam(true));
                }
                if(this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.IsPassword)
                {
                    addConfiguredParameter(this.displayNameService.Get(SettingType.PasswordPDF), this.displayNameService.GetWorkFlowBooleanParam(true));
                }
            }
            else if(this.FileSaveSettingViewModel.SelectedFileType.FileType == FileType.Tiff)
            {
                if(this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.CompressionLevel != 0)
                {
                    addConfiguredParameter(this.displayNameService.Get(SettingType.TiffCompressionType), this.displayNameService.Get(this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.TiffCompressionType));
                }
            }
            // Page split is listed for any file type once its option exists and is enabled.
            if(this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.SplitOption?.Enabled == true)
            {
                addConfiguredParameter(this.displayNameService.Get(SettingType.PageSplit), this.displayNameService.Get(this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.SplitOption));
            }
        }

        /// <summary>
        /// Returns the display name of the first registered cloud setting whose Type matches the
        /// selected service, or null when none matches.
        /// </summary>
        private string GetAccountName()
        {
            var item = ApplicationService.Instance.GetCloudSetting()
                .FirstOrDefault(e => e.Type == this.WorkflowActionSettingContainer.SelectedCloudServiceType);
            return item?.DisplayName;
        }

        /// <summary>
        /// Returns (filter job, output job). Given an existing workflow, it reuses the UUIDs of its
        /// first filter job and first output job, which requires both lists to be non-empty. With
        /// no workflow, both UUIDs are passed as null.
        /// </summary>
        public System.Tuple<Elravo.Common.Descriptor.Workflow.SerializedJob, Elravo.Common.Descriptor.Workflow.SerializedJob> GetFilterAndOutputJobs(Elravo.Common.Descriptor.Workflow.Workflow currentWorkflow)
        {
            string filterJobUuid = null;
            string outputJobUuid = null;
            if(currentWorkflow != null)
            {
                // Either UUID becomes null if parsing gives no parameter or no JobCommon.
                filterJobUuid = WorkflowJobHelper.CreateSaveFileToLocalJobParam(currentWorkflow.FilterJobsList[0])?.JobCommon?.Uuid;
                outputJobUuid = WorkflowJobHelper.CreateSaveFileToCloudJobParam(currentWorkflow.OutputJobsList[0])?.JobCommon?.Uuid;
            }

            var savefileToLocalJob = this.WorkflowActionSettingContainer.GetSaveFileToLocalJob(filterJobUuid);
            // The output directory comes from the static CloudOutputDirService.OutputDir; the
            // remaining arguments come straight from the current container.
            var savefileToCloudJob = this.WorkflowActionSettingContainer.GetSaveFileToCloudJob(outputJobUuid,
                WorkflowActionSettingContainer.SelectedCloudServiceType,
                CloudOutputDirService.OutputDir,
                this.WorkflowActionSettingContainer.FileActionSetting.ShouldOpenCloudPage,
                this.WorkflowActionSettingContainer.FileSaveSetting.FileNameRule,
                this.WorkflowActionSettingContainer.FileActionSetting.ShouldOverwrite);

            // Item1 is the local-save filter job and Item2 the cloud output job.
            return new System.Tuple<Elravo.Common.Descriptor.Workflow.SerializedJob, Elravo.Common.Descriptor.Workflow.SerializedJob>(savefileToLocalJob, savefileToCloudJob);
        }

        #region IWorkflowFileActionSettingDialogListener
        /// <summary>
        /// Closes the dialog, then adopts its result and refreshes icon, child view model and rows.
        /// </summary>
        public void SettingFinished(IWorkflowFileActionSettingDialogService service, FileActionSettingContainer settingContainer)
        {
            service.Dismiss();
            // The dialog must return a WorkflowActionSettingContainer, because the as cast gives
            // null for any other type and the next lines read its members.
            this.WorkflowActionSettingContainer = settingContainer as WorkflowActionSettingContainer;
            this.ActionImagePath = this.displayIconService.GetCloudLargeIcon(this.WorkflowActionSettingContainer.SelectedCloudServiceType);

            this.UpdateFileSaveSettingViewModel();
        }
        #endregion
    }

    public partial class SaveSharePointOnlineActionPartsViewModel : WorkflowActionPartsBaseViewModel, IWorkflowFileActionSettingDialogListener, IWorkflowOutputActionParts
    {
        /// <summary>
        /// Same role as in the cloud view model, but the private setter means only this class
        /// replaces it.
        /// </summary>
        public WorkflowActionSettingContainer WorkflowActionSettingContainer { get; private set; }

        /// <summary>
        /// Created on the first UpdateFileSaveSettingViewModel call and retargeted afterwards, as
        /// in the cloud view model.
        /// </summary>
        public FileSaveSettingViewModel FileSaveSettingViewModel { get; private set; }

        /// <summary>
        /// Resolved through MvvmCross at construction, so registration must precede creation.
        /// </summary>
        private IScanFileTypeService scanFileTypeService = MvvmCross.Platform.Mvx.Resolve<IScanFileTypeService>();
        private IWorkflowFileActionSettingDialogService workflowFileActionSettingDialogService = MvvmCross.Platform.Mvx.Resolve<IWorkflowFileActionSettingDialogService>();

        /// <summary>
        /// Identifies this step to the base class as SaveToSharePointOnline.
        /// </summary>
        public SaveSharePointOnlineActionPartsViewModel(DeviceContext deviceContext, WorkflowMode mode, Action reloadOutputAction)
            : base(WorkflowActionType.SaveToSharePointOnline, deviceContext, mode, reloadOutputAction)
        {
        }

        /// <summary>
        /// Gates ActionSettingCommand exactly as the cloud version does; it is set true only at the
        /// end of OnViewLoaded.
        /// </summary>
        private bool loadedCompleted = false;
        public bool LoadedCompleted
        {
            get { return loadedCompleted; }
            set
            {
                if(this.loadedCompleted != value)
                {
                    this.loadedCompleted = value;
                    this.RaisePropertyChanged(() => this.LoadedCompleted);
                    this.ActionSettingCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// The dialog edits a separately constructed container; changes arrive only through
        /// SettingFinished.
        /// </summary>
        protected override void ActionSettingCommandExecute()
        {
            // 保存ファイル先転送設定画面へ遷移
            this.workflowFileActionSettingDialogService.Show(this, new WorkflowActionSettingContainer(this.WorkflowActionSettingContainer),
                this.DeviceContext.ScanCapability, this.Mode, ScanMode.Workflow);
        }

        protected override bool ActionSettingCommandCanExecute()
        {
            return this.LoadedCompleted;
        }

        /// <summary>
        /// Follows the same mode and state rules as the cloud version, with SaveToSharePointOnline
        /// defaults and no icon handling.
        /// </summary>
        public async override Task OnViewLoaded(WorkflowMode mode, bool isReloadOutput = false)
        {
            // 入力データ
            State? state = navigationDataStore.GetState(this.ActionType, this.Mode);

            switch(mode)
            {
                case WorkflowMode.Create:
                    state = GetState(state);
                    switch(state)
                    {
                        // Back restores in-progress data and refreshes; with nothing stored, this
                        // branch changes nothing.
                        case State.Back:
                            // 編集中のデータを読み込む
                            if(this.CanLoadBeingEditedParameters())
                            {
                                this.LoadBeingEditedParameters();
                                this.UpdateFileSaveSettingViewModel();
                            }
                            break;
                        case State.Forward:
                        case State.Continue:
                        default:
                            // Forward or Continue starts from defaults without building the child
                            // view model or rows.
                            this.WorkflowActionSettingContainer =
                                WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SaveToSharePointOnline, ScanMode.Workflow);
                            break;
                    }
                    break;
                case WorkflowMode.Edit:
                case WorkflowMode.Run:
                    // 編集中のデータを読み込む
                    if(this.CanLoadBeingEditedParameters())
                    {
                        this.LoadBeingEditedParameters();
                    }
                    else
                    {
                        this.WorkflowActionSettingContainer =
                            WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SaveToSharePointOnline, ScanMode.Workflow);
                    }
                    this.UpdateFileSaveSettingViewModel();
                    break;
                case WorkflowMode.ButtonRegistration:
                    // 編集中のデータを読み込む
                    if(this.CanLoadBeingEditedParameters())
                    {
                        this.LoadBeingEditedParameters();
                    }
                    else
                    {
                        this.WorkflowActionSettingContainer =
                            WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SaveToSharePointOnline, ScanMode.Workflow);
                    }
                    // An output reload leaves the child view model and rows untouched.
                    if(!isReloadOutput)
                    {
                        this.UpdateFileSaveSettingViewModel();
                    }
                    break;
                default:
                    // Throwing here leaves LoadedCompleted false.
                    throw new ArgumentException("mode is invalid type.");
            }

            this.LoadedCompleted = true;
        }

        private bool CanLoadBeingEditedParameters()
        {
            // A stored container is the only signal that edited data exists.
            return this.navigationDataStore.WorkflowActionSettingContainer != null;
        }

        private void LoadBeingEditedParameters()
        {
            // Shares the stored instance rather than constructing a new one.
            this.WorkflowActionSettingContainer = this.navigationDataStore.WorkflowActionSettingContainer;
        }

        /// <summary>
        /// Identical to the cloud version: it filters out PDF/A without device support and keeps
        /// converter-supported types on first creation, then retargets and rebuilds rows.
        /// </summary>
        public void UpdateFileSaveSettingViewModel()
        {
            if(this.FileSaveSettingViewModel != null)
            {
                this.FileSaveSettingViewModel.FileActionSettingContainer = this.WorkflowActionSettingContainer;
            }
            else
            {
                List<FileType> fileTypeList = this.scanFileTypeService.GetScanFileTypeList();

                if(fileTypeList.Contains(FileType.Pdfa) && !this.DeviceContext.ScanCapability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.PdfA))
                {
                    fileTypeList.Remove(FileType.Pdfa);
                }

                // Deferred query over this, so enumeration reads the container current at that
                // time.
                IEnumerable<FileType> supportedFileType = from e in fileTypeList
                                                          where this.WorkflowActionSettingContainer.ImageConverterCapability.supportedFileTypes.Output.Contains(FileTypeManager.ConvertFileType(e))
                                                          select e;

                MetadataSetting metadataSetting = NavigationDataStore.GetInstance().ScanParam?.ScanAdvancedSettings?.MetadataSetting;
                this.FileSaveSettingViewModel = new FileSaveSettingViewModel(this.WorkflowActionSettingContainer,
                    supportedFileType,
                    false,
                    metadataSetting,
                    ScanMode.Workflow);
            }
            // Notifies in both branches so bindings pick up the retargeted container.
            this.RaisePropertyChanged(() => this.FileSaveSettingViewModel);

            this.UpdateConfiguredParameterCollection();
        }

        /// <summary>
        /// Starts with the same file-name, type, format-specific and split rows as the cloud
        /// version. It has no cloud-service or account rows. The server URL row is always added,
        /// even when the URL is empty, followed by an open-page row only when that option is on.
        /// </summary>
        private void UpdateConfiguredParameterCollection()
        {
            this.ConfiguredParameterCollection.Clear();

            Action<string, string> addConfiguredParameter = (s, p) =>
            {
                this.ConfiguredParameterCollection.Add(new ConfiguredParameterDispObj(s, p));
            };

            // ファイル名
            addConfiguredParameter(this.displayNameService.Get(SettingType.SaveFileName), this.FileSaveSettingViewModel.BaseFileNameExample);
            // ファイル形式
            addConfiguredParameter(this.displayNameService.Get(SettingType.SaveFileType), this.FileSaveSettingViewModel.SelectedFileType.DisplayName);

            if(this.FileSaveSettingViewModel.SelectedFileType.FileType == FileType.Pdf)
            {
                if(this.FileSaveSettingViewModel.FileActionSettingContainer.FileConvertOption?.IsSearchable == true)
                {
                    addConfiguredParameter(this.displayNameService.Get(SettingType.SearchablePDF), this.displayNameService.GetWorkFlowBooleanParam(true));
                }
                if(this.FileSaveSettingViewModel.FileActionSettingContainer.UseHighCompressionModeForPdf)
                {
                    addConfiguredParameter(this.displayNameService.Get(SettingType.HighCompressionPDF), this.displayNameService.GetWorkFlowBooleanParam(true));
                }
                if(this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.IsPassword)
                {
                    addConfiguredParameter(this.displayNameService.Get(SettingType.PasswordPDF), this.displayNameService.GetWorkFlowBooleanParam(true));
                }
            }
            else if(this.FileSaveSettingViewModel.SelectedFileType.FileType == FileType.Tiff)
            {
                // A compression row appears only when the TIFF CompressionLevel is nonzero.
                if(this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.CompressionLevel != 0)
                {
                    addConfiguredParameter(this.displayNameService.Get(SettingType.TiffCompressionType), this.displayNameService.Get(this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.TiffCompressionType));
                }
            }
            if(this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.SplitOption?.Enabled == true)
            {
                addConfiguredParameter(this.displayNameService.Get(SettingType.PageSplit), this.displayNameService.Get(this.FileSaveSettingViewModel.FileActionSettingContainer.FileSaveSetting.SplitOption));
            }

            // サーバURL
            addConfiguredParameter(this.displayStringService.GetString("SCN_SHAREPOINT_URL"), this.FileSaveSettingViewModel.FileActionSettingContainer.FileActionSetting.SharepointOnlineServerUrl);
            // 読み取り後、SharePointOnlineのページを開示する
            if(this.FileSaveSettingViewModel.FileActionSettingContainer.FileActionSetting.ShouldOpenSharepointOnlinePage)
            {
                // Added only when opening the SharePoint Online page is enabled.
                addConfiguredParameter(this.displayStringService.GetString("SCN_OPEN_SHAREPOINT_URL"), this.displayNameService.GetWorkFlowBooleanParam(true));
            }
        }

        #region IWorkflowFileActionSettingDialogListener
        /// <summary>
        /// Unlike the cloud version, no icon is updated; the result must again be a
        /// WorkflowActionSettingContainer for the refresh to work.
        /// </summary>
        public void SettingFinished(IWorkflowFileActionSettingDialogService service, FileActionSettingContainer settingContainer)
        {
            service.Dismiss();
            this.WorkflowActionSettingContainer = settingContainer as WorkflowActionSettingContainer;
            this.UpdateFileSaveSettingViewModel();
        }
        #endregion

        /// <summary>
        /// Builds the same (filter, output) pair, but the output job carries the server URL and the
        /// stored SharePoint Online tokens. The tokens are read from the application settings at
        /// call time, so the job holds whatever tokens are stored then.
        /// </summary>
        public Tuple<Common.Descriptor.Workflow.SerializedJob, Common.Descriptor.Workflow.SerializedJob> GetFilterAndOutputJobs(Common.Descriptor.Workflow.Workflow currentWorkflow)
        {
            string filterJobUuid = null;
            string outputJobUuid = null;
            if(currentWorkflow != null)
            {
                filterJobUuid = WorkflowJobHelper.CreateSaveFileToLocalJobParam(currentWorkflow.FilterJobsList[0])?.JobCommon?.Uuid;
                outputJobUuid = WorkflowJobHelper.CreateSaveToSharePointOnlineJobParam(currentWorkflow.OutputJobsList[0])?.JobCommon?.Uuid;
            }

            // Uses the first stored cloud setting of type SHAREPOINT_ONLINE, independent of the
            // container.
            var information = ApplicationService.Instance.GetCloudSetting()
                .FirstOrDefault(p => p.Type == CloudServiceType.SHAREPOINT_ONLINE);

            // A missing setting or a null token becomes an empty string, so the job builder never
            // receives null tokens.
            string refTokenString = information?.RefreshToken ?? string.Empty;            
            string accTokenString = information?.AccessToken ?? string.Empty;

            var savefileToLocalJob = this.WorkflowActionSettingContainer.GetSaveFileToLocalJob(filterJobUuid);
            // Unlike the cloud job, no output directory is passed; URL, open-page flag, tokens,
            // file-name rule and overwrite flag go in.
            var savefileToCloudJob = this.WorkflowActionSettingContainer.GetSaveFileToSharePointOnlineJob(outputJobUuid,
                this.WorkflowActionSettingContainer.FileActionSetting.SharepointOnlineServerUrl,
                this.WorkflowActionSettingContainer.FileActionSetting.ShouldOpenSharepointOnlinePage,
                refTokenString,
                accTokenString,
                this.WorkflowActionSettingContainer.FileSaveSetting.FileNameRule,
                this.WorkflowActionSettingContainer.FileActionSetting.ShouldOverwrite);

            // Item1 is the local-save filter job and Item2 the SharePoint Online output job.
            return new Tuple<Common.Descriptor.Workflow.SerializedJob, Common.Descriptor.Workflow.SerializedJob>(savefileToLocalJob, savefileToCloudJob);
        }
    }
}
