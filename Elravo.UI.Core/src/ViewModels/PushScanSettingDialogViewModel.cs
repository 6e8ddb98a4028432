/*
 * Backs the settings dialog for one push-scan key on a device: it builds a file-action view model
 * and a scan-parameters panel from the stored key settings, and on OK writes both back into the
 * device context. The constructor looks up the key's stored settings in the device's push-scan
 * info, or builds a default container when none exists. It then picks the action view model by key
 * type and limits the offered file types to those the device and image converter support. OK may
 * first ask about conflicting or invalid settings through the message dialog service, whose button
 * callbacks come back through MessageDialogButtonSelected. The all-settings command opens the
 * workflow action dialog, and SettingFinished swaps in a new action view model built from the
 * container that dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Application;
using static Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types;
using Elravo.Common.Descriptor.Element;
using static Elravo.Common.Descriptor.Element.FileSaveSplit.Types;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels
{
    public class PushScanSettingDialogViewModel : MvxViewModel, IMessageDialogListener, IWorkflowFileActionSettingDialogListener
    {
        #region Private Variables
        /// <summary>
        /// Key passed to the constructor; SettingFinished uses it to rebuild the action view model,
        /// while other code reads the key from settingContainer.
        /// </summary>
        private ScanKeyType _scanKeyType;

        /// <summary>
        /// Resolved from the MvvmCross container when the field is initialised, which happens
        /// before the constructor body runs.
        /// </summary>
        private IWorkflowFileActionSettingDialogService workflowFileActionSettingDialogService = Mvx.Resolve<IWorkflowFileActionSettingDialogService>();
        private IScanFileTypeService scanFileTypeService = Mvx.Resolve<IScanFileTypeService>();


        private DeviceContext deviceContext;

        private ElravoMvxCommand okCommand;
        private ElravoMvxCommand cancelCommand;
        private ElravoMvxCommand setToDefaultCommand;
        private ElravoMvxCommand allSaveShareSettingsCommand;

        /// <summary>
        /// Replaced by SettingFinished, so its event subscriptions must always be moved along with
        /// it.
        /// </summary>
        private FileActionSettingViewModelBase actionSettingContent;

        private bool shouldShowAllScanSetting;

        private IPushScanSettingDialogService dialogService;
        private IMessageDialogService messageDialogService;
        private IDisplayStringService displayStringService;

        /// <summary>
        /// Used only when a default container is built. OCR and IMAGE both map to
        /// OpenByApp. A ScanKeyType missing here makes the indexer throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<ScanKeyType, FileActionSetting.Types.FileActionType> scanKeyToFileActionDictionary =
            new Dictionary<ScanKeyType, FileActionSetting.Types.FileActionType>
            {
                { ScanKeyType.FILE, FileActionSetting.Types.FileActionType.Save },
                { ScanKeyType.IMAGE, FileActionSetting.Types.FileActionType.OPEN_APPLICATION },
                { ScanKeyType.EMAIL, FileActionSetting.Types.FileActionType.SEND_EMAIL },
                { ScanKeyType.OCR, FileActionSetting.Types.FileActionType.OPEN_APPLICATION }
            };
        #endregion

        #region Public Properties
        public DeviceContext DeviceContext
        {
            get
            {
                return this.deviceContext;
            }
        }

        public string Title
        {
            // The localized title is looked up on every read rather than cached.
            get { return displayStringService.GetString("DEV_SCAN_SETTING_PROPERTIES_DIALOG_TITLE"); }
        }

        
        public ElravoMvxCommand OkCommand
        {
            get
            {
                // Created on first access and reused, so RaiseCanExecuteChanged from the event
                // handlers reaches the same command that the view is bound to.
                return okCommand ?? (okCommand =
                           new ElravoMvxCommand(
                               async () =>
                               {
                                   await
                                       LogOutput.GetInstance()
                                           .WriteAsync(LogOutput.Event.MethodStart,
                                               "TraceCommand",
                                               LogOutput.TypeMethodTrace,
                                               null, null);

                                   // Conflict check: splitting by page count while the panel's
                                   // current setting asks for 2-in-1 scanning needs the user's
                                   // confirmation before anything else happens.
                                   if (this.ActionSettingContent.SettingContainer.FileSaveSetting.HasSplitOption &&
                                       this.ActionSettingContent.SettingContainer.FileSaveSetting.SplitOption.Enabled &&
                                       this.ActionSettingContent.SettingContainer.FileSaveSetting.SplitOption.Type ==
                                       SplitType.SeparateByPageCount &&
                                       this.ScanParametersPanelViewModel.CurrentUIScanDisplaySetting
                                           .ShouldElravoTwoInOneScan)
                                   {
                                       // Set only by the Yes button's action, and read as soon as
                                       // Show returns, so the OK path goes on only if that action
                                       // has run through MessageDialogButtonSelected by then.
                                       var shouldContinue = false;
                                       var dialogButtonList = new List<MessageDialogButton>
                                       {
                                           new MessageDialogButton
                                           {
                                               Title = this.displayStringService.GetString("APP_YES_FUNCTION"),
                                               PressedAction = () => { shouldContinue = true; }
                                           },
                                           new MessageDialogButton
                                           {
                                               Title = this.displayStringService.GetString("APP_NO_FUNCTION"),
                                               PressedAction = () => { }
                                           }
                                       };
                                       // Message lines joined with CRLF: conflict header, the
                                       // 2-in-1 item, the page-count item, a blank line, then the
                                       // separation note and the question.
                                       var message2Show = this.displayStringService.GetString("SCN_SETTING_CONFLICT_MESSAGE") + "\r\n" +
                                                            this.displayStringService.GetString(
                                                                "WFL_SCN_SETTING_CONFLICT_2IN1") +
                                                            "\r\n" +
                                                            this.displayStringService.GetString(
                                                                "WFL_SCN_SETTING_CONFLICT_SEPARATE_BY_PAGE_COUNT") +
                                                            "\r\n\r\n" +
                                                            this.displayStringService.GetString(
                                                                "SCN_SETTING_CONFLICT_SEPARATION_MESSAGE") + "\r\n" +
                                                                  this.displayStringService.GetString("SCN_SETTING_CONFLICT_QUESTION_MESSAGE");

                                       messageDialogService.Show(this,
                                           MessageDialogType.Information,
                                           displayStringService.GetString("SCN_SETTING_CONFLICT_TITLE"),
                                           message2Show,
                                           dialogButtonList,
                                           false,
                                           "",
                                           null,
                                           false,
                                           "",
                                           null,
                                           false,
                                           true);

                                       // No, or no answer recorded, ends the OK command here with
                                       // nothing saved and the settings dialog still open.
                                       if (!shouldContinue)
                                       {
                                           return;
                                       }
                                   }

                                   // When the panel's validity demands a forced update, the user
                                   // must accept it first; on Yes the panel's current setting is
                                   // updated before FinishSetting reads it.
                                   if (this.ScanParametersPanelViewModel.Validity.ShouldForceUpdate)
                                   {
                                       // Declared as Action, so this async lambda returns to the
                                       // button handler at its first await while FinishSetting
                                       // continues on its own.
                                       Action okAction = async () =>
                                       {
                                           this.ScanParametersPanelViewModel
                                               .UpdateCurrentUIScanDisplaySetting();
                                           await
                                               this.FinishSetting();
                                       };

                                       var dialogButtonList = new List<MessageDialogButton>
                                       {
                                           new MessageDialogButton
                                           {
                                               Title = this.displayStringService.GetString("APP_YES_FUNCTION"),
                                               PressedAction = () => { okAction(); }
                                           },
                                           new MessageDialogButton
                                           {
                                               Title = this.displayStringService.GetString("APP_NO_FUNCTION"),
                                               PressedAction = () => { }
                                           }
                                       };
                                       // Shown as a Question dialog whose body is the panel's
                                       // combined validity message; No just closes it and leaves
                                       // the settings dialog open.
                                       messageDialogService.Show( this,
                                           MessageDialogType.Question,
                                           displayStringService.GetString("SCN_SETTING_VALIDATION_TITLE"),
                                           this.ScanParametersPanelViewModel.Validity.TotalMessage,
                                           dialogButtonList,
                                           false,
                                           "",
                                           null,
                                           false,
                                           "",
                                           null,
                                           false,
                                           true);
                                   }
                                   else
                                   {
                                       // No forced update is needed, so settings are saved
                                       // straight away.
                                       await
                                           this.FinishSetting();
                                   }

                               }, () => this.ActionSettingContent.FileSaveSettingViewModel.FileNameError == 0 &&
                                        this.ActionSettingContent.CanOk));
            }
        }

        public ElravoMvxCommand CancelCommand
        {
            get
            {
                return cancelCommand ?? (cancelCommand =
                           new ElravoMvxCommand(async () =>
                           {
                               // Cancel only logs and dismisses; nothing is written to the device
                               // context.
                               await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodStart,
                                   "TraceCommand",
                                   LogOutput.TypeMethodTrace,
                                   null, null);
                               dialogService.Dismiss();
                           }));
            }
        }

        public ElravoMvxCommand SetToDefaultCommand
        {
            get
            {
                return setToDefaultCommand ?? (setToDefaultCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodStart,
                        "TraceCommand",
                        LogOutput.TypeMethodTrace,
                        null, null);

                    // Both halves are reset, the file action settings for push mode and the scan
                    // parameters, but nothing is saved until OK.
                    this.ActionSettingContent.SetToDefault(ScanMode.Push);

                    this.ScanParametersPanelViewModel.SetToDefault();
                }));
            }
        }

        public ElravoMvxCommand AllSaveShareSettingsCommand
        {
            get
            {
                return allSaveShareSettingsCommand ?? (allSaveShareSettingsCommand = new ElravoMvxCommand(() =>
                {
                    // The log write is not awaited here, so the workflow dialog opens without
                    // waiting for it.
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodStart,
                        "TraceCommand",
                        LogOutput.TypeMethodTrace,
                        null, null);

                    // Passes this instance as listener, so the edited container comes back through
                    // SettingFinished; the dialog is given a container built from the current one,
                    // in Edit mode for push scans.
                    this.workflowFileActionSettingDialogService.Show(this,
                        this.ActionSettingContent.CreateSettingContainer(this.ActionSettingContent.SettingContainer),
                        this.deviceContext.ScanCapability,
                        WorkflowMode.Edit, ScanMode.Push);
                }));
            }
        }

        public FileActionSettingViewModelBase ActionSettingContent
        {
            get
            {
                // Bindings learn of a new value only through the RaiseAllPropertiesChanged calls
                // in SettingFinished, because this setter raises no notification.
                return this.actionSettingContent;
            }
            set
            {
                this.actionSettingContent = value;
            }
        }

        public ScanParametersPanelViewModel ScanParametersPanelViewModel { get; set; }
        #endregion

        #region Private Properties
        private PushScanActionSettingContainer settingContainer
        {
            // Yields null when the file save view model's container is not a
            // PushScanActionSettingContainer.
            get { return this.actionSettingContent.FileSaveSettingViewModel.FileActionSettingContainer as PushScanActionSettingContainer; }
        }

        public bool ShouldShowAllScanSetting
        {
            get { return shouldShowAllScanSetting; }
            set
            {
                this.shouldShowAllScanSetting = value;
                // Notifies the view so it can show or hide the full scan setting panel.
                this.RaisePropertyChanged(() => ShouldShowAllScanSetting);
            }
        }
        #endregion

        public PushScanSettingDialogViewModel(IPushScanSettingDialogService dialogService, DeviceContext deviceContext, ScanKeyType scanKeyType)
        {
            // The services come first because CreateFileActionSettingViewModel and the later steps
            // may need them.
            this.messageDialogService = Mvx.Resolve<IMessageDialogService>();
            this.displayStringService = Mvx.Resolve<IDisplayStringService>();
            _scanKeyType = scanKeyType;
            // The deviceContext parameter is used here because the field is not assigned until a
            // few lines below.
            this.actionSettingContent = CreateFileActionSettingViewModel(deviceContext, scanKeyType);

            // Both events re-evaluate the OK command's can-execute check, which tests the file
            // name error count and CanOk.
            this.actionSettingContent.CanOkChanged += this.FileActionSettingViewModelBase_CanOkChanged;
            this.actionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged += this.FileSaveSettingViewModel_FileNameErrorChanged;

            this.dialogService = dialogService;
            this.deviceContext = deviceContext;

            // Has to run after the action view model exists, since settingContainer reads the key
            // through it.
            this.ScanParametersPanelViewModel = new ScanParametersPanelViewModel(this.deviceContext.DeviceInfoCapability, true, ScanParametersPanelViewModel.ScanSettingMode.Push);
            // Uses the result directly, so a stored entry for the key is expected;
            // GetScanParamsForScanKey returns null when none matches.
            var scanParamsWithPreset = GetScanParamsForScanKey(this.deviceContext, this.settingContainer.ScanKeyType);
            this.ScanParametersPanelViewModel.Initialize(scanParamsWithPreset.CurrentScanParam, scanParamsWithPreset.PhotoPresetScanParam, scanParamsWithPreset.DocumentPresetScanParam, scanParamsWithPreset.CurrentPresetSettingType);

            // The full scan setting panel is shown only for the FILE (save) and EMAIL keys.
            this.ShouldShowAllScanSetting = this.settingContainer.ScanKeyType == ScanKeyType.FILE ||
                                       this.settingContainer.ScanKeyType == ScanKeyType.EMAIL;
        }

        /// <summary>
        /// Removes the handlers from whichever action view model is current when the object is
        /// finalized.
        /// </summary>
        ~PushScanSettingDialogViewModel()
        {
            this.actionSettingContent.CanOkChanged -= this.FileActionSettingViewModelBase_CanOkChanged;
            this.actionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged -= this.FileSaveSettingViewModel_FileNameErrorChanged;

        }

        private void FileSaveSettingViewModel_FileNameErrorChanged()
        {
            // Re-runs the OK command's can-execute check so the button follows the file name error
            // count.
            this.OkCommand.RaiseCanExecuteChanged();
        }

        private void FileActionSettingViewModelBase_CanOkChanged()
        {
            this.OkCommand.RaiseCanExecuteChanged();
        }



        #region Private Methods
        /// <summary>
        /// Scan parameters are read from the panel before the action view model finishes, then both
        /// go into the device context along with the key. The dialog closes only after
        /// UpdateDeviceContextAsync has completed.
        /// </summary>
        private async Task FinishSetting()
        {
            var scanParamsWithPreset = this.ScanParametersPanelViewModel.GetScanParamsWithPreset();

            this.actionSettingContent.FinishSetting();
            
            this.deviceContext.UpdatePushScanSettingInfo(
                this.actionSettingContent.SettingContainer.FileActionSetting,
                scanParamsWithPreset, this.settingContainer.ScanKeyType);
            await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(this.deviceContext);
            this.dialogService.Dismiss();
        }

        /// <summary>
        /// Linear search of the stored key settings: the first entry with a matching key wins, and
        /// null comes back when no entry matches.
        /// </summary>
        private static ScanParamsWithPreset GetScanParamsForScanKey(DeviceContext devContext, ScanKeyType scanKeyType)
        {
            foreach (ScanKeySetting scanKeySetting in devContext.PushScanSettingInfo.ScanKeySettingsList)
            {
                if (scanKeySetting.ScanKeyType == scanKeyType)
                {
                    return new ScanParamsWithPreset()
                    {
                        CurrentScanParam = scanKeySetting.ScanParam,
                        PhotoPresetScanParam = scanKeySetting.PhotoScanParam,
                        DocumentPresetScanParam = scanKeySetting.DocumentScanParam,
                        CurrentPresetSettingType = scanKeySetting.CurrentPresetType
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// An explicit container (from SettingFinished) is used as is; otherwise one is built from
        /// the device context. PDF/A is dropped unless the scan capability lists it, then only
        /// types whose converted form is in the converter's output list stay. Example: a list
        /// holding Pdfa and two other types on a device without PDF/A leaves two types, and only
        /// those the converter can output are offered.
        /// </summary>
        private FileActionSettingViewModelBase CreateFileActionSettingViewModel(DeviceContext deviceContext,
            ScanKeyType scanKeyType, PushScanActionSettingContainer pushScanActionSettingContainer = null)
        {
            var settingContainer = pushScanActionSettingContainer ??
                                    CreatePushScanActionSettingContainer(deviceContext, scanKeyType);
            // Removing PDF/A below changes this list, which comes from the service for this key.
            var scanFileTypeList = Mvx.Resolve<IScanFileTypeService>().GetScanFileTypeList(scanKeyType);

            if (scanFileTypeList.Contains(FileType.Pdfa))
            {
                if (!deviceContext.ScanCapability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.Pdfa))
                {
                    scanFileTypeList.Remove(FileType.Pdfa);
                }
            }
            // Where is lazy, so this filter runs whenever the receiving view model enumerates it,
            // not here.
            var enableFileTypeList = scanFileTypeList.Where(e => settingContainer.ImageConverterCapability.supportedFileTypes.Output.Contains(FileTypeManager.ConvertFileType(e)));

            switch (scanKeyType)
            {
                case ScanKeyType.FILE:
                    return new SaveActionSettingViewModel(settingContainer, enableFileTypeList, null, ScanMode.Push);
                case ScanKeyType.EMAIL:
                    return new EmailActionSettingViewModel(settingContainer, enableFileTypeList, null, ScanMode.Push);
                case ScanKeyType.IMAGE:
                    return new OpenByAppActionSettingViewModel(settingContainer, enableFileTypeList, ScanMode.Push);
                // Every key other than FILE, EMAIL and IMAGE gets the OCR view
                // model.
                default:
                    return new OCRActionSettingViewModel(settingContainer, enableFileTypeList, ScanMode.Push);
            }
        }

        private static PushScanActionSettingContainer CreatePushScanActionSettingContainer(DeviceContext deviceContext,
            ScanKeyType scanKeyType)
        {
            // Takes the first setting whose key matches; null when the key has no stored setting.
            var scanKeySetting = deviceContext.PushScanSettingInfo.ScanKeySettingsList.Where((e) => e.ScanKeyType == scanKeyType).FirstOrDefault();
            FileActionSetting fileActionSetting = scanKeySetting?.FileActionSetting;
            PushScanActionSettingContainer settingContainer;
            // A missing setting or a setting with no file action both fall back to a default
            // container for the key's mapped action type.
            if (fileActionSetting == null)
            {
                settingContainer = PushScanActionSettingContainer.CreateDefaultPushScanActionSetting(scanKeyToFileActionDictionary[scanKeyType], scanKeyType);
            }
            else
            {
                settingContainer = new PushScanActionSettingContainer(fileActionSetting, scanKeyType);
                // Only the email option is replaced by the default's; the rest of the stored file
                // action setting is kept.
                if (settingContainer.EmailOption.MailerName == "")//recover from mix setting
                {
                    settingContainer.EmailOption = PushScanActionSettingContainer.CreateDefaultPushScanActionSetting(scanKeyToFileActionDictionary[scanKeyType], scanKeyType).EmailOption;
                }
            }

            return settingContainer;
        }
        #endregion


        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // The message dialog is dismissed before the button's action runs, so an action that
            // goes on to FinishSetting runs with the message closed.
            dialogService.Dismiss();
            button.PressedAction.Invoke();
        }

        public void SettingFinished(IWorkflowFileActionSettingDialogService service, FileActionSettingContainer settingContainer)
        {
            var scanFileTypeList = scanFileTypeService.GetScanFileTypeList(this.settingContainer.ScanKeyType);

            if (scanFileTypeList.Contains(FileType.Pdfa))
            {
                if (!this.DeviceContext.ScanCapability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.Pdfa))
                {
                    scanFileTypeList.Remove(FileType.Pdfa);
                }
            }

            // The old view model is unhooked before it is replaced, so its events no longer touch
            // the OK command.
            actionSettingContent.CanOkChanged -= this.FileActionSettingViewModelBase_CanOkChanged;
            actionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged -= this.FileSaveSettingViewModel_FileNameErrorChanged;
            // If the returned container is not a PushScanActionSettingContainer, the as cast
            // yields null and a container is built from the device context instead.
            actionSettingContent = CreateFileActionSettingViewModel(deviceContext, _scanKeyType, settingContainer as PushScanActionSettingContainer);
            actionSettingContent.CanOkChanged += this.FileActionSettingViewModelBase_CanOkChanged;
            actionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged += this.FileSaveSettingViewModel_FileNameErrorChanged;
            // Both notifications are raised so bindings to the new ActionSettingContent and to
            // this view model's properties read fresh values.
            ActionSettingContent.RaiseAllPropertiesChanged();
            this.RaiseAllPropertiesChanged();
        }
    }

}
