/*
 * Backs the save/share tab of the advanced scan settings. It offers the workflow output actions
 * the device supports, tracks which one is selected, and builds the per-action settings view model
 * shown by the embedded WorkflowFileActionSettingDialogViewModel. Choosing a template maps its
 * WorkflowActionType to a FileActionType, takes a settings container from NavigationDataStore or
 * creates a default one, and reports the change to the listener. Per-action view models are cached
 * in one field per action type and reused until ResetFileActionSettingViewModel clears them, so
 * the order of reset and create calls decides whether settings are rebuilt. The first constructor
 * only builds the template list; a template is first selected by SetCurrentUIScanSetting or Apply.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using MvvmCross.Platform;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using static Elravo.Common.Descriptor.Application.FileActionSetting.Types;
using Elravo.Common.Descriptor.BaseFunc;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog
{
    /// <summary>
    /// The class is also its own dialog service and dialog listener: GetListener returns this, and
    /// SettingFinished stores the finished container that Apply later copies from.
    /// </summary>
    public class SaveShareSettingViewModel : AdvancedScanSettingViewModelBase, IWorkflowFileActionSettingDialogService, IWorkflowFileActionSettingDialogListener
    {
        internal SaveShareSettingViewModel(ISaveShareSettingViewModelListener listener, bool isHighEndModel, ScanMode scanMode = ScanMode.Workflow)
		{
			_listener = listener;
            _isHighEndModel = isHighEndModel;
            _scanMode = scanMode;

            ResetFileActionSettingViewModel();

			// Setup the Template options based off of what is supported for the Multifunction and what the user can do withe the application
            WorkflowActionTemplateCollection = new ObservableCollection<WorkflowTemplateDisplayObject>();
            // Only actions the service reports for this model become templates. Any ScanAction
            // without a case below maps to Scan and is skipped at the Scan check, so the
            // collection keeps the service's order minus those entries.
            foreach (ScanAction scanAction in Mvx.Resolve<IScanActionService>().GetWFLScanActions(_isHighEndModel))
            {
                WorkflowActionType actionType;
                switch (scanAction)
                {
                    case ScanAction.OpenInApp:
                        actionType = WorkflowActionType.OpenApplication;
                        break;
                    case ScanAction.SaveToLocal:
                        actionType = WorkflowActionType.SaveLocal;
                        break;
                    case ScanAction.SendEmail:
                        actionType = WorkflowActionType.SendEmail;
                        break;
                    case ScanAction.SaveToSharePointOnline:
                        actionType = WorkflowActionType.SaveToSharePointOnline;
                        break;
                    case ScanAction.SaveToFTP:
                        actionType = WorkflowActionType.SaveToFTP;
                        break;
                    case ScanAction.SendToEmail:
                        actionType = WorkflowActionType.SendToEmail;
                        break;
                    case ScanAction.SaveToSharePoint:
                        actionType = WorkflowActionType.SaveToSharePoint;
                        break;
                    case ScanAction.SaveToCloud:
                        actionType = WorkflowActionType.SaveCloud;
                        break;
                    default:
                        actionType = WorkflowActionType.Scan;
                        break;
                }
                if (actionType != WorkflowActionType.Scan)
                {
                    WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(actionType));
                }
            }

            var workflowMode = navigationDataStore.WorkflowMode;
            switch (workflowMode)
            {
                case WorkflowMode.Edit:
                    new EditWorkflow2ViewModel();
                    break;
            }
        }

        /// <summary>
        /// Builds a copy that shares the source's template collection object, so any change to that
        /// collection shows in both instances.
        /// </summary>
        internal SaveShareSettingViewModel(SaveShareSettingViewModel source, ISaveShareSettingViewModelListener listener, bool isHighEndModel, UIScanDisplaySetting currentUIScanDisplaySetting)
        {
            CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            _listener = listener;
            _isHighEndModel = isHighEndModel;
            WorkflowActionTemplateCollection = source.WorkflowActionTemplateCollection;
            Apply(source);
        }

        /// <summary>
        /// Copies the selection and display setting from source, then rebuilds the dialog from
        /// source.workflowActionSettingContainer. That container must be set, because
        /// CreateFileActionSettingViewModel reads its properties.
        /// </summary>
        internal void Apply(SaveShareSettingViewModel source)
        {
            CurrentUIScanDisplaySetting = source.CurrentUIScanDisplaySetting;
            // When this instance has no selection yet, as in the copy constructor, the setter runs
            // fully: it builds a dialog from NavigationDataStore's container or a default one and
            // notifies the listener. That dialog is replaced below.
            SelectedWorkflowActionTemplate = source.SelectedWorkflowActionTemplate;
            RaisePropertyChanged(() => SelectedWorkflowActionTemplate);
            // Clearing the cache here is required; otherwise CreateFileActionSettingViewModel
            // would return the view model the setter just cached and ignore the source's
            // container.
            ResetFileActionSettingViewModel();
            // Metadata is passed only on high-end models; other models get null, both for the
            // settings view model and for the dialog.
            WorkflowFileActionSettingDialogViewModel = new WorkflowFileActionSettingDialogViewModel(this, CreateFileActionSettingViewModel(source.workflowActionSettingContainer, device.ScanCapability, _isHighEndModel ? CurrentUIScanDisplaySetting.MetadataSetting : null), navigationDataStore.WorkflowMode, OnSaveCloseSettings, _isHighEndModel ? CurrentUIScanDisplaySetting.MetadataSetting : null);
            RaisePropertyChanged(() => WorkflowFileActionSettingDialogViewModel);
        }

        /// <summary>
        /// Read from the store on each access, so it follows the store's current target device.
        /// </summary>
        private DeviceContext device => navigationDataStore.WorkflowTargetDeviceContext;

        /// <summary>
        /// Passed to each dialog view model as its save/close callback; it forwards to the
        /// listener, which may be null.
        /// </summary>
        private void OnSaveCloseSettings()
        {
            _listener?.OnChangedSaveShareSetting();
        }

        public ObservableCollection<WorkflowTemplateDisplayObject> WorkflowActionTemplateCollection{ get; private set; }

        public WorkflowTemplateDisplayObject SelectedWorkflowActionTemplate
        {
            get { return selectedWorkflowActionTemplate; }
            set
            {
                // Reselecting the same template does nothing, so the current dialog and its cached
                // view model survive; Reset relies on this.
                if (selectedWorkflowActionTemplate == value)
                {
                    return;
                }
                // Any action type without a case, including Scan, falls back to SAVE_TO_LOCAL for
                // the default container.
                var newType = value.ActionType;
                FileActionType newFileActionType;
                switch (newType)
                {
                    case WorkflowActionType.SaveToSharePointOnline:
                        newFileActionType = FileActionType.SaveToSharePointOnline;
                        break;
                    case WorkflowActionType.SaveToFTP:
                        newFileActionType = FileActionType.SAVE_TO_FTP;
                        break;
                    case WorkflowActionType.SendToEmail:
                        newFileActionType = FileActionType.SEND_TO_EMAIL;
                        break;
                    case WorkflowActionType.SaveToSharePoint:
                        newFileActionType = FileActionType.SaveToSharePoint;
                        break;
                    case WorkflowActionType.SaveCloud:
                        newFileActionType = FileActionType.SAVE_TO_CLOUD;
                        break;
                    case WorkflowActionType.SendEmail:
                        newFileActionType = FileActionType.SEND_EMAIL;
                        break;
                    case WorkflowActionType.OpenApplication:
                        newFileActionType = FileActionType.OPEN_APPLICATION;
                        break;
                    case WorkflowActionType.SaveLocal:
                        newFileActionType = FileActionType.SAVE_TO_LOCAL;
                        break;
                    default:
                        newFileActionType = FileActionType.SAVE_TO_LOCAL;
                        break;
                }
                // On the first selection (no previous template) the container already in
                // NavigationDataStore is kept, so an edited workflow opens with its stored
                // settings. Switching from another template instead clears the stored workflow
                // info and container, resets the input actions to Scan only, and forces a default
                // container for the new type.
                var prevSetting = navigationDataStore.WorkflowActionSettingContainer;
                if (selectedWorkflowActionTemplate != null)
                {
                    navigationDataStore.WorkflowInfo = null;
                    navigationDataStore.WorkflowActionSettingContainer = null;
                    navigationDataStore.WorkflowInputActionTypes = new List<WorkflowActionType> { WorkflowActionType.Scan };
                    prevSetting = null;
                }
                // Example: switching from SaveLocal to SaveToFTP leaves prevSetting null here, so
                // a default container for SAVE_TO_FTP is created.
                prevSetting = prevSetting ?? WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(newFileActionType);
                selectedWorkflowActionTemplate = value;
                RaisePropertyChanged(() => SelectedWorkflowActionTemplate);
                // The view model is chosen by the container's own FileActionType, not by newType,
                // and a view model already cached for that type is reused as it is.
                WorkflowFileActionSettingDialogViewModel = new WorkflowFileActionSettingDialogViewModel(this, CreateFileActionSettingViewModel(prevSetting, device.ScanCapability, _isHighEndModel ? CurrentUIScanDisplaySetting.MetadataSetting : null), navigationDataStore.WorkflowMode, OnSaveCloseSettings, _isHighEndModel ? CurrentUIScanDisplaySetting.MetadataSetting : null);
                RaisePropertyChanged(() => WorkflowFileActionSettingDialogViewModel);
                // Both listener callbacks run only after the new dialog is in place.
                _listener?.OnChangedSaveShareSetting();
                _listener?.OnChangedSelectedWorkflowActionTemplate(newType);
            }
        }

        public WorkflowFileActionSettingDialogViewModel WorkflowFileActionSettingDialogViewModel {get; private set; }

        /// <summary>
        /// Returns the settings view model for settingContainer's action type, creating it on first
        /// use and caching it in the matching field. Later calls for the same type return the
        /// cached one whatever container is passed, until ResetFileActionSettingViewModel clears
        /// it. Unknown action types return null.
        /// </summary>
        public FileActionSettingViewModelBase CreateFileActionSettingViewModel(FileActionSettingContainer settingContainer, ScanCapability capability, MetadataSetting metaDataSetting)
        {
            //All FileTypes (also unsupported ones)
            var appFileTypeService = Mvx.Resolve<IScanFileTypeService>();
            // The Where below is a deferred LINQ query over this list, so it is evaluated each
            // time the settings view model enumerates it.
            var workflowFileTypeList = appFileTypeService.GetScanFileTypeList();
            //No PDFA compatibility assured, remove it
            if (workflowFileTypeList.Contains(FileType.Pdfa) && !capability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.PdfaOutput))
            {
                workflowFileTypeList.Remove(FileType.Pdfa);
            }
            //get a list of supported FileTypes
            var constrainedFileTypes = workflowFileTypeList.Where(fileType => settingContainer.ImageConverterCapability.supportedFileTypes.Output.Contains(FileTypeManager.ConvertFileType(fileType)));
            //Display only supported filetypes

            switch (settingContainer.FileActionSetting.FileActionType)
            {
                // Only the save, open-in-app and email view models receive _scanMode, and
                // open-in-app is the one that gets no metadata setting.
                case FileActionType.SAVE_TO_LOCAL:
                    return _saveActionSettingViewModel ?? (_saveActionSettingViewModel = new SaveActionSettingViewModel(settingContainer, constrainedFileTypes, metaDataSetting, _scanMode));
                case FileActionType.OPEN_APPLICATION:
                    return _openByAppActionSettingViewModel ?? (_openByAppActionSettingViewModel = new OpenByAppActionSettingViewModel(settingContainer, constrainedFileTypes, _scanMode));
                case FileActionType.SEND_EMAIL:
                    return _emailActionSettingViewModel ?? (_emailActionSettingViewModel = new EmailActionSettingViewModel(settingContainer, constrainedFileTypes, metaDataSetting, _scanMode));
                case FileActionType.SAVE_TO_CLOUD:
                    return _saveCloudActionSettingViewModel ?? (_saveCloudActionSettingViewModel = new SaveCloudActionSettingViewModel(settingContainer, constrainedFileTypes, metaDataSetting));
                case FileActionType.SaveToSharePoint:
                    return _saveSharePointActionSettingViewModel ?? (_saveSharePointActionSettingViewModel = new SaveSharePointActionSettingViewModel(settingContainer, constrainedFileTypes, metaDataSetting));
                case FileActionType.SEND_TO_EMAIL:
                    return _sendByEmailActionSettingViewModel ?? (_sendByEmailActionSettingViewModel = new SendByEmailActionSettingViewModel(settingContainer, constrainedFileTypes, metaDataSetting));
                case FileActionType.SAVE_TO_FTP:
                    return _saveFTPActionSettingViewModel ?? (_saveFTPActionSettingViewModel = new SaveFTPActionSettingViewModel(settingContainer, constrainedFileTypes, metaDataSetting));
                case FileActionType.SaveToSharePointOnline:
                    return _saveSharePointOnlineActionViewModel ?? (_saveSharePointOnlineActionViewModel = new SaveSharePointOnlineActionViewModel(settingContainer, constrainedFileTypes, metaDataSetting));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the cached view model for the selected template. It is null if that view model
        /// has not been built since the last ResetFileActionSettingViewModel; types without a case
        /// fall back to the save view model.
        /// </summary>
        public FileActionSettingViewModelBase FileActionSettingViewModel
        {
            get
            {
                switch (SelectedWorkflowActionTemplate.ActionType)
                {
                    case WorkflowActionType.SaveLocal:
                        return _saveActionSettingViewModel;
                    case WorkflowActionType.OpenApplication:
                        return _openByAppActionSettingViewModel;
                    case WorkflowActionType.SendEmail:
                        return _emailActionSettingViewModel;
                    case WorkflowActionType.SaveCloud:
                        return _saveCloudActionSettingViewModel;
                    case WorkflowActionType.SaveToSharePoint:
                        return _saveSharePointActionSettingViewModel;
                    case WorkflowActionType.SendToEmail:
                        return _sendByEmailActionSettingViewModel;
                    case WorkflowActionType.SaveToFTP:
                        return _saveFTPActionSettingViewModel;
                    case WorkflowActionType.SaveToSharePointOnline:
                        return _saveSharePointOnlineActionViewModel;
                    default:
                        return _saveActionSettingViewModel;
                }
            }
        }

        /// <summary>
        /// This tab adds nothing to the scan display setting, so the input is returned unchanged.
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            return uiScanDisplaySetting;
        }

        public override void Notify()
        {
            // nothing to do
        }

        /// <summary>
        /// Requires a non-empty template collection, since First() throws on an empty one. If the
        /// first template is already selected, the setter returns early and keeps the current
        /// dialog, so the save view model stays cached while the others are cleared. Otherwise all
        /// caches are cleared and selecting the first template builds a new dialog, whose
        /// SetToDefaultCommand then runs. newSetting and CurrentlySelected are not used.
        /// </summary>
        public override void Reset(UIScanDisplaySetting newSetting, bool CurrentlySelected)
        {
            var isFirstSelected = SelectedWorkflowActionTemplate == WorkflowActionTemplateCollection.First();
            ResetFileActionSettingViewModel(isFirstSelected);
            SelectedWorkflowActionTemplate = WorkflowActionTemplateCollection.First();
            WorkflowFileActionSettingDialogViewModel.SetToDefaultCommand.Execute();
        }

        /// <summary>
        /// Keeps the new setting and pushes its metadata (null on non-high-end models) into the
        /// current dialog's file save view model. A template must already be selected, since the
        /// dialog view model is only created by the setter or Apply.
        /// </summary>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            CurrentUIScanDisplaySetting = newSetting;
            WorkflowFileActionSettingDialogViewModel.ActionSettingContent.FileSaveSettingViewModel.UpdateMetadata(_isHighEndModel ? newSetting.MetadataSetting : null);
        }

        /// <summary>
        /// With shouldRefreshWorkflowAction false, only the display setting is stored. In Create
        /// mode the first template is selected; in Edit mode the template is found from the stored
        /// workflow's first output job; other modes change nothing.
        /// </summary>
        public void SetCurrentUIScanSetting(UIScanDisplaySetting currentUIScanDisplaySetting, bool shouldRefreshWorkflowAction = true)
        {
            CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            if (!shouldRefreshWorkflowAction)
            {
                return;
            }
            var workflowMode = navigationDataStore.WorkflowMode;
            switch (workflowMode)
            {
                case WorkflowMode.Create:
                    // reset selected dropdown
                    SelectedWorkflowActionTemplate = WorkflowActionTemplateCollection.First();
                    break;
                case WorkflowMode.Edit:
                    // Edit mode expects NavigationDataStore.WorkflowInfo to hold the workflow
                    // being edited.
                    var workflow2 = navigationDataStore.WorkflowInfo.Workflow;
                    var jobId = workflow2.GetOutputJobs(0).JobId;
                    var scanActionJobIdAndScanActionTypeTuples = new[]
                    {
                        (ScanAction.SaveToLocal, WorkflowActionType.SaveLocal),
                        (ScanAction.OpenInApp, WorkflowActionType.OpenApplication),
                        (ScanAction.SendEmail, WorkflowActionType.SendEmail),
                        (ScanAction.SaveToCloud, WorkflowActionType.SaveCloud),
                        (ScanAction.SaveToSharePoint, WorkflowActionType.SaveToSharePoint),
                        (ScanAction.SendToEmail, WorkflowActionType.SendToEmail),
                        (ScanAction.SaveToFTP, WorkflowActionType.SaveToFTP),
                        (ScanAction.SaveToSharePointOnline, WorkflowActionType.SaveToSharePointOnline),
                    }.Select(p => (WorkflowJobHelper.GetJobId(p.Item1), p.Item2));
                    // Example: if output job 0 has the id GetJobId returns for
                    // ScanAction.SaveToFTP, type becomes SaveToFTP and the FTP template is
                    // selected. First throws InvalidOperationException when no pair matches the
                    // job id or the collection has no template of that type.
                    var type = scanActionJobIdAndScanActionTypeTuples.First(p => p.Item1 == jobId).Item2;
                    SelectedWorkflowActionTemplate = WorkflowActionTemplateCollection.First(o => o.ActionType == type);
                    break;
            }
        }

        /// <summary>
        /// Does nothing, and its arguments are ignored.
        /// </summary>
        public void Show(IWorkflowFileActionSettingDialogListener listener, FileActionSettingContainer settingContainer, ScanCapability capability, WorkflowMode mode, ScanMode scanMode = ScanMode.Workflow)
        {
            // The method to keep the dialog view and data separated
        }

        /// <summary>
        /// The dialog reports back to this instance, whose SettingFinished stores the result.
        /// </summary>
        public IWorkflowFileActionSettingDialogListener GetListener()
        {
            return this;
        }

        public void Dismiss()
        {
            // On Surface remove dialog here
        }

        /// <summary>
        /// The last container reported by the dialog; Apply on a copy reads it from the source.
        /// </summary>
        public WorkflowActionSettingContainer workflowActionSettingContainer { get; private set; }

        public void SettingFinished(IWorkflowFileActionSettingDialogService service, FileActionSettingContainer settingContainer)
        {
            // The as-cast stores null when the container is not a WorkflowActionSettingContainer.
            workflowActionSettingContainer = settingContainer as WorkflowActionSettingContainer;
        }

        /// <summary>
        /// Clears cached view models so that the next CreateFileActionSettingViewModel call builds
        /// fresh ones from its container; with isFirstSelected true, the save view model is kept.
        /// </summary>
        public void ResetFileActionSettingViewModel(bool isFirstSelected = false)
        {
            if (!isFirstSelected)
            {
                _saveActionSettingViewModel = null;
            }
            _openByAppActionSettingViewModel = null;
            _emailActionSettingViewModel = null;
            _saveCloudActionSettingViewModel = null;
            _saveSharePointActionSettingViewModel = null;
            _sendByEmailActionSettingViewModel = null;
            _saveFTPActionSettingViewModel = null;
            _saveSharePointOnlineActionViewModel = null;
        }

        private ISaveShareSettingViewModelListener _listener;
        /// <summary>
        /// Instances built by the copy constructor keep this default of Workflow, because that
        /// constructor does not set it.
        /// </summary>
        private ScanMode _scanMode = ScanMode.Workflow;
        private bool _isHighEndModel;
        private SaveActionSettingViewModel _saveActionSettingViewModel;
        private OpenByAppActionSettingViewModel _openByAppActionSettingViewModel;
        private EmailActionSettingViewModel _emailActionSettingViewModel;
        private SaveCloudActionSettingViewModel _saveCloudActionSettingViewModel;
        private SaveSharePointActionSettingViewModel _saveSharePointActionSettingViewModel;
        private SendByEmailActionSettingViewModel _sendByEmailActionSettingViewModel;
        private SaveFTPActionSettingViewModel _saveFTPActionSettingViewModel;
        private SaveSharePointOnlineActionViewModel _saveSharePointOnlineActionViewModel;

        /// <summary>
        /// Store read and written for the workflow mode, target device, workflow info and action
        /// settings; it is taken from NavigationDataStore.GetInstance() when the instance is
        /// created.
        /// </summary>
        private NavigationDataStore navigationDataStore = NavigationDataStore.GetInstance();
        /// <summary>
        /// Backing field; null until the first selection, which the setter treats differently from
        /// later switches.
        /// </summary>
        private WorkflowTemplateDisplayObject selectedWorkflowActionTemplate;
    }
}
