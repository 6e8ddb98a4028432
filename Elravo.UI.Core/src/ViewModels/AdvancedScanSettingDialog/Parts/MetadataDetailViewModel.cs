/*
 * Backs the metadata part of the advanced scan settings dialog, holding a use-metadata flag, an
 * auto-discovery flag and two editable lists of barcode and zonal OCR areas, all loaded from the
 * shared current UIScanDisplaySetting. The open command shows the area-specifying dialog, passing
 * this object as its listener and a dialog view model built from the view model's current values.
 * The dialog reports back through ActionFinished, which adopts the returned setting and reloads
 * every field, or through ActionCanceled, which only closes it. GetUIScanDisplaySetting writes the
 * flags and both lists back into a rebuilt MetadataSetting.
 */
using System.Collections.ObjectModel;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.ValueObjects;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.Common.DI;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using System;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// Setting view model of Metadata.
    /// </summary>
    public class MetadataDetailViewModel : PartsViewModelBase, IMetadataAreaSpecifyingDialogListener
    {
        #region Member

        /// <summary>
        /// Display Area Specifying IDialogService.
        /// </summary>
        private IMetadataAreaSpecifyingDialogService _MetadataAreaSpecifyingDialogService;

        /// <summary>
        /// IErrorMessageService.
        /// </summary>
        private IErrorMessageService errorMessageService;

        /// <summary>
        /// IDeviceInfoCapability.
        /// </summary>
        private DeviceInfoCapability deviceInfo;

        /// <summary>
        /// ErrorDialogManager.
        /// </summary>
        private ErrorDialogManager errorDialogManager;
        #endregion

        #region Setting Option
        /// <summary>
        /// Should Use Metadata.
        /// </summary>
        private bool _shouldUseMetadata;

        /// <summary>
        /// Should Use autodiscover Metadata.
        /// </summary>
        private bool _IsAutoDiscovery;
        #endregion

        #region Command
        /// <summary>
        /// open command.
        /// </summary>
        private ElravoMvxCommand openCommand;

        /// <summary>
        /// Area Information.
        /// </summary>
        private ObservableCollection<MetadataAreaSetting> _BarcodeAreaInfoList;

        /// <summary>
        /// Area Information.
        /// </summary>
        private ObservableCollection<MetadataAreaSetting> _ZonalOcrAreaInfoList;

        /// <summary>
        /// delete command.
        /// </summary>
        private ElravoMvxCommand<MetadataAreaSetting> deleteCommand;

        /// <summary>
        /// open help link command.
        /// </summary>
        private ElravoMvxCommand openHelpLinkCommand;

        #endregion

        #region Property
        /// <summary>
        /// Whether to ShouldUseMetadata or not.
        /// </summary>
        public override bool ShouldSet
        {
            // The getter ignores the stored flag and returns true in every state, so anything
            // bound to ShouldSet always sees it switched on.
            get
            {
                return true;
            }

            set
            {
                // MetadataSetting is rebuilt through its builder rather than changed in place, and
                // the result replaces the one on the shared current setting. The
                // _shouldUseMetadata field is not touched, and GetUIScanDisplaySetting later
                // overwrites this flag with ShouldUseMetadata.
                if (this._currentUIScanDisplaySetting.MetadataSetting.ShouldUseMetadata != value)
                {
                    var temp = MetadataSetting.CreateBuilder(this._currentUIScanDisplaySetting.MetadataSetting);
                    temp.SetShouldUseMetadata(value);
                    this._currentUIScanDisplaySetting.MetadataSetting = temp.Build();
                    this.Notify();
                    this.RaisePropertyChanged(() => this.ShouldSet);
                    // OptionCommand comes from the base class and is asked to re-query its
                    // can-execute state after the flag changes.
                    this.OptionCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Whether to ShouldUseMetadata or not.
        /// </summary>
        public bool ShouldUseMetadata
        {
            get
            {
                return this._shouldUseMetadata;
            }

            set
            {
                // The equality guard means assigning the same value raises neither Notify nor a
                // property change.
                if (this._shouldUseMetadata != value)
                {
                    this._shouldUseMetadata = value;
                    this.Notify();
                    this.RaisePropertyChanged(() => this.ShouldUseMetadata);
                }
            }
        }

        /// <summary>
        /// Whether to auto discover Metadata or not.
        /// </summary>
        public bool IsAutoDiscovery
        {
            get
            {
                return this._IsAutoDiscovery;
            }

            set
            {
                if (this._IsAutoDiscovery != value)
                {
                    this._IsAutoDiscovery = value;
                    this.Notify();
                    this.RaisePropertyChanged(() => this.IsAutoDiscovery);
                    // Toggling auto-discovery also makes OpenCommand re-query its can-execute
                    // state.
                    this.OpenCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Whether to Scan1To2 or not.
        /// </summary>
        public bool CanOneToTwo
        {
            get
            {
                return this._uiScanDisplayCapability.CanCompletion1To2;
            }
        }

        /// <summary>
        /// Whether Plastic Card Mode is available or not.
        /// </summary>
        public bool CanPlasticCardMode
        {
            get
            {
                return this._uiScanDisplayCapability.CanADFPlasticCard ||
                    this._uiScanDisplayCapability.CanCardSlotPlasticCard ||
                    this._uiScanDisplayCapability.CanADF600DPIPlasticCard;
            }
        }

        /// <summary> 
        /// open command.
        /// </summary> 
        public ElravoMvxCommand OpenCommand
        {
            get
            {
                // The command is created on first access and cached in openCommand, so every later
                // access returns the same instance.
                return this.openCommand ?? (this.openCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand,
                        "TraceCommand", LogOutput.TypeDebug, null);

                    // Notify runs before the dialog opens, and the dialog view model is built
                    // after it from the current values.
                    this.Notify();

                    // Passing this as the listener is what routes the dialog's result to
                    // ActionFinished or ActionCanceled.
                    this._MetadataAreaSpecifyingDialogService.Show(this, this.GetAreaSpecifyingDialogViewModel());
                }));
            }
        }

        /// <summary>
        /// Useful Barcode Types Tool Tip Title of Metadata.
        /// </summary>
        public string UsefulBarcodeTypesToolTipTitle
        {
            get
            {
                var localize = Mvx.Resolve<IDisplayStringService>();

                return localize.GetString("WFL_METADATA_EXTRACTION_SUPPORT_TYPE_MESSAGE");
            }
        }

        /// <summary>
        /// Useful Barcode Types Tool Tip of Metadata.
        /// </summary>
        public string UsefulBarcodeTypesToolTipMain
        {
            get
            {
                var localize = Mvx.Resolve<IDisplayStringService>();

                // The barcode list is a fixed literal rather than a localized string, with one
                // entry per line separated by CRLF.
                return " ・Code 39\r\n ・Codabar\r\n ・EAN13/JAN13\r\n ・PDF417\r\n ・UPC-A\r\n ・ITF\r\n " +
                    "・QR Code\r\n ・GS-128\r\n ・EAN8/JAN8\r\n ・Data Matrix\r\n ・CODE128\r\n ・UPC-E\r\n ・CODE93";
            }
        }

        /// <summary>
        /// AreaInfoList.
        /// </summary>
        public ObservableCollection<MetadataAreaSetting> BarcodeAreaInfoList
        {
            get { return this._BarcodeAreaInfoList; }

            // There is no equality check, so every assignment, including the one from
            // SetViewModelValue, raises a property change and then Notify.
            set
            {
                this._BarcodeAreaInfoList = value;
                this.RaisePropertyChanged(() => this.BarcodeAreaInfoList);
                this.Notify();
            }
        }

        /// <summary>
        /// AreaInfoList.
        /// </summary>
        public ObservableCollection<MetadataAreaSetting> ZonalOcrAreaInfoList
        {
            get { return this._ZonalOcrAreaInfoList; }

            set
            {
                this._ZonalOcrAreaInfoList = value;
                this.RaisePropertyChanged(() => this.ZonalOcrAreaInfoList);
                this.Notify();
            }
        }

        /// <summary>
        /// Command to delete for area of AreaInfoList.
        /// </summary>
        public ElravoMvxCommand<MetadataAreaSetting> DeleteCommand
        {
            get
            {
                // The command is created once and cached, like OpenCommand.
                return this.deleteCommand ?? (this.deleteCommand =
                    new ElravoMvxCommand<MetadataAreaSetting>(async (areaSetting) =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand,
                            "TraceCommand", LogOutput.TypeDebug, null);

                        // Each area is removed from the list that matches its AreaType. An area of
                        // any other type stays where it is, and removing an item that is not in
                        // the collection changes nothing, but Notify still runs afterwards.
                        switch (areaSetting.AreaType)
                        {
                            case MetadataAreaType.BARCODE:
                                this.BarcodeAreaInfoList.Remove(areaSetting);
                                break;
                            case MetadataAreaType.OCR:
                                this.ZonalOcrAreaInfoList.Remove(areaSetting);
                                break;
                        }

                        this.Notify();
                    }));
            }
        }
        #endregion

        /// <summary>
        /// open help link command.
        /// </summary>
        public ElravoMvxCommand OpenHelpLinkCommand
        {
            get
            {
                return this.openHelpLinkCommand ?? (this.openHelpLinkCommand = new ElravoMvxCommand(() =>
                    {
                        // The service is resolved on every execution and opens the help file at a
                        // fixed section anchor.
                        RDI.Resolve<IHelpFileService>().OpenHelpFile("section-heading-1");
                    }));
            }
        }

        #region Constractor
        /// <summary>
        /// Initialize a new instance of the Metadata Detail ViewModel class.
        /// </summary>
        /// <param name="uiScanDisplayCapability">UIScanDisplayCapability of Scanner.</param>
        /// <param name="currentUIScanDisplaySetting">Current UIScanDisplaySetting.</param>
        /// <param name="defaultUIScanDisplaySetting">Default UIScanDisplaySetting.</param>
        public MetadataDetailViewModel(UIScanDisplayCapability uiScanDisplayCapability,
            UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
            // The services are resolved from the container before SetViewModelValue loads the
            // initial values from the current setting.
            this._MetadataAreaSpecifyingDialogService = Mvx.Resolve<IMetadataAreaSpecifyingDialogService>();
            this.errorMessageService = Mvx.Resolve<IErrorMessageService>();
            this.deviceInfo = ApplicationService.Instance.CurrentDevice;
            this.errorDialogManager = new ErrorDialogManager();
            this.SetViewModelValue(currentUIScanDisplaySetting);
        }

        /// <summary>
        /// set view model value.
        /// </summary>
        /// <param name="currentUIScanDisplaySetting">current UIScan Display Setting.</param>
        private void SetViewModelValue(UIScanDisplaySetting currentUIScanDisplaySetting)
        {
            // With no MetadataSetting, both flags stay false and both area lists stay null.
            if (currentUIScanDisplaySetting.MetadataSetting == null)
            {
                return;
            }

            // The flags are written to their backing fields, so no Notify or property change fires
            // for them here. ActionFinished makes up for this with RaiseAllPropertiesChanged.
            this._shouldUseMetadata = currentUIScanDisplaySetting.MetadataSetting.ShouldUseMetadata;
            this._IsAutoDiscovery = currentUIScanDisplaySetting.MetadataSetting.IsAutoDiscovery;
            {
                var baList = new ObservableCollection<MetadataAreaSetting>();
                foreach (var re in currentUIScanDisplaySetting.MetadataSetting.BarcodeAreaSettingList)
                {
                    // Each area is rebuilt through its builder and not added as is, so the
                    // collection holds entries produced here rather than the source list's own
                    // objects.
                    var val = MetadataAreaSetting.CreateBuilder(re).Build();
                    baList.Add(val);
                }

                // Assigning through the property raises a change and Notify, even when called from
                // the constructor.
                this.BarcodeAreaInfoList = baList;
            }

            {
                var zaList = new ObservableCollection<MetadataAreaSetting>();
                foreach (var re in currentUIScanDisplaySetting.MetadataSetting.ZonalOcrAreaSettingList)
                {
                    var val = MetadataAreaSetting.CreateBuilder(re).Build();
                    zaList.Add(val);
                }

                this.ZonalOcrAreaInfoList = zaList;
            }
        }

        /// <summary>
        /// Get AreaSpecifying DialogViewModel.
        /// </summary>
        /// <returns>AreaSpecifying DialogViewModel.</returns>
        public MetadataAreaSpecifyingDialogViewModel GetAreaSpecifyingDialogViewModel()
        {
            // GetUIScanDisplaySetting first writes the view model's flags and lists into the
            // current setting's MetadataSetting. That object is then wrapped in a new
            // UIScanDisplaySetting for the dialog, together with the capability and default
            // setting.
            return new MetadataAreaSpecifyingDialogViewModel(
                this._MetadataAreaSpecifyingDialogService,
                this._uiScanDisplayCapability,
                new UIScanDisplaySetting(this.GetUIScanDisplaySetting(this._currentUIScanDisplaySetting)),
                this._defaultUIScanDisplaySetting);
        }

        /// <summary>
        /// Update Settings by Reset Settings.
        /// </summary>
        /// <param name="newSetting">New Setting.</param>
        public override void Reset(UIScanDisplaySetting newSetting)
        {
            // Reset goes through the public setters, so each changed flag notifies. Unlike
            // SetViewModelValue, the new collections wrap the new setting's area entries directly
            // without rebuilding them, and base.Reset runs last.
            this.ShouldUseMetadata = newSetting.MetadataSetting.ShouldUseMetadata;
            this.IsAutoDiscovery = newSetting.MetadataSetting.IsAutoDiscovery;
            this.BarcodeAreaInfoList =
                new ObservableCollection<MetadataAreaSetting>(newSetting.MetadataSetting.BarcodeAreaSettingList);
            this.ZonalOcrAreaInfoList =
                new ObservableCollection<MetadataAreaSetting>(newSetting.MetadataSetting.ZonalOcrAreaSettingList);
            base.Reset(newSetting);
        }

        /// <summary>
        /// Get Result of the Current Settings.
        /// </summary>
        /// <param name="uiScanDisplaySetting">original UIScanDisplaySetting.</param>
        /// <returns>UIScanDisplaySetting with newly added or updated settings.</returns>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // Starting from the current MetadataSetting carries over any of its fields this method
            // does not set. Each area list is cleared before the view model's list is added. For
            // example, if the setting holds two barcode areas and one was deleted here, the result
            // holds exactly the one remaining area, not three.
            var temp = MetadataSetting.CreateBuilder(this._currentUIScanDisplaySetting.MetadataSetting);
            temp.SetShouldUseMetadata(this.ShouldUseMetadata).SetIsAutoDiscovery(this.IsAutoDiscovery)
                .ClearBarcodeAreaSetting().AddRangeBarcodeAreaSetting(this.BarcodeAreaInfoList)
                .ClearZonalOcrAreaSetting().AddRangeZonalOcrAreaSetting(this.ZonalOcrAreaInfoList);
            // The passed-in object is changed in place and returned, so callers can chain it with
            // other parts' GetUIScanDisplaySetting calls.
            uiScanDisplaySetting.MetadataSetting = temp.Build();

            return uiScanDisplaySetting;
        }

        /// <summary>
        /// Action Finish.
        /// </summary>
        /// <param name="service">service.</param>
        /// <param name="newSettings">new Setting.</param>
        /// <param name="closeService">close Service.</param>
        public void ActionFinished(IMetadataAreaSpecifyingDialogService service, UIScanDisplaySetting newSettings, bool closeService = true)
        {
            // The dialog's setting becomes the shared current setting, the fields are reloaded
            // from it, and every binding is refreshed. The refresh is needed because
            // SetViewModelValue sets the flags without raising changes.
            this._currentUIScanDisplaySetting = newSettings;
            this.SetViewModelValue(this._currentUIScanDisplaySetting);
            this.RaiseAllPropertiesChanged();

            // Passing false for closeService keeps the dialog open, and a null service is skipped.
            if (closeService && service != null)
            {
                service.Dismiss();
            }
        }

        /// <summary>
        /// Action Canceled.
        /// </summary>
        /// <param name="service">service.</param>
        public void ActionCanceled(IMetadataAreaSpecifyingDialogService service)
        {
            // Cancelling leaves every field and the current setting untouched and only dismisses a
            // non-null service.
            if (service != null)
            {
                service.Dismiss();
            }
        }

        #endregion
    }
}
