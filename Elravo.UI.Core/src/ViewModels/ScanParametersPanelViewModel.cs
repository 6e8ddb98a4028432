/*
 * Backs a scan-parameter panel. It turns a device's scan capability and the user's saved or
 * default settings into an editable display setting, lists the basic parameters (document size,
 * color, duplex, resolution) as selectable entries, and converts the edited state back into scan
 * parameters. Initialize must run after construction and before the other members, because it
 * creates the capabilities, preset settings, display setting and entry list that they read. When
 * presets are shown, separate photo and document settings are kept, and switching SelectedPreset
 * saves the edits into the preset being left before loading the other one. Edits from the panel or
 * from the advanced dialog, which reports back through the listener methods, replace or change
 * CurrentUIScanDisplaySetting, after which the list is rebuilt and re-validated so invalid entries
 * carry an error message.
 */
using MvvmCross.Core.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.UI.Core.Services;
using System.Collections.Generic;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels
{
  /// <summary>
  /// Implements the advanced-dialog listener so the dialog can report back through SettingFinished
  /// and SettingCanceled; OpenAdvancedSettingExecute passes this instance to the dialog service.
  /// </summary>
  public class ScanParametersPanelViewModel : MvxViewModel, IAdvancedScanSettingDialogListener
  {
    #region Private Fields

    /// <summary>
    /// Command fields are created on the first read of their public properties and reused
    /// afterwards.
    /// </summary>
    private ElravoMvxCommand<SettingParameterDisplayObject> settingParameterSelectedCommand;
    private ElravoMvxCommand _allParameterSettingCommand;
    private ElravoMvxCommand _openAdvancedSettingCommand;

    /// <summary>
    /// Starts false in the constructor and becomes true only at the end of Initialize, so the
    /// advanced dialog cannot be opened before settings exist.
    /// </summary>
    private bool _isAdvancedSettingCommandEnabled;

    /// <summary>
    /// Backing field; assigning a different instance through the property raises change
    /// notifications for the flags derived from it.
    /// </summary>
    private UIScanDisplaySetting currentUIScanDisplaySetting;

    /// <summary>
    /// True when Initialize receives a preset type other than NULL; decides whether photo and
    /// document preset settings are kept side by side.
    /// </summary>
    private bool canShowPreset = false;
    private PresetDisplayObject selectedPreset;

    
    /// <summary>
    /// Set true at the end of Initialize and never cleared in this class.
    /// </summary>
    public bool IsInitialized = false;



    #endregion

    #region  Bussiness Objects, Capabilities and Context

    private ISettingStoreService _settingStoreService;
    private IDisplayNameService _displayNameService;
    private IDisplayIconService _displayIconService;
    private IScanDisplaySettingGenerateService _scanDisplaySettingGenerateService;
    private ILocalizeService _localizeService;
    private IDefaultSettingService _defaultSettingService;

    private IAdvancedScanSettingDialogService _advancedScanSettingDialogService;

    private DeviceInfoCapability _deviceInfo;
    private ScanCapability _scanCapability;
    /// <summary>
    /// Looked up once in the constructor; Initialize reads its ScanCapability on every run, so a
    /// re-run through SetToDefault uses the context's current capability.
    /// </summary>
    private DeviceContext deviceContext;

    private IErrorMessageService errorMessageService;
    private IDisplayStringService displayStringService;

    
    /// <summary>
    /// Shows the question dialog in SynchronouslySaveTypeParameters when automatic separation meets
    /// a preset that keeps blank pages.
    /// </summary>
    private ErrorDialogManager errorDialogManager;


    /// <summary>
    /// Passed to UIScanDisplayCapability creation so the displayed capability can depend on whether
    /// this panel is for a push scan.
    /// </summary>
    private bool _paramForPushScan = false;

    #endregion

    /// <summary>
    /// Category the advanced dialog opens on. OpenAdvancedSettingExecute uses it and then resets it
    /// to General, so a caller wanting another category must set it before every open.
    /// </summary>
    public AdvancedScanSettingCategory InitCategory;

    /// <summary>
    /// Writes the trace log, applies the chosen parameter, and only then re-validates, so the
    /// entries' error flags reflect the newly selected value.
    /// </summary>
    public ElravoMvxCommand<SettingParameterDisplayObject> SettingParameterSelectedCommand => settingParameterSelectedCommand ?? (settingParameterSelectedCommand = new ElravoMvxCommand<SettingParameterDisplayObject>(async (o) =>
                                                                                                  {
                                                                                                     await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand);

                                                                                                     SettingParameterSelectedExecute(o);
                                                                                                     UpdateExclustionInformation();

                                                                                                  }));
    /// <summary>
    /// Only writes the trace log event; no setting is changed.
    /// </summary>
    public ElravoMvxCommand AllParameterSettingCommand => _allParameterSettingCommand ?? (_allParameterSettingCommand = new ElravoMvxCommand(async()=> await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand)));

    /// <summary>
    /// Writes the trace log, then opens the advanced dialog; the open relies on SelectedPreset and
    /// the capabilities that Initialize sets.
    /// </summary>
    public ElravoMvxCommand OpenAdvancedSettingCommand => _openAdvancedSettingCommand ?? (_openAdvancedSettingCommand = new ElravoMvxCommand(async () =>
                                                         {
                                                            await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand);

                                                            OpenAdvancedSettingExecute();
                                                         }));

    /// <summary>
    /// Notifies only when the value actually changes, so repeated Initialize runs that set true
    /// again raise nothing.
    /// </summary>
    public bool IsAdvancedSettingCommandEnabled
    {
      get { return _isAdvancedSettingCommandEnabled; }
      set
      {
        if (_isAdvancedSettingCommandEnabled != value)
        {
          _isAdvancedSettingCommandEnabled = value;
          RaisePropertyChanged(() => IsAdvancedSettingCommandEnabled);
        }
      }
    }

    /// <summary>
    /// Created once in the constructor and then cleared and refilled by
    /// UpdateSettingDisplayObjectCollection, so views can stay bound to the same instance.
    /// </summary>
    public ObservableCollection<SettingDisplayObject> SettingDisplayObjectCollection { get; private set; }
    public ObservableCollection<PresetDisplayObject> PresetDisplayObjectCollection { get; private set; }
    /// <summary>
    /// Both capability wrappers are created in Initialize from the device context's ScanCapability;
    /// the display form also takes the push-scan flag.
    /// </summary>
    public UIScanCapability CurrentUIScanCapability { get; private set; }
    public UIScanDisplayCapability CurrentUIScanDisplayCapability { get; private set; }

    /// <summary>
    /// With presets shown, CurrentUIScanSetting is assigned from whichever preset setting is
    /// active, and the other preset setting is kept so it can be restored when the user switches
    /// back.
    /// </summary>
    public UIScanSetting CurrentUIScanSetting { get; private set; }
    public UIScanSetting PhotoPresetUIScanSetting { get; private set; }
    public UIScanSetting DocumentPresetUIScanSetting { get; private set; }

    /// <summary>
    /// Only assigning a different instance notifies the mode flags;
    /// UpdateCurrentUIScanDisplaySetting(SettingParameterDisplayObject) changes members of the
    /// existing instance, which raises nothing here.
    /// </summary>
    public UIScanDisplaySetting CurrentUIScanDisplaySetting
    {
      get { return currentUIScanDisplaySetting; }
      set
      {
        if (currentUIScanDisplaySetting != value)
        {
          currentUIScanDisplaySetting = value;
          RaisePropertyChanged(() => IsSetCarrierSheetMode);
          RaisePropertyChanged(() => IsSetPlasticCardMode);
          RaisePropertyChanged(() => HasCardSlot);
          RaisePropertyChanged(() => IsCarrierSheetPaperSettingPositionLeft);
          RaisePropertyChanged(() => IsSetLetterLegalMix);
        }
      }
    }

    /// <summary>
    /// False while no display setting exists; a null ShouldCarrieSheet also reads as false.
    /// </summary>
    public bool IsSetCarrierSheetMode
    {
      get
      {
        if (CurrentUIScanDisplaySetting == null) return false;
        return CurrentUIScanDisplaySetting.ShouldCarrieSheet ?? false;
      }
    }

    /// <summary>
    /// True only when the capability lists the AdfX paper source, reports an AdfX paper-setting
    /// position, and that position is LEFT.
    /// </summary>
    public bool IsCarrierSheetPaperSettingPositionLeft
    {
      get
      {
        if (CurrentUIScanDisplayCapability == null)
        {
          return false;
        }
      
        return CurrentUIScanCapability.ScanPaperSourceList.Contains(ScanPaperSource.AdfX)
               && CurrentUIScanCapability.ScanPaperSettingPosition.HasAdfX
               && CurrentUIScanCapability.ScanPaperSettingPosition.AdfX ==
               ScanPaperSettingPosition.Types.ScanPaperPotision.LEFT;
      }
    }

    /// <summary>
    /// Also re-raised whenever SelectedPreset changes.
    /// </summary>
    public bool HasCardSlot
    {
      get
      {
        if (CurrentUIScanDisplayCapability == null) return false;

        return CurrentUIScanDisplayCapability.CanCardSlotPlasticCard;
      }
    }

    /// <summary>
    /// A missing display setting or a null ShouldPlasticCard both give false.
    /// </summary>
    public bool IsSetPlasticCardMode
    {
      get
      {
        if (CurrentUIScanDisplaySetting == null) return false;
        return CurrentUIScanDisplaySetting.ShouldPlasticCard ?? false;
      }
    }

    /// <summary>
    /// False while no display setting exists; otherwise the setting's own flag.
    /// </summary>
    public bool IsSetLetterLegalMix
    {
      get
      {
        if (CurrentUIScanDisplaySetting == null) return false;
        return CurrentUIScanDisplaySetting.ShouldLetterLegalMix;
      }
    }

    /// <summary>
    /// Notifies on every assignment, even when the value is unchanged.
    /// </summary>
    public bool CanShowPreset
    {
      get { return canShowPreset; }
      set
      {
        canShowPreset = value;
        RaisePropertyChanged(() => CanShowPreset);
      }
    }

    /// <summary>
    /// Reassigning the same non-null instance is ignored. Any other value, including null, is
    /// stored and re-raises the guidance and card-slot flags. ChangePreset does nothing while
    /// CurrentUIScanDisplaySetting is still null, which is the case during the first Initialize.
    /// </summary>
    public PresetDisplayObject SelectedPreset
    {
      get { return selectedPreset; }
      set
      {
        if (selectedPreset != null && selectedPreset == value)
        {
          return;
        }

        selectedPreset = value;
        RaisePropertyChanged(() => SelectedPreset);
        RaisePropertyChanged(() => HasCardSlot);
        RaisePropertyChanged(() => ShouldShowPhotoPresetGuidance);
        RaisePropertyChanged(() => ShouldShowDocumentPresetGuidance);
        // A null selection or the NULL preset used in no-preset mode skips ChangePreset.
        if (selectedPreset != null && (selectedPreset.PresetSettingType != PresetSettingType.NULL))
        {
          ChangePreset();
        }
      }
    }

    /// <summary>
    /// True only when the selected preset is IMAGE.
    /// </summary>
    public bool ShouldShowPhotoPresetGuidance
    {
      get
      {
        if (SelectedPreset != null && SelectedPreset.PresetSettingType == PresetSettingType.IMAGE)
        {
          return true;
        }
        return false;
      }
    }

    /// <summary>
    /// True only when the selected preset is TEXT.
    /// </summary>
    public bool ShouldShowDocumentPresetGuidance
    {
      get
      {
        if (SelectedPreset != null && SelectedPreset.PresetSettingType == PresetSettingType.TEXT)
        {
          return true;
        }

        return false;
      }
    }
    
    /// <summary>
    /// Replaced by UpdateExclustionInformation each time the list is rebuilt or a parameter is
    /// picked; it stays unset until the first validation.
    /// </summary>
    public AdvancedScanSettingValidity Validity { get; private set; }

    /// <summary>
    /// Fixed in the constructor; GetScanMode maps it for the setting services, and it decides how
    /// Initialize loads preset settings.
    /// </summary>
    public ScanSettingMode scanSettingMode { get; private set; }


    public DeviceInfoCapability DeviceInfoCapability => _deviceInfo;
    #region InitializeFunction

    /// <summary>
    /// Resolves services from the Mvx container and fetches the device context. No settings are
    /// loaded here, so Initialize must be called before the panel shows anything.
    /// </summary>
    public ScanParametersPanelViewModel(DeviceInfoCapability deviceInfo,bool forPushScan,ScanSettingMode mode)
    {
      _deviceInfo = deviceInfo;

      _localizeService = Mvx.Resolve<ILocalizeService>();
      _settingStoreService = Mvx.Resolve<ISettingStoreService>();
      _displayNameService = Mvx.Resolve<IDisplayNameService>();
      _displayIconService = Mvx.Resolve<IDisplayIconService>();
      _scanDisplaySettingGenerateService = Mvx.Resolve<IScanDisplaySettingGenerateService>(); 
      _defaultSettingService = Mvx.Resolve<IDefaultSettingService>();
      
      _advancedScanSettingDialogService = Mvx.Resolve<IAdvancedScanSettingDialogService>();

      errorMessageService = Mvx.Resolve<IErrorMessageService>();
      displayStringService = Mvx.Resolve<IDisplayStringService>();

      errorDialogManager = new ErrorDialogManager();

      _paramForPushScan = forPushScan;

      deviceContext = ApplicationService.Instance.DeviceManager.GetDeviceContext(_deviceInfo);
      SettingDisplayObjectCollection = new ObservableCollection<SettingDisplayObject>();
      PresetDisplayObjectCollection = new ObservableCollection<PresetDisplayObject>();

      IsAdvancedSettingCommandEnabled = false;

      scanSettingMode = mode;
    }

    /// <summary>
    /// Adopts the validator's ValidSetting as the current display setting and rebuilds the list.
    /// Validity must already have been set by an earlier validation.
    /// </summary>
    public void UpdateCurrentUIScanDisplaySetting()
    {
      CurrentUIScanDisplaySetting = Validity.ValidSetting;
      UpdateSettingDisplayObjectCollection();
    }

    #endregion
    /// <summary>
    /// Returns null when there is no display setting or one of its parameters is unset. Otherwise
    /// it converts the display setting back, stores the result as CurrentUIScanSetting and builds
    /// the current parameters. With presets shown, the active preset's parameters come from this
    /// fresh conversion and the other preset's come from its stored setting. For example, with
    /// IMAGE active, the photo parameters carry the edited values and the document parameters come
    /// from DocumentPresetUIScanSetting.
    /// </summary>
    public ScanParamsWithPreset GetScanParamsWithPreset()
    {

      if (CurrentUIScanDisplaySetting == null || CurrentUIScanDisplaySetting.HasNullPararm()) return null;

      CurrentUIScanSetting = _scanDisplaySettingGenerateService.GenerateBack(CurrentUIScanDisplaySetting);

      ScanParamsWithPreset resultParam = new ScanParamsWithPreset()
                                         {
                                           CurrentScanParam = CurrentUIScanSetting.GetScanParam(CurrentUIScanCapability, SelectedPreset.PresetSettingType),
                                         };

      if (CanShowPreset)
      {
        if (SelectedPreset.PresetSettingType == PresetSettingType.IMAGE)
        {
          resultParam.PhotoPresetScanParam = CurrentUIScanSetting.GetScanParam(CurrentUIScanCapability, PresetSettingType.IMAGE);
          resultParam.DocumentPresetScanParam = DocumentPresetUIScanSetting.GetScanParam(CurrentUIScanCapability, PresetSettingType.TEXT);
        }
        else
        {
          resultParam.PhotoPresetScanParam = PhotoPresetUIScanSetting.GetScanParam(CurrentUIScanCapability, PresetSettingType.IMAGE);
          resultParam.DocumentPresetScanParam = CurrentUIScanSetting.GetScanParam(CurrentUIScanCapability, PresetSettingType.TEXT);
        }
        
        resultParam.CurrentPresetSettingType = SelectedPreset.PresetSettingType;
      }

      // Wait blocks the caller until the debug log write completes.
      LogOutput.GetInstance().WriteAsync(LogOutput.Event.None, String.Empty, LogOutput.TypeDebug, null, resultParam.CurrentScanParam,resultParam.PhotoPresetScanParam, resultParam.DocumentPresetScanParam, resultParam.CurrentPresetSettingType).Wait();

      return resultParam;
    }


    /// <summary>
    /// May run more than once, for example from SetToDefault. It builds the capabilities, decides
    /// preset mode from presetSettingType, loads the relevant saved settings, makes one of them
    /// current, generates the display setting and list, and then enables the advanced command and
    /// marks the model initialized.
    /// </summary>
    public void Initialize(ScanParam userSavedSettings,ScanParam photoPresetScanParam,ScanParam documentPresetScanParam,PresetSettingType presetSettingType)
    {

      _scanCapability = deviceContext.ScanCapability;
      var uiSettingManageService = new UIScanSettingManageService();
      CurrentUIScanCapability = UIScanCapability.CreateUIScanCapability(_scanCapability);
      CurrentUIScanDisplayCapability = UIScanDisplayCapability.CreateUIScanDisplayCapability(_scanCapability, _deviceInfo,_paramForPushScan);
      // NULL means a single setting without presets.
      CanShowPreset = (presetSettingType != PresetSettingType.NULL);

      if (CanShowPreset)
      {
        // Cleared first so a second run does not add the TEXT and IMAGE entries twice. The new
        // entries are new objects, so the same-instance guard in SelectedPreset never blocks the
        // assignment below.
        PresetDisplayObjectCollection.Clear();
        PresetDisplayObjectCollection.Add(new PresetDisplayObject(PresetSettingType.TEXT));
        PresetDisplayObjectCollection.Add(new PresetDisplayObject(PresetSettingType.IMAGE));

        RaisePropertyChanged(()=>PresetDisplayObjectCollection);

        // Runs the SelectedPreset setter. On the first run ChangePreset finds no display setting
        // and returns, and the preset settings are loaded just below.
        SelectedPreset = PresetDisplayObjectCollection.FirstOrDefault(i => i.PresetSettingType == presetSettingType);

        // In Push, Workflow and ButtonRegistration modes the requested preset is loaded first and
        // made current, and the other preset is then loaded from its own parameters.
        switch (scanSettingMode)
        {
          case ScanSettingMode.Push:
          case ScanSettingMode.Workflow:
          case ScanSettingMode.ButtonRegistration:

          
            if (presetSettingType == PresetSettingType.TEXT)
            {
              DocumentPresetUIScanSetting = uiSettingManageService.GetUserSavedUIScanSetting(_deviceInfo, documentPresetScanParam, CurrentUIScanCapability, _localizeService, _settingStoreService, _defaultSettingService, presetSettingType, _scanCapability,GetScanMode());
              CurrentUIScanSetting = DocumentPresetUIScanSetting;
              PhotoPresetUIScanSetting = uiSettingManageService.GetUserSavedUIScanSetting(_deviceInfo, photoPresetScanParam, CurrentUIScanCapability, _localizeService, _settingStoreService, _defaultSettingService, PresetSettingType.IMAGE, _scanCapability, GetScanMode());
            }
            else if (presetSettingType == PresetSettingType.IMAGE)
            {
              PhotoPresetUIScanSetting = uiSettingManageService.GetUserSavedUIScanSetting(_deviceInfo, photoPresetScanParam, CurrentUIScanCapability, _localizeService, _settingStoreService, _defaultSettingService, presetSettingType, _scanCapability, GetScanMode());
              CurrentUIScanSetting = PhotoPresetUIScanSetting;
              DocumentPresetUIScanSetting = uiSettingManageService.GetUserSavedUIScanSetting(_deviceInfo, documentPresetScanParam, CurrentUIScanCapability, _localizeService, _settingStoreService, _defaultSettingService, PresetSettingType.TEXT, _scanCapability,GetScanMode());
            }
            
            break;
       
          // Normal and any other mode load photo and then document, and then pick the current
          // setting from the selected preset; every type other than IMAGE uses the document
          // setting.
          default:

            PhotoPresetUIScanSetting = uiSettingManageService.GetUserSavedUIScanSetting(_deviceInfo, photoPresetScanParam, CurrentUIScanCapability, _localizeService, _settingStoreService, _defaultSettingService,PresetSettingType.IMAGE, _scanCapability,GetScanMode());
            DocumentPresetUIScanSetting = uiSettingManageService.GetUserSavedUIScanSetting(_deviceInfo, documentPresetScanParam, CurrentUIScanCapability, _localizeService, _settingStoreService, _defaultSettingService, PresetSettingType.TEXT, _scanCapability,GetScanMode());

            switch (SelectedPreset.PresetSettingType)
            {
              case PresetSettingType.IMAGE:
                CurrentUIScanSetting = PhotoPresetUIScanSetting;
                break;
              default:
                CurrentUIScanSetting = DocumentPresetUIScanSetting;
                break;
            }
            break;
        }
      }
      else
      {
        // A fresh NULL preset keeps SelectedPreset non-null for later reads such as
        // PresetSettingType and DisplayName, and the setter skips ChangePreset for NULL.
        SelectedPreset = new PresetDisplayObject(PresetSettingType.NULL);

        // userSavedSettings is used only in no-preset mode; the photo and document parameters are
        // not read on this path.
        CurrentUIScanSetting = uiSettingManageService.GetUserSavedUIScanSetting(_deviceInfo, userSavedSettings, CurrentUIScanCapability, _localizeService, _settingStoreService, _defaultSettingService, PresetSettingType.NULL, _scanCapability, GetScanMode());
      }

      // Assigning a new instance through the property raises the mode-flag notifications before
      // the list is built.
      CurrentUIScanDisplaySetting = _scanDisplaySettingGenerateService.Generate(CurrentUIScanSetting);

      UpdateSettingDisplayObjectCollection();
      // Enabled only now, so the advanced dialog cannot open before settings exist.
      IsAdvancedSettingCommandEnabled = true;

      IsInitialized = true;

      LogOutput.GetInstance().WriteAsync(LogOutput.Event.None, String.Empty, LogOutput.TypeDebug, null,SelectedPreset.DisplayName,CurrentUIScanDisplaySetting).Wait();
    }

    /// <summary>
    /// Runs after SelectedPreset already holds the new type while the display setting still
    /// reflects the preset being left. That display setting is converted back and stored in the old
    /// preset's slot; switching to IMAGE, for example, stores the edits in
    /// DocumentPresetUIScanSetting. The shared type parameters are copied across, the new preset
    /// becomes current, and the display setting and list are regenerated. Nothing happens while no
    /// display setting exists.
    /// </summary>
    public void ChangePreset()
    {
      if (CurrentUIScanDisplaySetting != null)
      {
        switch (SelectedPreset.PresetSettingType)
        {
          case PresetSettingType.IMAGE:

            DocumentPresetUIScanSetting = _scanDisplaySettingGenerateService.GenerateBack(CurrentUIScanDisplaySetting);
            // Copies the shared settings from the preset being left into the one being entered, so
            // they carry across preset switches.
            SynchronouslySaveTypeParameters(DocumentPresetUIScanSetting,PhotoPresetUIScanSetting);
            CurrentUIScanSetting = PhotoPresetUIScanSetting;
            break;

          default:
            
            PhotoPresetUIScanSetting = _scanDisplaySettingGenerateService.GenerateBack(CurrentUIScanDisplaySetting);
            SynchronouslySaveTypeParameters(PhotoPresetUIScanSetting, DocumentPresetUIScanSetting);
            CurrentUIScanSetting = DocumentPresetUIScanSetting;

            break;
        }

        CurrentUIScanDisplaySetting = _scanDisplaySettingGenerateService.Generate(CurrentUIScanSetting);
        UpdateSettingDisplayObjectCollection();

        LogOutput.GetInstance().WriteAsync(LogOutput.Event.None, String.Empty, LogOutput.TypeDebug, null, SelectedPreset.DisplayName, CurrentUIScanDisplaySetting).Wait();
      }
    }

    /// <summary>
    /// Copies separation, index-file and metadata settings from input to output through builders.
    /// When the input uses automatic separation and the output does not discard blank pages, a
    /// question dialog opens. Its continue callback turns on blank-page discarding in the output,
    /// and its cancel callback sets the builder's separation type to OFF; both first call
    /// MonitorDismiss(false).
    /// </summary>
    private void SynchronouslySaveTypeParameters(UIScanSetting inputScanSetting,UIScanSetting outputScanSetting)
    {

      var separationSettingBuilder = SeparationSetting.CreateBuilder(inputScanSetting.SeparationSetting);

      if (inputScanSetting.SeparationSetting.Type == SeparationType.Auto && !outputScanSetting.ShouldDiscardBlankPage)
      {
        var errorInfo = errorMessageService.GetSeparationSettingErrorInfo(Common.Error.ElravoCoreErrorCode.AutoSeparationWithoutDiscardBlankPage,_deviceInfo);
        errorDialogManager.ShowCanContinueErrorWithButtonTitle(errorInfo, displayStringService.GetString("CPY_CONTINUE_FUNCTION"), displayStringService.GetString("APP_CANCEL_FUNCTION"), () =>
                                                                                                                                                                                                       {
                                                                                                                                                                                                          errorDialogManager.MonitorDismiss(false);
                                                                                                                                                                                                          outputScanSetting.ShouldDiscardBlankPage = true;

                                                                                                                                                                                                       },() =>
                                                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                                                      errorDialogManager.MonitorDismiss(false);
                                                                 separationSettingBuilder.SetType(SeparationType.OFF);

                                                                                                                                                                                                                                                                    },null,false,false,null,MessageDialogType.Question);
      }
      outputScanSetting.SeparationSetting = separationSettingBuilder.Build() ;
      // Index-file and metadata settings are copied without any check.
      outputScanSetting.IndexFileSetting = IndexFileSetting.CreateBuilder(inputScanSetting.IndexFileSetting).Build();
      outputScanSetting.MetadataSetting = MetadataSetting.CreateBuilder(inputScanSetting.MetadataSetting).Build();

    }

    /// <summary>
    /// Maps the panel mode to the ScanMode passed to the setting services. The ButtonRegister and
    /// PushScan aliases share values with ButtonRegistration and Push, so they map the same way,
    /// and any value outside the listed cases falls back to Normal.
    /// </summary>
    private ScanMode GetScanMode()
    {
      switch (scanSettingMode)
      {
        case ScanSettingMode.Normal:
          return ScanMode.Normal;
        case ScanSettingMode.Push:
          return ScanMode.Push;
        case ScanSettingMode.Workflow:
          return ScanMode.Workflow;
        case ScanSettingMode.ButtonRegistration:
          return ScanMode.ButtonRegistration;
        default:
          return ScanMode.Normal;
      }
    }

    /// <summary>
    /// Reloads defaults by running Initialize again with default parameters. With presets shown it
    /// always restarts on the TEXT preset, whichever preset was selected before.
    /// </summary>
    public void SetToDefault()
    {
      var defaultProductPresetScanParam = _defaultSettingService.GetDefaultScanSettings(_deviceInfo, _localizeService, _scanCapability, PresetSettingType.NULL, GetScanMode());
      
      if (CanShowPreset)
      {
        var defaultPhotoPresetScanParam = _defaultSettingService.GetDefaultScanSettings(_deviceInfo, _localizeService, _scanCapability, PresetSettingType.IMAGE, GetScanMode());
        var defaultDocumentPresetScanParam = _defaultSettingService.GetDefaultScanSettings(_deviceInfo, _localizeService, _scanCapability, PresetSettingType.TEXT, GetScanMode());

        Initialize(defaultProductPresetScanParam, defaultPhotoPresetScanParam, defaultDocumentPresetScanParam, PresetSettingType.TEXT);
      }
      else
      {
        Initialize(defaultProductPresetScanParam, null, null, PresetSettingType.NULL);
      }
    }

    #region Private Methods

    /// <summary>
    /// Rebuilds the list for the setting types that the filtering service allows for the display
    /// capability, in the order it returns them. Each handled type gets its choices and current
    /// value. Plastic-card or letter/legal-mix modes pin some values and disable those entries. The
    /// method ends by re-validating every entry.
    /// </summary>
    private void UpdateSettingDisplayObjectCollection()
    {
      var settingTypeFilteringService = Mvx.Resolve<ISettingTypeFilteringService>();

      var settingObjectManageService = new ScanSettingObjectManageService(CurrentUIScanDisplayCapability, _displayNameService, _displayIconService, _localizeService);

      SettingDisplayObjectCollection.Clear();


      var filteredSettingtypes = settingTypeFilteringService.Filtering(CurrentUIScanDisplayCapability);

      foreach (var settingType in filteredSettingtypes)
      {
        IEnumerable<SettingParameterDisplayObject> settingParameterDisplayObjectCollection = null;

        object params_value = null;
        bool isEnabled = true;
        switch (settingType)
        {
          case SettingType.ScanDocumentSize:
            settingParameterDisplayObjectCollection = settingObjectManageService.GetScanDocumentSizeParameterDisplayObjectCollection();
            // Plastic-card or mixed letter/legal feeding forces automatic size detection and locks
            // the entry.
            if ((CurrentUIScanDisplaySetting.ShouldPlasticCard ?? false) || currentUIScanDisplaySetting.ShouldLetterLegalMix)
            {
              params_value = UIDocumentSize.CreateAutoDetectionSize();
    
              isEnabled = false;
            }
            else
            {
              params_value = CurrentUIScanDisplaySetting.UIDocumentSize;
            }
            break;
          case SettingType.ScanColorType:
            settingParameterDisplayObjectCollection = settingObjectManageService.GetScanColorTypeParameterDisplayObjectCollection();
            params_value = CurrentUIScanDisplaySetting.ScanColorType;

            break;
          case SettingType.ScanDuplex:
            // In plastic-card mode, duplex is pinned to the card setting's fixed value and the
            // entry is locked. The choice list is fetched with true only when the device can take
            // cards through the card slot or the ADF.
            if (CurrentUIScanDisplaySetting.ShouldPlasticCard ?? false)
            {
              params_value = UIScanDisplaySetting.GetPlasticCardFixedSetting().Duplex;
              isEnabled = false;
          
              if (CurrentUIScanDisplayCapability.CanCardSlotPlasticCard || CurrentUIScanDisplayCapability.CanADFPlasticCard)
              {
                settingParameterDisplayObjectCollection = settingObjectManageService.GetScanDuplexParameterDisplayObjectCollection(true);
              }
              else
              {
                settingParameterDisplayObjectCollection = settingObjectManageService.GetScanDuplexParameterDisplayObjectCollection(false);
              }
          
            }
            else
            {
              settingParameterDisplayObjectCollection = settingObjectManageService.GetScanDuplexParameterDisplayObjectCollection(false);
              params_value = CurrentUIScanDisplaySetting.Duplex;
            }

            break;
          case SettingType.ScanResolution:
            settingParameterDisplayObjectCollection = settingObjectManageService.GetScanResolutionParameterDisplayObjectCollection();
            
            // With plastic-card mode on an ADF that supports 600 dpi cards, resolution is locked
            // at 600 x 600 dpi; otherwise the current resolution is shown.
            if ((CurrentUIScanDisplaySetting.ShouldPlasticCard ?? false) && CurrentUIScanDisplayCapability.CanADF600DPIPlasticCard)
            {
              params_value = Resolution.CreateBuilder().SetXdpi(600)
                                       .SetYdpi(600)
                                       .Build();  
              isEnabled = false;
            }
            else
            {
              params_value = CurrentUIScanDisplaySetting.Resolution;
            }
            break;
        
        }


        // Setting types outside the four cases leave this null and get no entry.
        if (settingParameterDisplayObjectCollection != null)
        {
        
          var settingDisplayObject = new SettingDisplayObject(_displayNameService.Get(settingType), settingParameterDisplayObjectCollection, params_value, true,isEnabled:isEnabled);

          SettingDisplayObjectCollection.Add(settingDisplayObject);
        }
      }

      // Validation has to run after the list is filled because it flags each entry in it.
      UpdateExclustionInformation();

      RaisePropertyChanged(() => SettingDisplayObjectCollection);
    }
    /// <summary>
    /// Finds the entry whose choices contain the picked object, marks that object as selected, and
    /// writes its value into the display setting.
    /// </summary>
    private void SettingParameterSelectedExecute(SettingParameterDisplayObject settingParameterDisplayObject)
    {
      SettingDisplayObjectCollection.Where(setting => setting.SettingParameterDisplayObjectCollection.IndexOf(settingParameterDisplayObject) != -1).FirstOrDefault().SelectedParameterObject = settingParameterDisplayObject;

      UpdateCurrentUIScanDisplaySetting(settingParameterDisplayObject);
    }

    /// <summary>
    /// Casts Parameter to the type that matches the setting type, so each choice object must carry
    /// a value of that type or the cast throws InvalidCastException. The existing display setting
    /// is edited in place, so the property setter's notifications do not fire.
    /// </summary>
    private void UpdateCurrentUIScanDisplaySetting(SettingParameterDisplayObject settingParameterDisplayObject)
    {
      switch (settingParameterDisplayObject.SettingType)
      {
        case SettingType.ScanDocumentSize:
          CurrentUIScanDisplaySetting.UIDocumentSize = (UIDocumentSize)settingParameterDisplayObject.Parameter;
          break;
        case SettingType.ScanColorType:
          
          CurrentUIScanDisplaySetting.ScanColorType = (ScanColorType)settingParameterDisplayObject.Parameter;
          break;

        case SettingType.ScanDuplex:
          CurrentUIScanDisplaySetting.Duplex = (Duplex)settingParameterDisplayObject.Parameter;
          break;

        case SettingType.ScanResolution:
          CurrentUIScanDisplaySetting.Resolution = (Resolution)settingParameterDisplayObject.Parameter;
          break;
      }
    }

    /// <summary>
    /// Builds default settings for the current preset and mode and passes them to the dialog with
    /// the current capability and a new UIScanDisplaySetting built from the current one.
    /// HasChangedAdvancedSettings is cleared before the dialog opens.
    /// </summary>
    public void OpenAdvancedSettingExecute()
    {
      var uiScanSettingManageService = new UIScanSettingManageService();
      var uiDefaultSetting = uiScanSettingManageService.GetDefaultUIScanSetting(_deviceInfo, CurrentUIScanCapability,_localizeService,_defaultSettingService,SelectedPreset.PresetSettingType,_scanCapability, GetScanMode());

      var displayDefaultSettings = _scanDisplaySettingGenerateService.Generate(uiDefaultSetting);

      HasChangedAdvancedSettings = false;
      _advancedScanSettingDialogService.Show(this, CurrentUIScanDisplayCapability, new UIScanDisplaySetting(CurrentUIScanDisplaySetting), displayDefaultSettings, this, SelectedPreset.PresetSettingType,InitCategory,GetScanMode());
      // Reset so that later opens start on General unless InitCategory is set again.
      InitCategory = AdvancedScanSettingCategory.General;
    }
    

    /// <summary>
    /// Runs the validator and marks each entry valid or invalid, with the validator's message. Each
    /// Validity member pairs a pass flag with a message. For document size, an auto-detection
    /// failure is reported before a size failure, so only one message shows.
    /// </summary>
    private void UpdateExclustionInformation()
    {
      Validity = AdvancedScanSettingValidator.CheckValidity(CurrentUIScanDisplayCapability, CurrentUIScanDisplaySetting,_deviceInfo,_displayNameService);
      if (Validity != null)
      {
        foreach (var setting in SettingDisplayObjectCollection)
        {
          bool validState = true;
          string errorMessage = null;
          // Keyed by the selected parameter's type; an entry whose type matches no case stays
          // valid with no message.
          switch (setting.SelectedParameterObject.SettingType)
          {
            case SettingType.ScanDocumentSize:
              if (Validity != null)
              {
                if (Validity.IsAutoDetection.Item1 == false)
                {
                  validState = false;
                  errorMessage = Validity.IsAutoDetection.Item2;
                }
                else if (Validity.DocumentSize.Item1 == false)
                {
                  validState = false;
                  errorMessage = Validity.DocumentSize.Item2;
                }
              }
              break;
            case SettingType.ScanColorType:
              if (Validity != null)
              {
                if (Validity.Color.Item1 == false)
                {
                  validState = false;
                  errorMessage = Validity.Color.Item2;
                }
              }
              break;
            case SettingType.ScanDuplex:
              if (Validity != null)
              {
                if (Validity.Duplex.Item1 == false)
                {
                  validState = false;
                  errorMessage = Validity.Duplex.Item2;
                }
              }
              break;
            case SettingType.ScanResolution:
              if (Validity != null)
              {
                if (Validity.Resolution.Item1 == false)
                {
                  validState = false;
                  errorMessage = Validity.Resolution.Item2;
                }
              }
              break;
          }
          // Both values are written on every pass, so an earlier error clears once the value
          // passes validation.
          setting.IsValid = validState;
          setting.ErrorMessage = errorMessage;
        }
      }
    }

    /// <summary>
    /// True only in Normal mode on a device flagged as high-end.
    /// </summary>
    public bool IsNormalModeWithHighEndModel => scanSettingMode == ScanSettingMode.Normal && _deviceInfo.IsHighEndModel;

    /// <summary>
    /// Cleared when the dialog opens and set when it finishes with new settings, so it shows
    /// whether the latest dialog session applied changes.
    /// </summary>
    public bool HasChangedAdvancedSettings;
    /// <summary>
    /// Listener callback. It adopts the dialog's settings as the current display setting, which
    /// raises the mode flags, rebuilds and re-validates the list, records the change, and dismisses
    /// the dialog through the service that reported it.
    /// </summary>
    public void SettingFinished(IAdvancedScanSettingDialogService service,UIScanDisplaySetting newSettings)
    {
      this.CurrentUIScanDisplaySetting = newSettings;
      UpdateSettingDisplayObjectCollection();
      HasChangedAdvancedSettings = true;
      service.Dismiss();

      LogOutput.GetInstance().WriteAsync(LogOutput.Event.None, String.Empty, LogOutput.TypeDebug, null, SelectedPreset.DisplayName, CurrentUIScanDisplaySetting).Wait();
    }

    /// <summary>
    /// Dismisses through the service resolved in the constructor; no setting is changed here.
    /// </summary>
    public void CloseAdvancedScanSettingDialog()
    {
      _advancedScanSettingDialogService.Dismiss();
    }

    public void SettingCanceled(IAdvancedScanSettingDialogService service)
    {
      
    }

    /// <summary>
    /// Selects the entry for the given type, which runs ChangePreset through the setter. A type
    /// missing from the collection assigns null, which changes no settings.
    /// </summary>
    public void PresetChanged(PresetSettingType type)
    {
      SelectedPreset = PresetDisplayObjectCollection.FirstOrDefault(i => i.PresetSettingType == type);
    }
    #endregion

    /// <summary>
    /// Each instance resolves the display name service when it is constructed. DisplayName is
    /// looked up on every read, and IconPath gives a packaged image for IMAGE and TEXT and null for
    /// any other type.
    /// </summary>
    public class PresetDisplayObject
    {
      private IDisplayNameService displayNameService;

      public PresetSettingType PresetSettingType { get; }

      public string DisplayName => displayNameService.Get(PresetSettingType);

      public string IconPath
      {
        get
        {
          switch (PresetSettingType)
          {
            case PresetSettingType.IMAGE:
              return "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/print_photo.png";
            case PresetSettingType.TEXT:
              return "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/print_document.png";
            default:
              return null;
          }
        }
      }


      public PresetDisplayObject(PresetSettingType presetSettingType)
      {
        displayNameService = Mvx.Resolve<IDisplayNameService>();
        PresetSettingType = presetSettingType;
      }
    }

    /// <summary>
    /// ButtonRegister and PushScan are aliases with the same values as ButtonRegistration and Push,
    /// so switches on either name reach the same case.
    /// </summary>
    public enum ScanSettingMode
    {
      Normal,
      Push,
      Workflow,
      ButtonRegistration,
      ButtonRegister = ButtonRegistration,
      PushScan = Push,
    }

  }
}
