/*
 * Backs the index-file page of the advanced scan settings dialog. Its properties read and write
 * the index fields of CurrentUIScanDisplaySetting directly, so that shared setting object holds
 * the state the view edits. Changing the file name, file type or calendar flag re-raises the two
 * example-name properties, which expand the name through a macro replace service and append the
 * selected extension. Setting FileName also validates the expanded name into FileNameError, which
 * raises FileNameErrorChanged. Reset and Update swap in a new setting object and resync the name
 * rule and file-type selection, and commands browse for a folder, open the index data dialog, open
 * help and zero the scan count.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Elravo.Libraries.Common.Util;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using MvvmCross.Platform;
using Newtonsoft.Json.Linq;
using Elravo.Common.Error;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog
{
    public class IndexSettingViewModel : AdvancedScanSettingViewModelBase
    {
        private readonly IExternalFileOpenService directoryOpenService;
        private readonly IErrorMessageService errorMessageService;
        private readonly INameValidationService nameValidationService;
        /// <summary>
        /// Created on the first read error in BrowseCommand and reused after that.
        /// </summary>
        private ErrorDialogManager errorDialogManager;
        private IndexDataSettingViewModel indexDataSettingViewModel;

        private readonly ICcCounterService counterService;
        private readonly ApplicationSettingService applicationSettingService;

        private bool noSaveToApp;

        /// <summary>
        /// Raised whenever FileNameError is assigned and whenever ShouldSaveIndex changes, so
        /// listeners can recheck the error state even when the error value itself stays the same.
        /// </summary>
        public event Action FileNameErrorChanged;

        public IndexSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting, bool noSaveToApp)
        {
            directoryOpenService = Mvx.Resolve<IExternalFileOpenService>();
            errorMessageService = Mvx.Resolve<IErrorMessageService>();
            nameValidationService = Mvx.Resolve<INameValidationService>();
            counterService = RDI.Resolve<ICcCounterService>();
            ISettingStoreToXMLService settingStoreService = Mvx.Resolve<ISettingStoreToXMLService>();
            // The application setting service is built here over the resolved XML setting store
            // rather than resolved itself; ResetCountCommand writes the count through it.
            applicationSettingService = new ApplicationSettingService(settingStoreService);

            CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;

            // Fixed list of the three selectable index formats; SelectedIndexFileType and Reset
            // look up entries here by enum value with First, which throws if the setting holds a
            // type not in this list.
            IndexFileTypeCollection = new ObservableCollection<IndexFileTypeDisplayObject>
            {
                new IndexFileTypeDisplayObject(IndexFileSetting.Types.IndexFileType.TEXT, "TEXT (*.txt)", ".txt"),
                new IndexFileTypeDisplayObject(IndexFileSetting.Types.IndexFileType.CSV, "CSV (*.csv)", ".csv"),
                new IndexFileTypeDisplayObject(IndexFileSetting.Types.IndexFileType.XML, "XML (*.xml)", ".xml")
            };
            // The name rule is handed this view model; Reset and Update call into it before the
            // file name is rebuilt.
            indexFileNameRule = new NameRule4Index(this);

            // Assigned through the property, so PropertyChanged is raised only when the argument
            // differs from the field's default of false.
            NoSaveToApp = noSaveToApp;
        }

        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // Assigns the current index file setting onto the passed setting and returns that same
            // object, so the caller's result carries this page's index fields.
            uiScanDisplaySetting.IndexFileSetting = CurrentUIScanDisplaySetting.IndexFileSetting;
            return uiScanDisplaySetting;
        }

        public bool NoSaveToApp
        {
            get { return noSaveToApp; }
            set
            {
                if (noSaveToApp != value)
                {
                    noSaveToApp = value;
                    RaisePropertyChanged(() => NoSaveToApp);
                }
            }
        }

        public bool ShouldSaveIndex
        {
            get { return CurrentUIScanDisplaySetting.ShouldSaveIndex; }
            set
            {
                CurrentUIScanDisplaySetting.ShouldSaveIndex = value;
                RaisePropertyChanged(() => ShouldSaveIndex);
                FileNameErrorChanged?.Invoke();
            }
        }

        private readonly NameRule4Index indexFileNameRule;
        public NameRule4Index IndexFileNameRule { get { return indexFileNameRule; } }

        public IndexFileSetting.Types.OutputSettingsType OutputType
        {
            get { return CurrentUIScanDisplaySetting.IndexOutputSettingsType; }
            set
            {
                CurrentUIScanDisplaySetting.IndexOutputSettingsType = value;
                RaisePropertyChanged(() => OutputType);
            }
        }

        public ObservableCollection<IndexFileTypeDisplayObject> IndexFileTypeCollection { get; private set; }
        private IndexFileTypeDisplayObject selectedIndexFileType;
        public IndexFileTypeDisplayObject SelectedIndexFileType
        {
            get
            {
                // The field works as a cache: when empty it is filled from the enum in the current
                // setting, so after the setting object is swapped the next read follows the new
                // value.
                if (selectedIndexFileType == null)
                {
                    selectedIndexFileType = IndexFileTypeCollection.First(i => i.Value == CurrentUIScanDisplaySetting.IndexFileType);
                }
                return selectedIndexFileType;
            }
            set
            {
                // Comparison is against the cached field, which is null right after a set; a null
                // value returns here only when the cache is also null, otherwise value.Value is
                // read.
                if (selectedIndexFileType == value)
                {
                    return;
                }
                CurrentUIScanDisplaySetting.IndexFileType = value.Value;
                // The cache is cleared rather than set to value, so the getter re-derives the
                // entry from the setting just written; both example names are raised because the
                // extension depends on the type.
                selectedIndexFileType = null;
                RaisePropertyChanged(() => SelectedIndexFileType);
                RaisePropertyChanged(() => BaseFileNameExampleWithoutSuffix);
                RaisePropertyChanged(() => BaseFileNameExample);
            }
        }

        public string FileName
        {
            get { return CurrentUIScanDisplaySetting.IndexFileName; }
            set
            {
                CurrentUIScanDisplaySetting.IndexFileName = value;
                RaisePropertyChanged(() => FileName);
                RaisePropertyChanged(() => BaseFileNameExampleWithoutSuffix);
                RaisePropertyChanged(() => BaseFileNameExample);
                // Validation runs on the macro-expanded name, not the raw pattern, and is repeated
                // on every assignment, including the one Update makes.
                FileNameError = nameValidationService.ValidateFileName(BaseFileNameExampleWithoutSuffix, null, true);
            }
        }

        public string BaseFileNameExample
        {
            get
            {
                // Example: an expanded name of scan_0001 with CSV selected gives scan_0001.csv.
                var ext = SelectedIndexFileType.ExampleName;
                return BaseFileNameExampleWithoutSuffix + ext;
            }
        }

        public string BaseFileNameExampleWithoutSuffix
        {
            get
            {
                // Stays empty if resolving or running the replace service throws, so the example
                // and the validation in FileName then see an empty name.
                var fileName = string.Empty;

                try
                {
                    // A replace service is resolved and created on every read with the current
                    // English-calendar flag, so the example follows UseEnglishCalendar and the
                    // metadata setting as they are at that moment.
                    var exampleReplaceService = RDI.Resolve<IMacroReplaceServiceWrapper>();
                    exampleReplaceService.CreateService(CurrentUIScanDisplaySetting.IndexShouldUseEnglishCalendar);
                    fileName = exampleReplaceService.GetExample(FileName, CurrentUIScanDisplaySetting.MetadataSetting);
                }
                catch (Exception)
                {
                }
                return fileName;
            }
        }

        private FileNameError fileNameError;
        public FileNameError FileNameError
        {
            get { return fileNameError; }
            set
            {
                // There is no equality check: every assignment raises both properties and the
                // event, even when the error is unchanged.
                fileNameError = value;
                RaisePropertyChanged(() => FileNameError);
                RaisePropertyChanged(() => FileNameErrorMessage);
                FileNameErrorChanged?.Invoke();
            }
        }

        public bool UseEnglishCalendar
        {
            get { return CurrentUIScanDisplaySetting.IndexShouldUseEnglishCalendar; }
            set
            {
                CurrentUIScanDisplaySetting.IndexShouldUseEnglishCalendar = value;
                RaisePropertyChanged(() => UseEnglishCalendar);
                RaisePropertyChanged(() => BaseFileNameExampleWithoutSuffix);
                RaisePropertyChanged(() => BaseFileNameExample);
            }
        }

        public long TotalCount
        {
            // Read from the counter service on every get; ResetCountCommand raises this property
            // after zeroing so the view re-reads it.
            get { return counterService.GetCcCount(); }
        }

        #region エラー表示関連

        /// <summary>
        /// Looked up on each read from the current FileNameError; the FileNameError setter raises
        /// this property so the text follows the error.
        /// </summary>
        public string FileNameErrorMessage { get { return errorMessageService.GetErrorInfo(FileNameError, null).Message; } }

        #endregion

        public bool ShouldOverwrite
        {
            get { return CurrentUIScanDisplaySetting.IndexShouldOverwrite; }
            set
            {
                CurrentUIScanDisplaySetting.IndexShouldOverwrite = value;
                RaisePropertyChanged(() => ShouldOverwrite);
            }
        }

        public IndexFileSetting.Types.FolderPathType OutputFolderType
        {
            get { return CurrentUIScanDisplaySetting.IndexFolderPathType; }
            set
            {
                CurrentUIScanDisplaySetting.IndexFolderPathType = value;
                RaisePropertyChanged(() => OutputFolderType);
                // BrowseCommand can run only for the Selection folder type, so its availability is
                // re-queried whenever the type changes.
                BrowseCommand.RaiseCanExecuteChanged();
            }
        }

        public string FolderPath
        {
            get { return CurrentUIScanDisplaySetting.IndexFolderPath; }
            set
            {
                CurrentUIScanDisplaySetting.IndexFolderPath = value;
                RaisePropertyChanged(() => FolderPath);
            }
        }

        private ElravoMvxCommand browseCommand;
        public ElravoMvxCommand BrowseCommand
        {
            get
            {
                return browseCommand ?? (
                    browseCommand = new ElravoMvxCommand(
                    () =>
                    {
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Command, "TraceCommand", LogOutput.TypeMethodTrace);
                        // The directory picker starts from the folder stored in the current index
                        // file setting.
                        var result = directoryOpenService.GetSelectDirectory(CurrentUIScanDisplaySetting.IndexFileSetting.FolderPath);
                        if (result.Error != FileSystemError.None)
                        {
                            errorDialogManager = errorDialogManager ?? new ErrorDialogManager();
                            errorDialogManager.ShowReadError(result.Error);
                            return;
                        }
                        // No error but no chosen directory leaves FolderPath untouched.
                        if (result.Value == null)
                        {
                            return;
                        }
                        FolderPath = result.Value.Path;
                    },
                    () =>
                    {
                        return CurrentUIScanDisplaySetting.IndexFolderPathType == IndexFileSetting.Types.FolderPathType.Selection;
                    }
                    ));
            }
        }

        private ElravoMvxCommand openIndexDataSettingCommand;
        public ElravoMvxCommand OpenIndexDataSettingCommand
        {
            get
            {
                return openIndexDataSettingCommand ?? (
                    openIndexDataSettingCommand = new ElravoMvxCommand(
                    () =>
                    {
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Command, "TraceCommand", LogOutput.TypeMethodTrace);

                        var dialogService = RDI.Resolve<IOpenIndexDataSettingDialogService>();

                        // A new data-setting view model is built on every execution and given the
                        // same current and default setting objects this page edits.
                        indexDataSettingViewModel = new IndexDataSettingViewModel(CurrentUIScanDisplayCapability, CurrentUIScanDisplaySetting, DefaultUIScanDisplaySetting, dialogService);

                        dialogService.Show(indexDataSettingViewModel);

                        // Raised after Show returns so the view re-reads whether IndexDataTypeList
                        // has any entries.
                        RaisePropertyChanged(() => HasIndexDataSettings);
                    }
                    ));
            }
        }

        private ElravoMvxCommand openHelpLinkCommand;
        public ElravoMvxCommand OpenHelpLinkCommand
        {
            get
            {
                return openHelpLinkCommand ?? (openHelpLinkCommand = new ElravoMvxCommand(
                    () => { RDI.Resolve<IHelpFileService>().OpenHelpFile("section-heading-4"); }
                    ));
            }
        }

        private ElravoMvxCommand resetCountCommand;
        public ElravoMvxCommand ResetCountCommand
        {
            get
            {
                return resetCountCommand ?? (resetCountCommand = new ElravoMvxCommand(
                    () =>
                    {
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Command, "TraceCommand", LogOutput.TypeMethodTrace);

                        // The stored count is set to zero, then the count and both example names
                        // are raised so the view re-reads them.
                        applicationSettingService.UpdateScanTotalCountForMacro(0);
                        RaisePropertyChanged(() => TotalCount);
                        RaisePropertyChanged(() => BaseFileNameExampleWithoutSuffix);
                        RaisePropertyChanged(() => BaseFileNameExample);
                    }
                    ));
            }
        }

        public bool HasIndexDataSettings
        {
            get
            {
                // True when at least one index data type is configured; an empty list gives false.
                return (CurrentUIScanDisplaySetting.IndexDataTypeList.Count != 0);
            }
        }
  
        #region メッセージ

        public override void Notify()
        {
            PublishMessage(new UpdateAdvancedScanSettingViewModelMessage(this));
        }
        #endregion //メッセージ

        /// <summary>詳細設定の初期化</summary>
        /// <param name="newSetting">設定値</param>
        /// <param name="CurrentlySelected">表示中かどうか。表示中の場合、属性欄の再計算を行わずに表示する。</param>
        public override void Reset(UIScanDisplaySetting newSetting, bool CurrentlySelected)
        {
            // The new setting replaces the current one first, since every property getter used
            // below reads through it.
            CurrentUIScanDisplaySetting = newSetting;
            if (CurrentlySelected)
            {
                // Only when CurrentlySelected is true is the name rule returned to its default.
                IndexFileNameRule.ResetToDefault();
            }
            // Assigning through the setter writes the type back into the new setting and clears
            // the cached entry, unless the cached entry already equals the found one, in which
            // case the setter returns early.
            SelectedIndexFileType = IndexFileTypeCollection.First(i => i.Value == newSetting.IndexFileType);
            // Every bound property is refreshed at once because the whole setting object has
            // changed.
            this.RaiseAllPropertiesChanged();
        }

        /// <summary>再計算が必要な項目かの判定し、必要があれば詳細設定の一部を更新します。</summary>
        /// <param name="validity"></param>
        /// <param name="newSetting">設定値</param>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            CurrentUIScanDisplaySetting = newSetting;

            // Symbols are refreshed from the new metadata first, then the current name is rebuilt
            // against that metadata and assigned through FileName, which revalidates it and raises
            // FileNameErrorChanged.
            IndexFileNameRule.UpdateSymbols(newSetting.MetadataSetting);

            FileName = IndexFileNameRule.GetBaseNameWithMetadata(FileName, newSetting.MetadataSetting);
        }

        /// <summary>
        /// Immutable entry for one index format: the enum value stored in the setting, the label
        /// shown in the list and the extension appended to example names.
        /// </summary>
        public class IndexFileTypeDisplayObject
        {
            public IndexFileSetting.Types.IndexFileType Value { get; private set; }
            public string DisplayName { get; private set; }
            public string ExampleName { get; private set; }

            public IndexFileTypeDisplayObject(IndexFileSetting.Types.IndexFileType value, string displayName, string exampleName)
            {
                Value = value;
                DisplayName = displayName;
                ExampleName = exampleName;
            }
        }
    }
}
