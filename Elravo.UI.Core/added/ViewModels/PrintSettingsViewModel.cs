// Written from its callers (PrintPreviewViewModel creates it beside the preview, on the same provider and image container;
// the print settings views of 033 and 006 bind it), in the style of PrintPageSelectedViewModel and CopyCapabilitiesViewModel.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.BaseFunc;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>The print settings panel of the print preview screen: copies, the settings the device offers, and the print.</summary>
    public class PrintSettingsViewModel : MvxViewModel, IPrintDetailSettingDialogListener, IProgressDialogListener
    {
        private IDisplayStringService displayStringService;
        private IDisplayNameService displayNameService;
        private IDisplayIconService displayIconService;
        private ILocalizeService localizeService;
        private IErrorMessageService errorMessageService;
        private IDefaultSettingService defaultSettingService;
        private IPrintSettingFilteringService printSettingFilteringService;
        private ISettingTypeFilteringService settingTypeFilteringService;
        private IPrintDetailSettingDialogService printDetailSettingDialogService;
        private IProgressDialogService progressDialogService;
        private IDataStoreService dataStoreService;
        private ErrorDialogManager errorDialogManager;
        /// <summary>
        /// Navigation state shared across screens. It supplies the print mode and the selected
        /// photos or document, and is read again when printing.
        /// </summary>
        private NavigationDataStore store = NavigationDataStore.GetInstance();
        /// <summary>
        /// The device's capability as read, unfiltered. The preview update and the print parameters
        /// take this one, while the panel and the detail dialog take the filtered
        /// UICurrentPrintCapability.
        /// </summary>
        private PrintCapability capability;
        /// <summary>
        /// The selected document's file type. It stays null for photo printing or when no document
        /// file is selected, and this null is what the preview and the print parameters receive.
        /// </summary>
        private FileType? originalFileType;
        /// <summary>
        /// Set once the view has loaded; every filtering call and the default settings depend on
        /// it.
        /// </summary>
        private PrintSource currentPrintSource;
        /// <summary>
        /// The validated default setting. It is kept so the detail dialog can be given it beside
        /// the current one.
        /// </summary>
        private UIPrintSetting defaultUISetting;

        public PrintProvider Provider { get; private set; }

        public DeviceInfoCapability DeviceInfo { get; private set; }

        public PrintPreviewImageContainer PrintPreviewImageContainer { get; private set; }

        /// <summary>The print button; its command is PrintCommand.</summary>
        public FunctionExecutionPanelViewModel FunctionExecutionPanelViewModel { get; private set; }

        /// <summary>The settings shown beside the preview, as the setting type filter picks them for the print source.</summary>
        public ObservableCollection<SettingDisplayObject> SettingDisplayObjectCollection { get; private set; }

        /// <summary>
        /// The capability after the filtering service has narrowed each list for this device and
        /// print source.
        /// </summary>
        public UIPrintCapability UICurrentPrintCapability { get; private set; }

        /// <summary>
        /// The private setter raises no change notification, so every path that assigns it raises
        /// the notifications itself (see ApplySetting).
        /// </summary>
        public UIPrintSetting UICurrentPrintSetting { get; private set; }

        /// <summary>Copies of each page.</summary>
        public int Copy
        {
            get
            {
                return this.UICurrentPrintSetting.Copy;
            }
            set
            {
                // The setting is read, changed and assigned back, so the new copy count goes
                // through the property setter. If UIPrintSetting is a value type, writing the copy
                // on the getter's result alone would be lost.
                var setting = this.UICurrentPrintSetting;
                setting.Copy = value;
                this.UICurrentPrintSetting = setting;
                RaisePropertyChanged(() => Copy);
                // Page depends on Copy, so the view is told about both; for example, 2 copies of a
                // 3-page preview makes Page go from 3 to 6.
                RaisePropertyChanged(() => Page);
            }
        }

        /// <summary>Sheets printed in all: the preview's pages times the copies.</summary>
        public int Page
        {
            get
            {
                // For example, 4 preview images at 3 copies gives 12 sheets. It reads the
                // container directly, so it is current whenever the view asks after a change
                // notification.
                return this.PrintPreviewImageContainer.ImageCount * this.Copy;
            }
        }

        private bool showPrintDetailSettingDialogButton;

        /// <summary>The detail settings open only once the device's settings are known and some are worth showing.</summary>
        public bool ShowPrintDetailSettingDialogButton
        {
            get
            {
                return this.showPrintDetailSettingDialogButton;
            }
            private set
            {
                this.showPrintDetailSettingDialogButton = value;
                RaisePropertyChanged(() => ShowPrintDetailSettingDialogButton);
            }
        }

        private bool showIndicatorForGetCapability;

        /// <summary>True while the device's print capability is being read.</summary>
        public bool ShowIndicatorForGetCapability
        {
            get
            {
                return this.showIndicatorForGetCapability;
            }
            private set
            {
                this.showIndicatorForGetCapability = value;
                RaisePropertyChanged(() => ShowIndicatorForGetCapability);
            }
        }

        /// <summary>
        /// All three arguments are kept as given; the capability read and the setting build wait
        /// for ViewLoadedCommand.
        /// </summary>
        public PrintSettingsViewModel(PrintProvider provider, DeviceInfoCapability deviceInfo, PrintPreviewImageContainer printPreviewImageContainer)
        {
            this.Provider = provider;
            this.DeviceInfo = deviceInfo;
            this.PrintPreviewImageContainer = printPreviewImageContainer;

            this.displayStringService = Mvx.Resolve<IDisplayStringService>();
            this.displayNameService = Mvx.Resolve<IDisplayNameService>();
            this.displayIconService = Mvx.Resolve<IDisplayIconService>();
            this.localizeService = Mvx.Resolve<ILocalizeService>();
            this.errorMessageService = Mvx.Resolve<IErrorMessageService>();
            this.defaultSettingService = Mvx.Resolve<IDefaultSettingService>();
            this.printSettingFilteringService = Mvx.Resolve<IPrintSettingFilteringService>();
            this.settingTypeFilteringService = Mvx.Resolve<ISettingTypeFilteringService>();
            this.printDetailSettingDialogService = Mvx.Resolve<IPrintDetailSettingDialogService>();
            this.progressDialogService = Mvx.Resolve<IProgressDialogService>();
            this.dataStoreService = Mvx.Resolve<IDataStoreService>();
            this.errorDialogManager = new ErrorDialogManager();

            this.SettingDisplayObjectCollection = new ObservableCollection<SettingDisplayObject>();
            // The panel receives PrintCommand, whose getter creates the command on first use, so
            // the print button and PrintCommand share one instance.
            this.FunctionExecutionPanelViewModel = new FunctionExecutionPanelViewModel(this.PrintCommand, this.displayStringService.GetString("PRT_PRINT_FUNCTION"), true);
            // The total follows the preview's page count.
            this.PrintPreviewImageContainer.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(PrintPreviewImageContainer.ImageCount))
                {
                    RaisePropertyChanged(() => Page);
                }
            };
        }

        #region View LOAD
        private ElravoMvxCommand viewLoadedCommand;

        public ElravoMvxCommand ViewLoadedCommand
        {
            get
            {
                // Created on first access and reused afterwards, like the other commands here.
                return this.viewLoadedCommand ?? (this.viewLoadedCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                    await this.OnViewLoaded();
                }));
            }
        }

        /// <summary>
        /// Reads the device's print capability (or takes the one its context holds); builds the settings from it and the
        /// defaults for the print source, and the preview with them.
        /// </summary>
        private async Task OnViewLoaded()
        {
            // Any print mode other than Photo is treated as a document print.
            this.currentPrintSource = this.store.PrintMode == PrintMode.Photo ? PrintSource.Photo : PrintSource.Document;
            // Only a document print with a selected file yields a file type, taken from the file's
            // path; every other case gives null.
            this.originalFileType = this.store.PrintMode == PrintMode.Document && this.store.SelectedDocumentFile != null
                ? FileTypeManager.GetFileTypeByFilePath(this.store.SelectedDocumentFile.Entry.Path)
                : (FileType?)null;

            // The device is asked again (the provider prints with what it reads); when it gives none, the capability its
            // context holds from the device selection serves.
            this.ShowIndicatorForGetCapability = true;
            // If the provider returns null, the current device's held capability is used; with no
            // current device the conditional access makes that null too.
            this.capability = await this.Provider.GetPrintCapability() ?? ApplicationService.Instance.DeviceManager.CurrentDevice?.PrintCapability;
            // The indicator is cleared before the null check so it is hidden on the error path as
            // well.
            this.ShowIndicatorForGetCapability = false;

            if (this.capability == null)
            {
                // The error shown is built from the provider's last error code and the device. The
                // method returns here, leaving the setting, the panel and the preview unset.
                this.errorDialogManager.ShowError(this.errorMessageService.GetPrintCapabilityErrorInfo(this.Provider.GetLastErrorInfo().ElravoCoreErrorCode, this.DeviceInfo));
                return;
            }

            // The filtered capability must exist first, because the validator below fits the
            // defaults to it.
            this.UICurrentPrintCapability = this.GetUIPrintCapability(this.capability);
            var defaultSetting = this.defaultSettingService.GetDefaultPrintSettings(this.DeviceInfo, this.localizeService, this.currentPrintSource);
            // The device and source defaults are passed through the validator against the filtered
            // capability, and that result becomes both the kept default and the current setting.
            this.defaultUISetting = new PrintSettingValidator(this.localizeService).Validate(defaultSetting, this.UICurrentPrintCapability);
            this.UICurrentPrintSetting = this.defaultUISetting;
            // A stored setting may carry no copy count.
            if (this.Copy < 1)
            {
                // Assigning through Copy raises Copy and Page.
                this.Copy = 1;
            }

            this.UpdateSettingDisplayObjectCollection();
            // The detail button appears only when the filtered capability has at least one setting
            // to display.
            this.ShowPrintDetailSettingDialogButton = this.UICurrentPrintCapability.GetDisplaySettingCount() > 0;
            // Raised again because Copy's setter is not called when the default already has a
            // count of 1 or more, yet the value changed with the new setting.
            RaisePropertyChanged(() => Copy);
            // The preview is drawn last, with the raw capability, the validated setting and the
            // file type.
            await this.PrintPreviewImageContainer.Update(this.capability, this.UICurrentPrintSetting, this.originalFileType);
        }
        #endregion

        /// <summary>
        /// Each of the eleven lists is filtered with the same device, localization and print
        /// source. Resolution, tray, bin and scaling are not shown in the panel but reach the
        /// detail dialog through this capability.
        /// </summary>
        private UIPrintCapability GetUIPrintCapability(PrintCapability coreCapability)
        {
            var f = this.printSettingFilteringService;
            return new UIPrintCapability.Builder()
            {
                MediaTypeList = f.GetMediaTypeList(coreCapability, this.DeviceInfo, this.localizeService, this.currentPrintSource),
                MediaSizeList = f.GetMediaSizeList(coreCapability, this.DeviceInfo, this.localizeService, this.currentPrintSource),
                BorderlessList = f.GetBorderlessList(coreCapability, this.DeviceInfo, this.localizeService, this.currentPrintSource),
                LayoutTypeList = f.GetLayoutTypeList(coreCapability, this.DeviceInfo, this.localizeService, this.currentPrintSource),
                DuplexList = f.GetDuplexList(coreCapability, this.DeviceInfo, this.localizeService, this.currentPrintSource),
                PrintColorTypeList = f.GetPrintColorTypeList(coreCapability, this.DeviceInfo, this.localizeService, this.currentPrintSource),
                PrintQualityTypeList = f.GetPrintQualityTypeList(coreCapability, this.DeviceInfo, this.localizeService, this.currentPrintSource),
                ResolutionList = f.GetResolutionList(coreCapability, this.DeviceInfo, this.localizeService, this.currentPrintSource),
                PrintInputTrayList = f.GetPrintInputTrayList(coreCapability, this.DeviceInfo, this.localizeService, this.currentPrintSource),
                PrintOutputBinList = f.GetPrintOutputBinList(coreCapability, this.DeviceInfo, this.localizeService, this.currentPrintSource),
                ScalingList = f.GetScalingList(coreCapability, this.DeviceInfo, this.localizeService, this.currentPrintSource)
            }.Build();
        }

        #region Settings
        /// <summary>Rebuilds the shown settings from the capability and the current setting.</summary>
        private void UpdateSettingDisplayObjectCollection()
        {
            var caps = this.UICurrentPrintCapability;
            var setting = this.UICurrentPrintSetting;
            // The observable collection is emptied and refilled, so a bound view sees a reset
            // followed by one add per shown setting.
            this.SettingDisplayObjectCollection.Clear();
            // The filter decides which setting types appear and in what order.
            foreach (var settingType in this.settingTypeFilteringService.Filtering(caps, this.currentPrintSource))
            {
                IEnumerable<SettingParameterDisplayObject> list = null;
                object selected = null;
                switch (settingType)
                {
                    case SettingType.MediaType:
                        // Each parameter keeps its raw value and its setting type, which
                        // UpdatedSetting later casts back when the parameter is chosen.
                        list = caps.MediaTypeList.Select(e => new SettingParameterDisplayObject(this.displayNameService.Get(e), this.displayIconService.Get(e), e, settingType));
                        selected = setting.MediaType;
                        break;
                    case SettingType.MediaSize:
                        // Media size names are the only ones that also take the localize service.
                        list = caps.MediaSizeList.Select(e => new SettingParameterDisplayObject(this.displayNameService.Get(e, this.localizeService), this.displayIconService.Get(e), e, settingType));
                        selected = setting.MediaSize;
                        break;
                    case SettingType.Borderless:
                        list = caps.BorderlessList.Select(e => new SettingParameterDisplayObject(this.displayNameService.GetBorderless(e), this.displayIconService.GetBorderless(e), e, settingType));
                        selected = setting.Borderless;
                        break;
                    case SettingType.LayoutType:
                        list = caps.LayoutTypeList.Select(e => new SettingParameterDisplayObject(this.displayNameService.Get(e), this.displayIconService.Get(e), e, settingType));
                        selected = setting.LayoutType;
                        break;
                    case SettingType.Duplex:
                        list = caps.DuplexList.Select(e => new SettingParameterDisplayObject(this.displayNameService.Get(e), this.displayIconService.Get(e), e, settingType));
                        selected = setting.Duplex;
                        break;
                    case SettingType.PrintColorType:
                        list = caps.PrintColorTypeList.Select(e => new SettingParameterDisplayObject(this.displayNameService.Get(e), this.displayIconService.Get(e), e, settingType));
                        selected = setting.PrintColorType;
                        break;
                    case SettingType.PrintQuality:
                        list = caps.PrintQualityTypeList.Select(e => new SettingParameterDisplayObject(this.displayNameService.Get(e), this.displayIconService.Get(e), e, settingType));
                        selected = setting.PrintQualityType;
                        break;
                }

                // Setting types outside the seven cases leave the list null and are skipped, so
                // the filter may return types this panel does not show.
                if (list != null)
                {
                    // ToList runs the deferred Select once, so each group owns a fixed list of
                    // display objects that the selected command can find by Contains.
                    this.SettingDisplayObjectCollection.Add(new SettingDisplayObject(this.displayNameService.Get(settingType), list.ToList(), selected));
                }
            }
        }

        private ElravoMvxCommand<SettingParameterDisplayObject> settingParameterSelectedCommand;

        public ElravoMvxCommand<SettingParameterDisplayObject> SettingParameterSelectedCommand
        {
            get
            {
                return this.settingParameterSelectedCommand ?? (this.settingParameterSelectedCommand = new ElravoMvxCommand<SettingParameterDisplayObject>(async (o) =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, nameof(LogOutput.Event.TraceCommand), (uint)LogOutput.Event.TraceCommand);
                    // The chosen parameter is matched to the group whose list contains it, so the
                    // group's selection updates without the view naming the group.
                    var settingDisplayObject = this.SettingDisplayObjectCollection.FirstOrDefault(s => s.SettingParameterDisplayObjectCollection.Contains(o));
                    settingDisplayObject.SelectedParameterObject = o;
                    // The selection is marked in the panel first, then the setting is changed and
                    // the preview renewed.
                    await this.ApplySetting(this.UpdatedSetting(o));
                }));
            }
        }

        /// <summary>The current setting with the chosen value.</summary>
        private UIPrintSetting UpdatedSetting(SettingParameterDisplayObject o)
        {
            // As with Copy, the setting is read, changed and returned for assignment rather than
            // changed in place through the property.
            var setting = this.UICurrentPrintSetting;
            switch (o.SettingType)
            {
                case SettingType.MediaType:
                    // The cast matches because the parameter was built from this same capability
                    // list for this setting type. A setting type with no case returns the setting
                    // unchanged.
                    setting.MediaType = (PrintMediaType)o.Parameter;
                    break;
                case SettingType.MediaSize:
                    setting.MediaSize = (MediaSize)o.Parameter;
                    break;
                case SettingType.Borderless:
                    setting.Borderless = (bool)o.Parameter;
                    break;
                case SettingType.LayoutType:
                    setting.LayoutType = (LayoutType)o.Parameter;
                    break;
                case SettingType.Duplex:
                    setting.Duplex = (Duplex)o.Parameter;
                    break;
                case SettingType.PrintColorType:
                    setting.PrintColorType = (PrintColor)o.Parameter;
                    break;
                case SettingType.PrintQuality:
                    setting.PrintQualityType = (PrintQualityType)o.Parameter;
                    break;
            }
            return setting;
        }

        /// <summary>Takes a new setting and renews the preview with it.</summary>
        private async Task ApplySetting(UIPrintSetting setting)
        {
            // The private setter raises nothing, so the three notifications below keep Copy, Page
            // and any binding on the setting current.
            this.UICurrentPrintSetting = setting;
            RaisePropertyChanged(() => UICurrentPrintSetting);
            RaisePropertyChanged(() => Copy);
            RaisePropertyChanged(() => Page);
            // The preview is renewed with the raw capability and the new setting; this awaits the
            // container's redraw.
            await this.PrintPreviewImageContainer.Update(this.capability, this.UICurrentPrintSetting, this.originalFileType);
        }

        private ElravoMvxCommand openDetailSettingCommand;

        public ElravoMvxCommand OpenDetailSettingCommand
        {
            get
            {
                return this.openDetailSettingCommand ?? (this.openDetailSettingCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                    // This view model is passed as the listener, so the dialog reports back
                    // through SettingFinished or SettingCanceled. The default is passed beside the
                    // current setting.
                    this.printDetailSettingDialogService.Show(this, this.UICurrentPrintCapability, this.UICurrentPrintSetting, this.defaultUISetting);
                }));
            }
        }

        public void SettingFinished(IPrintDetailSettingDialogService service, UIPrintSetting newSettings)
        {
            // The dialog is dismissed here by the listener, not by the dialog itself.
            service.Dismiss();
            // Assigned before rebuilding so the panel's groups show the values chosen in the
            // dialog.
            this.UICurrentPrintSetting = newSettings;
            this.UpdateSettingDisplayObjectCollection();
            // The interface method returns void, so the preview update is started on the thread
            // pool and not awaited; it may finish after this method returns.
            Task.Run(() => this.ApplySetting(newSettings));
        }

        public void SettingCanceled(IPrintDetailSettingDialogService service)
        {
            // Canceling only closes the dialog; the current setting, the panel and the preview
            // stay as they were.
            service.Dismiss();
        }
        #endregion

        #region Print
        private ElravoMvxCommand printCommand;

        /// <summary>The function execution panel's command: prints the previewed files with the current setting.</summary>
        public ElravoMvxCommand PrintCommand
        {
            get
            {
                return this.printCommand ?? (this.printCommand = new ElravoMvxCommand(async () =>
                {
                    // The print result returned by Print is not used by the command.
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                    await this.Print();
                }));
            }
        }

        /// <summary>
        /// Checks the setting against the device's rules, then prints with a progress dialog; a failed print shows the
        /// error for its code.
        /// </summary>
        private async Task<PrintResult> Print()
        {
            // The current setting is checked against the device's rules; an invalid one shows its
            // error and returns null without showing the progress dialog or printing.
            var validity = new PrintSettingValidator(this.localizeService).CheckValidity(this.DeviceInfo, this.UICurrentPrintSetting, this.displayNameService, this.errorMessageService);
            if (!validity.IsValid)
            {
                this.errorDialogManager.ShowError(validity.Error);
                return null;
            }

            // The file list follows the print source chosen at load: the photo list for photos,
            // otherwise the document's page images.
            var files = this.currentPrintSource == PrintSource.Photo ? this.store.SelectedPhotoItemList : this.store.SelectedDocumentImageList;
            // A selected document file gives the job its name; otherwise the first file's name
            // without its directory is used.
            var jobName = this.store.SelectedDocumentFile != null ? this.store.SelectedDocumentFile.Name : Path.GetFileName(files.First());
            // The print parameters combine the raw capability, the file type, the files, the data
            // store's print directory and the job name.
            var param = this.UICurrentPrintSetting.GetPrintParam(this.capability, this.originalFileType, files, this.dataStoreService.GetPrintDirectory().Path, jobName);

            // This view model is the progress listener, so the cancel button leads to
            // CancelSelected.
            this.progressDialogService.Show(this, this.displayStringService.GetString("PRT_PRINTING_WINDOWTITLE"),
                this.displayStringService.GetString("APP_CANCEL_FUNCTION"), this.displayStringService.GetString("PRT_PREPARE_PRINT_MESSAGE"));
            // Status callbacks are ignored. Each progress callback is marshalled to the main
            // thread and sets the printing message and the progress value.
            var result = await this.Provider.Print(param, status => { }, progress =>
            {
                InvokeOnMainThread(() =>
                {
                    this.progressDialogService.UpdateMessage(this.displayStringService.GetString("PRT_PRINTING_MESSAGE"));
                    this.progressDialogService.UpdateProgress(progress.Progress);
                });
            });

            // The dialog is closed on the main thread once the print ends, whatever its outcome.
            InvokeOnMainThread(() =>
            {
                this.progressDialogService.Dismiss();
                var errorCode = result.ElravoErrorInfo.ElravoCoreErrorCode;
                // An error ending from the application's own cancel is not shown, so a cancel from
                // the progress dialog closes quietly.
                if (result.BaseFuncState == BaseFuncState.Error && errorCode != ElravoCoreErrorCode.FUNCTION_CANCELED_BY_APPLICATION)
                {
                    this.errorDialogManager.ShowError(this.errorMessageService.GetPrintErrorInfo(errorCode, this.DeviceInfo));
                }
            });
            return result;
        }

        public void CancelSelected()
        {
            // The message turns to canceling and the cancel button is hidden so the cancel cannot
            // be pressed twice. The print awaited in Print then ends and dismisses the dialog
            // there.
            this.progressDialogService.UpdateMessage(this.displayStringService.GetString("APP_CANCELING_MESSAGE"));
            this.progressDialogService.SetCancelButtonVisibility(false);
            this.Provider.Cancel();
        }

        /// <summary>
        /// These remaining progress listener methods have empty bodies here; this panel acts only
        /// on cancel.
        /// </summary>
        public void FinishSelected()
        {
        }

        public void NextScanTwoinoneSelected()
        {
        }

        public void FinishTwoinoneSelected()
        {
        }
        #endregion
    }
}
