/*
 * View model behind the scan-save settings dialog. It reads and writes a shared
 * FileActionSettingContainer for the base file name, macro options, output folder, file type and
 * overwrite/open flags, and raises property changes so bound views re-read values derived from
 * that container. Name edits expand macros into a preview and validate that preview, which sets
 * FileNameError and the suffix and guidance shown next to it. The container's FileTypeChanged
 * event is subscribed in each constructor so external setting changes refresh the bindings. Saving
 * strips macro spacing from the name, may force splitting off, checks that page files still exist,
 * then hands the scan to ScannedDataSaveManager on a worker task.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Runtime.ExceptionServices;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Application;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.DisplayObjects;
using Elravo.Common.DI;
using Elravo.Common.Log;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Libraries.Common.Converter;
using Elravo.UI.Core.ViewModels.CommonLogic;
using Elravo.Libraries.Common.Util;
using Elravo.Common.Error;
using FileType = Elravo.UI.Core.ValueObjects.FileType;
using FileNameRule = Elravo.UI.Core.ValueObjects.FileNameRule;
using FileSaveSetting = Elravo.Common.Descriptor.Application.FileSaveSetting;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// Also serves as the listener for message dialogs it opens, so button presses come back
    /// through MessageDialogButtonSelected.
    /// </summary>
    public class FileSaveSettingViewModel : MvxViewModel, IMessageDialogListener
    {
        public static readonly string DefaultFileNameForBasicScanMode = "Scan";
        /// <summary>
        /// The spaces after each macro token are removed by ConvertToBaseFileName before saving, so
        /// this becomes "Scan$yyyy-$MM-$dd_$HH$mm$ss".
        /// </summary>
        public static readonly string DefaultFileNameForWorkflowMode = "Scan$yyyy -$MM -$dd _$HH $mm $ss ";

        /// <summary>
        /// Upper bound checked by InsertMacroCommand: an insertion that would make the name longer
        /// than 100 characters is dropped.
        /// </summary>
        public int TextMaxLength { get; } = 100;

        private IDisplayNameService displayNameService;
        private IExternalFileOpenService directoryOpenService;
        private INameValidationService nameValidationService;
        private IMessageDialogService messageDialogService;
        private IErrorMessageService errorMessageService;
        private IFileService fileService;
        private IDisplayStringService displayStringService;
        private IMacroReplaceServiceWrapper macroReplaceService;
        private ErrorDialogManager errorDialogManager;

        /// <summary>
        /// Shared settings model. Almost every property reads from it, so it must be set before any
        /// property is read; both constructors assign it before resolving the macro service.
        /// </summary>
        private FileActionSettingContainer settingContainer;

        private ApplicationSettingService applicationSettingService;
        private ICcCounterService counterService;

        /// <summary>
        /// Null when the first constructor is used. Its presence switches how IsMultiFileSetting
        /// decides between single and multiple output files.
        /// </summary>
        private ScannedData scannedData;
        private IImageConverterService _imageConverterService;
        private IOptionSettingDialogService optionSettingDialogService;

        public ScanMode ScanMode { get; }
        public NameRule4ScanBaseFileName NameRule { get; }

        /// <summary>
        /// Replacing the container raises change notification for every property, because nearly
        /// all of them derive from it.
        /// </summary>
        public FileActionSettingContainer FileActionSettingContainer
        {
            get { return settingContainer; }
            set
            {
                settingContainer = value;
                RaiseAllPropertiesChanged();
            }
        }

        /// <summary>
        /// metadataSetting is stored first because assigning BaseFileName runs ValidateFileName,
        /// whose preview expansion reads that field. The BaseFileName assignment goes through the
        /// setter, so the rewritten name is written to every file type and revalidated.
        /// </summary>
        internal void UpdateMetadata(MetadataSetting metadataSetting)
        {
            this.metadataSetting = metadataSetting;
            NameRule.UpdateSymbols(metadataSetting);
            this.BaseFileName = NameRule.GetBaseNameWithMetadata(this.BaseFileName, this.metadataSetting);
        }

        public FileActionSetting.Types.FileActionType FileActionType
        {
            get { return settingContainer.FileActionSetting.FileActionType; }
        }

        /// <summary>
        /// True only when built with scanned data; it selects page-count or split-option based
        /// rules in IsMultiFileSetting.
        /// </summary>
        private bool hasScanedData
        {
            get { return scannedData != null; }
        }

        /// <summary>
        /// Removes the first space that follows each macro token, where a token is a '$' not
        /// followed by another '$'. For example "$HH $mm" becomes "$HH$mm". "$$" is stepped over as
        /// a pair, and if a token has no later space the string is returned as it is at that point.
        /// A null input is returned as null because the loop condition is false.
        /// </summary>
        public string ConvertToBaseFileName(string str)
        {
            for (int i = 0; i < str?.Length; i++)
            {
                if (str[i] == '$')
                {
                    i++;
                    if (i < str.Length && str[i] != '$')
                    {
                        // Searches from the character after '$', so the removed space is the one
                        // ending this token even when the token is several characters long.
                        int index = str.IndexOf(' ', i);
                        if (index < 0)
                        {
                            return str;
                        }
                        else
                        {
                            str = str.Remove(index, 1);
                        }
                    }
                }
            }

            return str;
        }

        public string FileNameSuffix
        {
            get
            {
                return GetFileNameSuffix();
            }
        }

        public string FileNameGuidance
        {
            get
            {
                return GetFileNameGuidance();
            }
        }

        public string Title
        {
            get { return displayNameService.Get(DialogType.ScanSave); }
        }

        private MetadataSetting metadataSetting;

        private Func<char[]> addtionalInvalidCharsForFileName;
        /// <summary>
        /// Setting a non-null provider revalidates the current preview at once, so FileNameError
        /// reflects the extra characters without waiting for the next edit.
        /// </summary>
        public Func<char[]> AddtionalInvalidCharsForFileName
        {
            set
            {
                addtionalInvalidCharsForFileName = value;
                if (addtionalInvalidCharsForFileName != null)
                {
                    ValidateFileName(BaseFileNameExampleWithoutSuffix);
                }
            }

            get { return addtionalInvalidCharsForFileName; }
        }

        private int textSelectionStart;
        /// <summary>
        /// Bound two-way with the name text box caret. InsertMacroCommand reads it to place the
        /// macro and writes it to move the caret after the insertion.
        /// </summary>
        public int TextSelectionStart
        {
            get { return textSelectionStart; }
            set
            {
                textSelectionStart = value;
                this.RaisePropertyChanged(() => TextSelectionStart);
            }
        }

        private int textSelectionLength;
        public int TextSelectionLength
        {
            get { return textSelectionLength; }
            set
            {
                textSelectionLength = value;
                this.RaisePropertyChanged(() => TextSelectionLength);
            }
        }

        /// <summary>
        /// The getter rebuilds a FileNameRule from the stored rule for the current mode (advanced
        /// or not) and returns its base name. The setter writes the name to every file type's
        /// settings and then to the current one, and validates the expanded preview rather than the
        /// raw macro text.
        /// </summary>
        public string BaseFileName
        {
            get
            {
                FileNameRule rule = new FileNameRule(settingContainer.FileSaveSetting.FileNameRule, IsAdvancedMode);
                return rule.BaseName;
            }
            set
            {
                settingContainer?.UpdateFileSaveSettingBaseFileNameToAllFileType(value, IsAdvancedMode);
                settingContainer?.UpdateFileSaveSettingBaseName(value, IsAdvancedMode);
                ValidateFileName(BaseFileNameExampleWithoutSuffix);
            }
        }

        /// <summary>
        /// Adds the extension string of the currently stored file type to the expanded preview.
        /// </summary>
        public string BaseFileNameExample
        {
            get { return BaseFileNameExampleWithoutSuffix + FileActionSettingContainer.GetExtensionString(settingContainer.FileSaveSetting.FileTypeOption); }
        }

        /// <summary>
        /// Expands macros in BaseFileName through a freshly resolved wrapper, configured with the
        /// current date-time flag and the stored metadata. Any exception yields an empty string, so
        /// a broken expansion shows as an empty preview.
        /// </summary>
        public string BaseFileNameExampleWithoutSuffix
        {
            get
            {
                string example = string.Empty;

                try
                {
                    IMacroReplaceServiceWrapper macroReplaceService = RDI.Resolve<IMacroReplaceServiceWrapper>();

                    macroReplaceService.CreateService(IncludesInvariantDateTime);

                    example = macroReplaceService.GetExample(BaseFileName, metadataSetting);
                }
                catch (Exception e)
                {
                    // NOP
                }

                return example;
            }
        }

        /// <summary>
        /// Validates a name and stores the result in FileNameError, which raises its own
        /// notifications and event. It then raises change notification for every property that
        /// depends on the name or on the error state, including the suffix, which is hidden while
        /// an error exists.
        /// </summary>
        internal void ValidateFileName(string value)
        {
            FileNameError = nameValidationService.ValidateFileName(value, AddtionalInvalidCharsForFileName, true);

            // 変更があったら再評価
            RaisePropertyChanged(() => BaseFileName);
            RaisePropertyChanged(() => FileNameGuidance);
            RaisePropertyChanged(() => BaseFileNameExample);
            RaisePropertyChanged(() => FileNameSuffix);
        }

        /// <summary>
        /// Workflow, OneClick and Function modes get the timestamp macro template. Normal,
        /// SetToDevice, SetToPC and any other mode get the plain "Scan".
        /// </summary>
        public string FileNamePrefix
        {
            get
            {
                switch (ScanMode)
                {
                    case ScanMode.Normal:
                    case ScanMode.SetToDevice:
                    case ScanMode.SetToPC:
                        return DefaultFileNameForBasicScanMode;
                    case ScanMode.Workflow:
                    case ScanMode.OneClick:
                    case ScanMode.Function:
                        return DefaultFileNameForWorkflowMode;
                    default:
                        return DefaultFileNameForBasicScanMode;
                }
            }
        }

        private FileNameError fileNameError;

        /// <summary>
        /// Each assignment raises notifications for the error, its message and HasFileNameError,
        /// then fires FileNameErrorChanged, even when the value is unchanged.
        /// </summary>
        public FileNameError FileNameError
        {
            get { return fileNameError; }
            set
            {
                fileNameError = value;

                RaisePropertyChanged(() => FileNameError);
                RaisePropertyChanged(() => FileNameErrorMessage);
                RaisePropertyChanged(() => HasFileNameError);

                FileNameErrorChanged?.Invoke();
            }
        }

        public bool HasFileNameError
        {
            get { return FileNameError != FileNameError.None; }
        }

        /// <summary>
        /// Raised after every FileNameError assignment so hosts can enable or disable their save
        /// action.
        /// </summary>
        public event Action FileNameErrorChanged;

        public string FileNameErrorMessage
        {
            get
            {
                return errorMessageService.GetErrorInfo(FileNameError, AddtionalInvalidCharsForFileName).Message;
            }
        }

        /// <summary>
        /// The getter resolves the stored path through IFileService. The setter writes only when
        /// the path differs and applies it to all file types.
        /// </summary>
        public IDirectory DestinationDirectory
        {
            get { return fileService.GetDirectory(settingContainer.FileSaveSetting.OutputDirectory); }
            set
            {
                if (settingContainer.FileSaveSetting.OutputDirectory != value.Path)
                {
                    settingContainer?.UpdateFileSaveSettingOutputDirectoryToAllFileType(value.Path);
                    RaisePropertyChanged(() => DestinationDirectory);
                }
            }
        }

        /// <summary>
        /// The getter maps the stored descriptor file type to the UI enum and finds its position in
        /// FileTypeCollection; a type not in the list maps to index 0. The setter indexes the
        /// collection, so an index outside its range throws.
        /// </summary>
        public int SelectedFileTypeIndex
        {
            get { return GetFileTypeIndex(FileTypeManager.ConvertFileType(settingContainer.FileSaveSetting.FileTypeOption)); }
            set
            {
                FileType type = FileTypeCollection[value].FileType;
                Common.Descriptor.Element.FileType fileType = FileTypeManager.ConvertFileType(type);

                if (settingContainer.FileSaveSetting.FileTypeOption != fileType)
                {
                    // The multi-file flag is computed for the newly chosen type so the stored name
                    // rule matches how many files that type will produce.
                    settingContainer?.UpdateFileSaveSettingFileTypeOption(fileType, IsMultiFileSetting(type, settingContainer), IsAdvancedMode);

                    RaisePropertyChanged(() => SelectedFileTypeIndex);
                    RaisePropertyChanged(() => FileNameGuidance);
                    RaisePropertyChanged(() => FileTypeOptionAvaiablility);
                    RaisePropertyChanged(() => BaseFileNameExample);
                    RaisePropertyChanged(() => FileNameSuffix);

                    // Fired last, only when the type actually changed, after all dependent
                    // notifications.
                    SelectedFileTypeChanged?.Invoke(value);
                }
            }
        }

        public event Action<int> SelectedFileTypeChanged;

        private ObservableCollection<FileTypeDisplayObject> fileTypeCollection;

        public ObservableCollection<FileTypeDisplayObject> FileTypeCollection
        {
            get { return fileTypeCollection; }
            set
            {
                fileTypeCollection = value;
                RaisePropertyChanged(() => FileTypeCollection);
            }
        }

        /// <summary>
        /// True for the types that have an option dialog in OpenOptionDillogExecute: Jpeg, Tiff,
        /// Pdf, Pdfa, Text and Rtf. Png, Gif, Xps and any other type return false.
        /// </summary>
        public bool FileTypeOptionAvaiablility
        {
            get
            {
                switch (FileTypeCollection[SelectedFileTypeIndex].FileType)
                {
                    case FileType.Jpeg:
                    case FileType.Tiff:
                    case FileType.Pdf:
                    case FileType.Pdfa:
                    case FileType.Text:
                    case FileType.Rtf:
                        {
                            return true;
                        }
                    default:
                        {
                            return false;
                        }
                }
            }
        }

        public FileTypeDisplayObject SelectedFileType
        {
            get { return FileTypeCollection[SelectedFileTypeIndex]; }
        }

        /// <summary>
        /// Shows a notice only when the stored save setting has a password; otherwise empty.
        /// </summary>
        public string SetOptions
        {
            get
            {
                if (settingContainer.FileSaveSetting.IsPassword)
                {
                    return displayStringService.GetString("SCN_PASSWORD_IS_SET_MESSAGE");
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        private ElravoMvxCommand browseCommand;

        /// <summary>
        /// Created lazily and cached. The folder picker starts at the current destination. A result
        /// with no error and a null value leaves the destination unchanged; an error shows a
        /// read-error dialog.
        /// </summary>
        public ElravoMvxCommand BrowseCommand
        {
            get
            {
                return browseCommand ?? (browseCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);

                    FileSystemResult<IDirectory> result = directoryOpenService.GetSelectDirectory(DestinationDirectory.Path);

                    if (result.Error == FileSystemError.None)
                    {
                        if (result.Value != null)
                        {
                            DestinationDirectory = result.Value;
                        }
                    }
                    else
                    {
                        // The error dialog manager is created on first use and reused by later
                        // errors, including save errors.
                        errorDialogManager = errorDialogManager ?? new ErrorDialogManager();

                        errorDialogManager.ShowReadError(result.Error);
                    }
                }));
            }
        }

        public bool ShouldOpenDirectory
        {
            get { return settingContainer.FileActionSetting.ShouldOpenDirectory; }
            set
            {
                if (settingContainer.FileActionSetting.ShouldOpenDirectory != value)
                {
                    settingContainer?.UpdateFileActionSettingShouldOpenDirectory(value);
                }
            }
        }

        private ElravoMvxCommand changeModeCommand;

        /// <summary>
        /// Asks for confirmation before switching between basic and advanced naming, because the
        /// name is not carried across modes. Only the discard button toggles the mode; cancel does
        /// nothing.
        /// </summary>
        public ElravoMvxCommand ChangeModeCommand
        {
            get
            {
                return changeModeCommand ?? (changeModeCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);

                    // ファイル名引継ぎ不可のポップアップ
                    var header = displayStringService.GetString("SCN_FILE_NAME_NOT_INHERITED_ERROR_TITLE");
                    var message = displayStringService.GetString("SCN_FILE_NAME_NOT_INHERITED_ERROR_MESSAGE");
                    var saveContinueButton = new MessageDialogButton() { Title = displayStringService.GetString("SCN_FILE_NAME_DISCARD"), PressedAction = ToggleAdvancedMode };
                    var cancelButton = new MessageDialogButton() { Title = displayStringService.GetString("APP_CANCEL_FUNCTION"), PressedAction = () => { } };
                    var buttonList = new List<MessageDialogButton>()
                    {
                        saveContinueButton,
                        cancelButton
                    };
                    // Passing this as listener routes the pressed button to
                    // MessageDialogButtonSelected, which dismisses the dialog and then runs the
                    // button's action.
                    messageDialogService.Show(this, MessageDialogType.Warning, header, message, buttonList, false);
                }));
            }
        }

        private ElravoMvxCommand openUserManualCommand;

        public ElravoMvxCommand OpenUserManualCommand
        {
            get
            {
                return openUserManualCommand ?? (openUserManualCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);

                    // An empty or null help address opens nothing.
                    var helpUrl = Mvx.Resolve<IMacroHelpService>().GenerateMacroHelp();
                    if (!string.IsNullOrEmpty(helpUrl))
                    {
                        Mvx.Resolve<IWebBrowserService>().Open(helpUrl);
                    }
                }));
            }
        }

        /// <summary>
        /// Plain auto-property with no notification; IsAdvancedMode raises its change itself after
        /// resetting it to 0.
        /// </summary>
        public int SelectedMacroPresetIndex { get; set; }

        public MacroPresetDisplayObject SelectedMacroPreset
        {
            get { return MacroPresetCollection[SelectedMacroPresetIndex]; }
        }

        private ObservableCollection<MacroPresetDisplayObject> macroPresetCollection;

        public ObservableCollection<MacroPresetDisplayObject> MacroPresetCollection
        {
            get { return macroPresetCollection; }
            set
            {
                macroPresetCollection = value;
                RaisePropertyChanged(() => MacroPresetCollection);
            }
        }

        /// <summary>
        /// Runs through the IsAdvancedMode setter, so the preset index and date-time flag are reset
        /// as part of the toggle.
        /// </summary>
        private void ToggleAdvancedMode()
        {
            IsAdvancedMode = !IsAdvancedMode;
        }

        private ElravoMvxCommand insertMacroCommand;

        /// <summary>
        /// Inserts the selected preset's macro at the caret or replaces the selected text. Example:
        /// name "Scan", caret 4, no selection gives "Scan" plus the macro, with the caret moved
        /// just past it. Name "Scan", start 1, length 2 keeps "S" and "n" around the macro.
        /// </summary>
        public ElravoMvxCommand InsertMacroCommand
        {
            get
            {
                return insertMacroCommand ?? (insertMacroCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);

                    // MEMO: WPF の TextBox の実装の影響で、クリックで選択が失われるため、TextSelectionLength をゼロにする手前で、値を確保
                    var insertString = MacroPrestManager.GetMacroString(SelectedMacroPreset.MacroPreset);

                    // The caret target is computed from the selection start before anything is
                    // changed, so it lands right after the inserted macro.
                    var macroStart = TextSelectionStart + insertString.Length;

                    string s;

                    if (TextSelectionLength == 0)
                    {
                        s = BaseFileName.Insert(TextSelectionStart, insertString);
                    }
                    else
                    {
                        s = BaseFileName.Substring(0, TextSelectionStart) + insertString + BaseFileName.Substring(TextSelectionStart + TextSelectionLength);
                    }

                    // An oversized result is discarded silently: the name, caret and selection all
                    // stay as they were.
                    if (s.Length <= TextMaxLength)
                    {
                        BaseFileName = s;
                        TextSelectionLength = 0;
                        TextSelectionStart = macroStart;
                    }
                }));
            }
        }

        private ElravoMvxCommand resetCountCommand;

        /// <summary>
        /// Resets the counter kept in application settings to zero and refreshes the count and
        /// preview, since the preview may contain the counter macro.
        /// </summary>
        public ElravoMvxCommand ResetCountCommand
        {
            get
            {
                return resetCountCommand ?? (resetCountCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);

                    applicationSettingService.UpdateScanTotalCountForMacro(0);

                    RaisePropertyChanged(() => TotalCount);
                    RaisePropertyChanged(() => BaseFileNameExample);
                }));
            }
        }

        /// <summary>
        /// Stored per naming mode like BaseFileName. The setter updates all file types, then the
        /// current one, then the cached macro service, which is null-checked because this setter
        /// can run before the constructor assigns it.
        /// </summary>
        public bool IncludesInvariantDateTime
        {
            get
            {
                FileNameRule rule = new FileNameRule(settingContainer.FileSaveSetting.FileNameRule, IsAdvancedMode);
                return rule.IncludesInvariantDateTime;
            }
            set
            {
                settingContainer?.UpdateIncludesInvariantDateTimeToAllFileType(value, IsAdvancedMode);
                settingContainer?.UpdateFileSaveSettingIncludesInvariantDateTime(value, IsAdvancedMode);

                macroReplaceService?.UpdateIncludesInvariantDateTime(value);
                RaisePropertyChanged(() => BaseFileNameExample);
            }
        }

        /// <summary>
        /// Read live from the counter service on each access; ResetCountCommand raises its change
        /// notification.
        /// </summary>
        public long TotalCount
        {
            get { return counterService.GetCcCount(); }
        }

        /// <summary>
        /// The mode is written to the container first, so the following IncludesInvariantDateTime
        /// assignment is stored under the new mode. Notifications are raised only after both
        /// resets, and only when the value actually changes.
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return settingContainer.FileActionSetting.IsAdvancedMode; }
            set
            {
                if (settingContainer.FileActionSetting.IsAdvancedMode != value)
                {
                    settingContainer?.UpdateFileActionSettingIsAdvancedMode(value);

                    // 拡張モードを切り替えたら、説明用ファイル名プリセットの選択は種別の先頭に変更
                    SelectedMacroPresetIndex = 0;

                    // 拡張モードを切り替えたら、日付時刻は毎回一旦オフ
                    IncludesInvariantDateTime = false;

                    RaisePropertyChanged(() => IsAdvancedMode);
                    RaisePropertyChanged(() => SelectedMacroPresetIndex);
                    RaisePropertyChanged(() => IncludesInvariantDateTime);
                }
            }
        }

        public bool ShouldOverwrite
        {
            get { return settingContainer.FileActionSetting.ShouldOverwrite; }
            set
            {
                if (settingContainer.FileActionSetting.ShouldOverwrite != value)
                {
                    settingContainer?.UpdateFileActionSettingShouldOverwrite(value);
                }
            }
        }

        /// <summary>
        /// With SFTP and the SSL flag off, only an address is required. Any other combination needs
        /// an address, a user name and a password that decrypts to a non-empty string.
        /// </summary>
        public bool IsFTPServerSetCompleted
        {
            get
            {
                if (settingContainer.FileActionSetting.FtpServerSetting.FtpServiceType == FtpServerSetting.Types.FtpServiceType.SFTP &&
                    settingContainer.FileActionSetting.FtpServerSetting.FtpShouldUseSsl == false)
                {
                    return
                        !string.IsNullOrEmpty(settingContainer.FileActionSetting.FtpServerSetting.FtpAddress);
                }
                else
                {
                    // Resolved on every read because the stored password is encrypted bytes and
                    // must be decrypted to test for emptiness.
                    var encryptionService = RDI.Resolve<IEncryptionService>();
                    return
                        !string.IsNullOrEmpty(settingContainer.FileActionSetting.FtpServerSetting.FtpAddress) &&
                        !string.IsNullOrEmpty(settingContainer.FileActionSetting.FtpServerSetting.FtpUserName) &&
                        !string.IsNullOrEmpty(encryptionService.Decrypt(settingContainer.FileActionSetting.FtpServerSetting.FtpPassword.ToByteArray()));
                }
            }
        }

        /// <summary>
        /// IsFTPServerSetCompleted has no setter, so hosts call this after editing FTP settings to
        /// make bindings re-read it.
        /// </summary>
        public void CheckIsFTPServerSetCompleted()
        {
            RaisePropertyChanged(() => IsFTPServerSetCompleted);
        }

        private ElravoMvxCommand openOptionDialogCommand;

        public ElravoMvxCommand OpenOptionDillogCommand
        {
            get
            {
                return openOptionDialogCommand ?? (openOptionDialogCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);

                    OpenOptionDillogExecute();
                }));
            }
        }

        /// <summary>
        /// Both constructors call this first, because later constructor steps use
        /// displayNameService. It also builds the macro preset list and selects its first entry.
        /// </summary>
        public void Initialize()
        {
            displayNameService = Mvx.Resolve<IDisplayNameService>();
            directoryOpenService = Mvx.Resolve<IExternalFileOpenService>();
            nameValidationService = Mvx.Resolve<INameValidationService>();
            messageDialogService = Mvx.Resolve<IMessageDialogService>();
            errorMessageService = Mvx.Resolve<IErrorMessageService>();
            fileService = Mvx.Resolve<IFileService>();
            displayStringService = Mvx.Resolve<IDisplayStringService>();

            optionSettingDialogService = RDI.Resolve<IOptionSettingDialogService>();
            _imageConverterService = RDI.Resolve<IImageConverterService>();

            ISettingStoreToXMLService settingStore = Mvx.Resolve<ISettingStoreToXMLService>();

            this.applicationSettingService = new ApplicationSettingService(settingStore);

            SelectedMacroPresetIndex = 0;

            this.MacroPresetCollection = new ObservableCollection<MacroPresetDisplayObject>();

            // One display entry per MacroPreset enum value, in enum order, so index 0 is the first
            // declared preset.
            foreach (MacroPreset type in Enum.GetValues(typeof(MacroPreset)))
            {
                MacroPresetDisplayObject disp = new MacroPresetDisplayObject(type, displayNameService.Get(type));
                this.MacroPresetCollection.Add(disp);
            }
        }

        /// <summary>
        /// Opens the option dialog matching the selected type; Png, Gif and Xps open nothing. The
        /// name rule is then rebuilt for the single or multi-file case and all properties are
        /// refreshed, because options such as splitting can change the file count.
        /// </summary>
        private void OpenOptionDillogExecute()
        {
            switch (SelectedFileType.FileType)
            {
                case FileType.Pdf:
                    optionSettingDialogService.Show(new PDFOptionSettingViewModel(settingContainer, ScanMode));
                    break;
                case FileType.Pdfa:
                    optionSettingDialogService.Show(new PDFAOptionSettingViewModel(settingContainer, ScanMode));
                    break;
                case FileType.Jpeg:
                    optionSettingDialogService.Show(new JpegOptionSettingViewModel(settingContainer, ScanMode));
                    break;
                case FileType.Tiff:
                    optionSettingDialogService.Show(new TiffOptionSettingViewModel(settingContainer, ScanMode));
                    break;
                case FileType.Text:
                case FileType.Rtf:
                    optionSettingDialogService.Show(new TextOptionSettingViewModel(settingContainer, ScanMode));
                    break;
                case FileType.Png:
                case FileType.Gif:
                case FileType.Xps:
                    break;
            }

            settingContainer.UpdateFileNameRule(IsMultiFileSetting(SelectedFileType.FileType, settingContainer), IsAdvancedMode);
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Linear search by type; returns 0 when the type is absent, which falls back to the first
        /// entry. An empty collection makes later indexing by this result throw.
        /// </summary>
        private int GetFileTypeIndex(FileType fileType)
        {
            for (int i = 0; i < FileTypeCollection.Count; i++)
            {
                if (FileTypeCollection[i].FileType == fileType)
                {
                    return i;
                }
            }

            return 0;
        }

        /// <summary>
        /// Builds the view model without scanned data, showing exactly the supplied file types.
        /// Multi-file decisions then use the settings alone.
        /// </summary>
        public FileSaveSettingViewModel(FileActionSettingContainer settingContainer, IEnumerable<FileType> dispFileTypes, bool resetBaseFileName, MetadataSetting metadataSetting, ScanMode scanMode = ScanMode.Workflow)
        {
            Initialize();

            this.settingContainer = settingContainer;
            // Keeps the bindings in step when the container's file type changes from elsewhere;
            // the finalizer removes this handler.
            this.settingContainer.FileTypeChanged += RaiseFileSaveSettingChanged;

            this.NameRule = new NameRule4ScanBaseFileName(this, metadataSetting);

            this.metadataSetting = metadataSetting;
            this.ScanMode = scanMode;

            // Select is lazy, but the ObservableCollection constructor enumerates it immediately,
            // so display names are read once here.
            var displays = dispFileTypes.Select((type) =>
            {
                return new FileTypeDisplayObject(type, displayNameService.Get(type), "");
            });

            FileTypeCollection = new ObservableCollection<FileTypeDisplayObject>(displays);

            // Created after settingContainer is assigned because IncludesInvariantDateTime reads
            // the container.
            macroReplaceService = RDI.Resolve<IMacroReplaceServiceWrapper>();
            macroReplaceService.CreateService(this.IncludesInvariantDateTime);

            counterService = RDI.Resolve<ICcCounterService>();
        }

        /// <summary>
        /// Builds the view model for a finished scan. The shown types come from the scan file type
        /// service, filtered by device capability and converter support.
        /// </summary>
        public FileSaveSettingViewModel(ScannedData scannedData, FileActionSettingContainer settingContainer, ScanCapability capability, bool resetBaseFileName = true, ScanMode scanMode = ScanMode.Normal)
        {
            Initialize();

            this.settingContainer = settingContainer;
            this.settingContainer.FileTypeChanged += RaiseFileSaveSettingChanged;

            this.NameRule = new NameRule4ScanBaseFileName(this, null);

            this.ScanMode = scanMode;
            this.scannedData = scannedData;

            var dispFileTypes = Mvx.Resolve<IScanFileTypeService>().GetScanFileTypeList();
            // PDF/A is removed when the device lacks the CreatePdfa function.
            if (dispFileTypes.Contains(FileType.Pdfa) && !capability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.CreatePdfa))
            {
                dispFileTypes.Remove(FileType.Pdfa);
            }

            // Keeps only types the image converter can output, comparing each after conversion to
            // the descriptor enum.
            var displays = dispFileTypes.
                    Where((e) => this.settingContainer.ImageConverterCapability.supportedFileTypes.Output.Contains(FileTypeManager.ConvertFileType(e))).
                    Select(type =>
                    {
                        return new FileTypeDisplayObject(type, displayNameService.Get(type), displayNameService.GetAutomationID(type));
                    });

            FileTypeCollection = new ObservableCollection<FileTypeDisplayObject>(displays);

            macroReplaceService = RDI.Resolve<IMacroReplaceServiceWrapper>();
            macroReplaceService.CreateService(this.IncludesInvariantDateTime);

            counterService = RDI.Resolve<ICcCounterService>();
        }

        /// <summary>
        /// Detaches the handler subscribed in the constructors when a container is set.
        /// </summary>
        ~FileSaveSettingViewModel()
        {
            if (settingContainer != null)
            {
                settingContainer.FileTypeChanged -= RaiseFileSaveSettingChanged;
            }
        }

        /// <summary>
        /// Handler for the container's FileTypeChanged. Re-raises every property derived from the
        /// stored file type, name, options and folder.
        /// </summary>
        private void RaiseFileSaveSettingChanged()
        {
            RaisePropertyChanged(() => FileNameGuidance);

            // 変更があったら再評価
            RaisePropertyChanged(() => BaseFileNameExample);

            RaisePropertyChanged(() => SetOptions);

            // ポップアップ表示中フラグ等による無効化等されたときに評価
            RaisePropertyChanged(() => BaseFileName);

            RaisePropertyChanged(() => SelectedFileTypeIndex);

            RaisePropertyChanged(() => DestinationDirectory);
        }

        private IEnumerable<FileType> GetDefaultFileTypeList()
        {
            IScanFileTypeService scanFileTypeService = Mvx.Resolve<IScanFileTypeService>();
            return scanFileTypeService.GetScanFileTypeList();
        }

        /// <summary>
        /// Outside Workflow mode the scan time, if any, is passed as the start timestamp; Workflow
        /// mode always passes null.
        /// </summary>
        private string GetDefaultFileName()
        {
            IScanFileNameService scanFileNameService = Mvx.Resolve<IScanFileNameService>();
            DateTime? startTimestamp = this.ScanMode != ScanMode.Workflow ? this.scannedData?.Time : null;
            return scanFileNameService.GetFileName(this.FileNamePrefix, startTimestamp, "", null);
        }

        /// <summary>
        /// Prefers the documents shortcut folder. Without one it falls back to any available root
        /// directory.
        /// </summary>
        private IDirectory GetDefaultDestinationDirectory()
        {
            IShortcutListService shortcutListService = Mvx.Resolve<IShortcutListService>();

            IDirectory directory = null;

            ShortcutInfo info = shortcutListService.GetDocumentFolder();

            if (info != null)
            {
                directory = info.Directory;
            }
            else
            {
                directory = Mvx.Resolve<IFileVisitService>().GetAnyAvailableRootDirectory();
            }

            return directory;
        }

        /// <summary>
        /// A multi-file notice is shown when the selected type will produce several files;
        /// otherwise empty.
        /// </summary>
        private string GetFileNameGuidance()
        {
            if (IsMultiFileSetting(SelectedFileType.FileType, settingContainer))
            {
                return displayStringService.GetString("SCN_MULTIPLE_FILENAME_FOR_NORMAL_SCAN_MESSAGE");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Empty while the name has an error. Otherwise it is the extension for a single file, or
        /// "_xxx" followed by the extension when several files will be written.
        /// </summary>
        private string GetFileNameSuffix()
        {
            if (FileNameError == FileNameError.None)
            {
                var fileType = FileTypeManager.ConvertFileType(SelectedFileType.FileType);

                if (IsMultiFileSetting(SelectedFileType.FileType, settingContainer))
                {
                    return GetFileNameSuffixForMultiFile(fileType);
                }
                else
                {
                    return GetFileNameSuffixForSingleFile(fileType);
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Decides whether the given type will produce several files. JPEG, TIFF and PDF count as
        /// multiple with no scanned data, or with more than one non-blank page. PDF/A, RTF and TXT
        /// count as multiple only when splitting is enabled. Every other type returns false.
        /// </summary>
        private bool IsMultiFileSetting(FileType fileType, FileActionSettingContainer settnigContainer)
        {
            var coreFileType = FileTypeManager.ConvertFileType(fileType);

            // Finds the per-type parameters whose stored file type matches; a missing entry leaves
            // splitting off.
            var isSplitScanned = settingContainer?.FileActionSetting?.ParamsByFileTypeList.
                FirstOrDefault((e) => e.FileSaveSetting.FileTypeOption == coreFileType);

            bool hasSplitSetting = false;

            if (isSplitScanned != null)
            {
                if (isSplitScanned.FileSaveSetting?.SplitOption.Type != null)
                {
                    if (this.hasScanedData)
                    {
                        // With scanned data, splitting also counts as off when the navigation
                        // store asks for split options to be dropped, matching
                        // ForceSplitOptionOffIfNeeded at save time.
                        hasSplitSetting = isSplitScanned.FileSaveSetting.SplitOption.Enabled && !NavigationDataStore.GetInstance().ShouldDeleteSplitOption;
                    }
                    else
                    {
                        hasSplitSetting = isSplitScanned.FileSaveSetting.SplitOption.Enabled;
                    }
                }
            }

            switch (coreFileType)
            {
                case Common.Descriptor.Element.FileType.JPEG:
                case Common.Descriptor.Element.FileType.TIFF:
                case Common.Descriptor.Element.FileType.PDF:
                    if (this.hasScanedData)
                    {
                        // Blank pages are not counted: a scan with two pages, one of them blank,
                        // gives 1 and stays single-file. A null count compares false.
                        var pages = this.scannedData?.ScanImgaeInfoList.Where((e) => !e.IsBlankPage).Count();

                        if (pages > 1)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        // With no scan yet, the page count is unknown, so these types are shown as
                        // multi-file.
                        return true;
                    }
                    break;
                case Common.Descriptor.Element.FileType.PDFA:
                case Common.Descriptor.Element.FileType.RTF:
                case Common.Descriptor.Element.FileType.TXT:
                    if (hasSplitSetting)
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }

        private static string GetFileNameSuffixForMultiFile(Common.Descriptor.Element.FileType fileType)
        {
            var extension = FileActionSettingContainer.GetExtensionString(fileType);

            return "_xxx" + extension;
        }

        private static string GetFileNameSuffixForSingleFile(Common.Descriptor.Element.FileType fileType)
        {
            return FileActionSettingContainer.GetExtensionString(fileType);
        }

        /// <summary>
        /// Builds a new save setting from the current name, selected type, mode, date-time flag and
        /// destination path, rather than copying the stored one.
        /// </summary>
        public FileSaveSetting GetFileSaveSetting()
        {
            FileNameRule rule = new FileNameRule(this.BaseFileName, SelectedFileType.FileType, true, true, this.IsAdvancedMode, this.IncludesInvariantDateTime);

            FileSaveSetting.Builder builder = FileSaveSetting.CreateBuilder();

            builder.SetFileNameRule(rule.ConvertFileNameRule());
            builder.SetFileTypeOption(FileTypeManager.ConvertFileType(this.SelectedFileType.FileType));
            builder.SetOutputDirectory(this.DestinationDirectory.Path);

            return builder.Build();
        }

        public ScanSaveSetting GetSaveSetting()
        {
            return new ScanSaveSetting(BaseFileName, DestinationDirectory.Path, SelectedFileType.FileType);
        }

        /// <summary>
        /// Delegates the reset of naming defaults to NameRule.
        /// </summary>
        public void SetToDefaultUISetting()
        {
            NameRule.ResetToDefault();
        }

        /// <summary>
        /// Starts the save on a worker task, then shows a busy indicator with the given message.
        /// The worker dismisses the indicator on the main thread when it finishes.
        /// </summary>
        public FileSystemResult<List<string>> SaveFileAction(FileActionParam param, string indicatorMassage)
        {
            var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();

            var saveResult = new FileSystemResult<List<string>>(null, FileSystemError.OtherError);

            // Any exception is held so the timing delay and the indicator dismissal still run. It
            // is then rethrown with its original stack trace, which faults this task.
            var task = Task.Run(async () =>
            {
                var sw = new Stopwatch();
                sw.Start();

                Exception exception = null;
                try
                {
                    saveResult = await SaveToOutputDir(param);
                }
                catch (Exception e)
                {
                    exception = e;
                }
                sw.Stop();

                // MEMO: ローカル保存は、余りに一瞬だと利用者は不安に感じるため、表示する。
                // 1000ミリ秒に達していなければ、達するまで持続
                if (sw.ElapsedMilliseconds < 1000)
                {
                    // When the save took less than one second, a further full second is waited
                    // before dismissing.
                    await Task.Delay(1000);
                }

                InvokeOnMainThread(() => indicator.Dismiss());

                if (exception != null)
                {
                    ExceptionDispatchInfo.Capture(exception).Throw();
                }
            });

            indicator.Show(indicatorMassage);

            return saveResult;
        }

        /// <summary>
        /// Adds to the stored macro counter only when the rule uses the counter macro. On overflow
        /// the value wraps to a small number: long.MaxValue plus 1 ends up as 2.
        /// </summary>
        public void UpdateScanTotalCountForMacro(Common.Descriptor.Element.FileNameRule fileNameRule, int addValue)
        {
            long currentValue = applicationSettingService.AppSetting.ScanTotalCountForMacro;

            if(macroReplaceService.HasCCMacro(fileNameRule))
            {

                try
                {
                    currentValue = checked(currentValue + addValue);
                }
                catch
                {
                    // Overflow
                    currentValue += addValue - (long.MaxValue - 1);
                }
                applicationSettingService.UpdateScanTotalCountForMacro(currentValue);
            }
        }

        /// <summary>
        /// Maps a file-system error to its save-to-local message and shows it with the shared error
        /// dialog manager.
        /// </summary>
        private void ShowSaveFileToLocalError(FileSystemError error)
        {
            errorDialogManager = errorDialogManager ?? new ErrorDialogManager();

            errorDialogManager.ShowError(errorMessageService.GetSaveFileToLocalErrorInfo(error));
        }

        /// <summary>
        /// The order is: split option turned off if required, macro spacing stripped from the name,
        /// then the save itself. Errors are shown on the main thread and also returned to the
        /// caller.
        /// </summary>
        public async Task<FileSystemResult<List<string>>> SaveToOutputDir(FileActionParam param)
        {
            param = ForceSplitOptionOffIfNeeded(param);

            param = CheckFileName(param);

            // Pre-folder creation is requested for every action type except SAVE_TO_LOCAL.
            var result = await SaveToOutputDir(
                            _imageConverterService.GetImageConverter(), this.scannedData,
                            param.FileSaveSetting.OutputDirectory, param,
                            this.applicationSettingService, this.ShouldOverwrite, this.FileActionType != FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL);

            if (result.Error != FileSystemError.None)
            {
                InvokeOnMainThread(() =>
                {
                    this.ShowSaveFileToLocalError(result.Error);
                });
            }

            return result;
        }

        /// <summary>
        /// Reads the param's name rule in non-advanced form, strips the spaces after macro tokens
        /// with ConvertToBaseFileName, and returns a rebuilt param with only the rule replaced.
        /// </summary>
        private FileActionParam CheckFileName(FileActionParam param)
        {
            var fileNameRule = new FileNameRule(param.FileSaveSetting.FileNameRule, false);

            var baseName = this.ConvertToBaseFileName(fileNameRule.BaseName);

            fileNameRule.BaseName = baseName;

            var fileSaveSetting = param.FileSaveSetting.ToBuilder()
                .SetFileNameRule(fileNameRule.ConvertFileNameRule())
                .Build();

            return param.ToBuilder()
                .SetFileSaveSetting(fileSaveSetting)
                .Build();
        }

        /// <summary>
        /// Returns the param unchanged unless the navigation store asks to drop split options.
        /// Otherwise it rebuilds the split option with its documents and pages counts kept and
        /// Enabled set to false.
        /// </summary>
        private FileActionParam ForceSplitOptionOffIfNeeded(FileActionParam param)
        {
            if (!NavigationDataStore.GetInstance().ShouldDeleteSplitOption)
            {
                return param;
            }

            var paramBuilder = FileActionParam.CreateBuilder(param);
            var fileSaveSettingBuilder = FileSaveSetting.CreateBuilder(param.FileSaveSetting);
            var newSplitOptionBuilder =
                FileSaveSplit.CreateBuilder(param.FileSaveSetting.SplitOption)
                             .SetDocumentsCount(param.FileSaveSetting.SplitOption.DocumentsCount)
                             .SetPagesCount(param.FileSaveSetting.SplitOption.PagesCount)
                             .SetEnabled(false);

            fileSaveSettingBuilder.SetSplitOption(newSplitOptionBuilder.Build());
            paramBuilder.SetFileSaveSetting(fileSaveSettingBuilder.Build());

            return paramBuilder.Build();
        }

        /// <summary>
        /// Runs on a worker task. Before anything is written, every non-blank page must still have
        /// its image file; one missing file returns OtherError with a null list. Blank pages are
        /// skipped in that check.
        /// </summary>
        private static async Task<FileSystemResult<List<string>>> SaveToOutputDir(IImageConverter imageConverter, ScannedData scannedData, string outputDirPath, FileActionParam param, ApplicationSettingService applicationSettingService, bool isOverWrite = false, bool shouldCreatePreFolder = false)
        {
            var result = await Task.Run(async () =>
            {
                var fileService = Mvx.Resolve<IFileService>();
                foreach (var imageInfo in scannedData.ScanImgaeInfoList)
                {
                    if (!imageInfo.IsBlankPage && !fileService.FileExists(imageInfo.FilePath))
                    {
                        return new FileSystemResult<List<string>>(null, FileSystemError.OtherError);
                    }
                }
                // The save manager's value and error are repackaged into the result type returned
                // to callers.
                var saveResult = await ScannedDataSaveManager.Save(imageConverter, scannedData.ScanImgaeInfoList, scannedData.Time, outputDirPath, param, applicationSettingService, isOverWrite, shouldCreatePreFolder);
                return new FileSystemResult<List<string>>(saveResult.Value, saveResult.Error);
            });

            return result;
        }

        /// <summary>
        /// Dismisses the dialog first so a button action that opens another dialog or changes mode
        /// runs after it has closed; a null action is ignored.
        /// </summary>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            dialogService.Dismiss();
            button.PressedAction?.Invoke();
        }
    }
}
