/*
 * Models the advanced scan settings dialog as three sections (document correction, image
 * correction and feed), each a view model derived from a common abstract base that holds the
 * scanner capability, the current setting and the default setting. Each section builds one part
 * view model per option from those three objects. It also exposes Can flags that the view can use
 * to show or hide those parts; the flags come from the capability, the scan setting mode and, for
 * some, a device table lookup by model name. GetUIScanDisplaySetting works as a pipeline: a
 * setting object is passed through the parts in a fixed order, and each part's result becomes the
 * next part's input. Reset swaps in a new current setting and forwards it to the parts, Update
 * forwards a validity decision with a new setting, and Notify publishes an update message through
 * the MvvmCross messenger.
 */
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using System.Linq.Expressions;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog
{
    /// <summary>
    /// Message published by each section's Notify with the section itself as sender, so subscribers
    /// can tell which section raised it.
    /// </summary>
    public class UpdateAdvancedScanSettingViewModelMessage : MvvmCross.Plugins.Messenger.MvxMessage
    {
        public UpdateAdvancedScanSettingViewModelMessage(object sender) : base(sender)
        {
        }
    }

    /// <summary>
    /// Defines a base view model.
    /// </summary>
    public abstract class AdvancedScanSettingViewModelBase : MvvmCross.Core.ViewModels.MvxViewModel
    {
        /// <param name="validity">Indicates whether the view model will use the new setting or set the old value back.</param>
        public abstract void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting);

        /// <summary>
        /// The three state properties below are assigned by each subclass constructor, and
        /// CurrentUIScanDisplaySetting is replaced again on every Reset.
        /// </summary>
        public UIScanDisplayCapability CurrentUIScanDisplayCapability { get; protected set; }
        public UIScanDisplaySetting CurrentUIScanDisplaySetting { get; protected set; }
        public UIScanDisplaySetting DefaultUIScanDisplaySetting { get; protected set; }

        protected AdvancedScanSettingViewModelBase()
        {
        }

        /// <summary>
        /// Resolves the messenger from the Mvx container on each call, so an IMvxMessenger must be
        /// registered before Notify runs.
        /// </summary>
        public void PublishMessage(MvvmCross.Plugins.Messenger.MvxMessage message)
        {
            Mvx.Resolve<MvvmCross.Plugins.Messenger.IMvxMessenger>().Publish(message);
        }

        /// <summary>
        /// Each subclass shown implements this by publishing an
        /// UpdateAdvancedScanSettingViewModelMessage with itself as sender.
        /// </summary>
        public abstract void Notify();

        /// <summary>
        /// In the subclasses shown, the new setting becomes CurrentUIScanDisplaySetting before the
        /// parts are reset, and the CurrentlySelected flag is not read.
        /// </summary>
        public abstract void Reset(UIScanDisplaySetting newSetting, bool CurrentlySelected);

        /// <summary>
        /// Contract used by the subclasses: take a setting, let each part write its option into it,
        /// and return the resulting setting for the caller to keep.
        /// </summary>
        public abstract UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting);
    }

    /// <summary>
    /// Hold objects and logics use to display and change "Scan Document Correction" settings.
    /// </summary>
    public class ScanDocumentCorrectionSettingViewModel : AdvancedScanSettingViewModelBase
    {
        /// <summary>
        /// Used only for its model name in the device table lookup behind CanLetterLegalMix; the
        /// imprinter part receives the IsHighEndModel flag separately in the constructor.
        /// </summary>
        private DeviceInfoCapability deviceInfoCapability;
        /// <summary>
        /// Resolved from the Mvx container in the constructor, so an IDeviceTableService
        /// registration must exist before this section is built.
        /// </summary>
        private IDeviceTableService deviceTableService;

        public bool CanAutoDiscardBlank
        {
            get
            {
                return CurrentUIScanDisplayCapability.CanDiscardBlankPage;
            }
        }

        public AutoDiscardBlankViewModel AutoDiscardBlankViewModel { get; private set;}


        public bool CanAdfAutoDeskew
        {
            get { return CurrentUIScanDisplayCapability.CanAdjustSkewedPage; }
        }

        public bool HasAutoColorDetectCapability
        {
            // True when the capability's color type list contains COLORTYPE_COLOR; this flag is
            // not one of the flags HasItem combines.
            get { return CurrentUIScanDisplayCapability.ScanColorTypeList.Contains(ScanColorType.COLORTYPE_COLOR); }
        }

        public AdfAutoDeskewViewModel AdfAutoDeskewViewModel { get; private set; }


        public bool CanAutoImageRotation
        {
            get
            {
                // The OCR check runs first and wins: if an IDisableOCRFunction is registered and
                // reports OCR disabled for the current device's model name, rotation is hidden
                // even when the capability allows it. The model name here comes from
                // ApplicationService.Instance.CurrentDevice, not from the DeviceInfoCapability
                // passed to the constructor.
                if (Mvx.CanResolve<IDisableOCRFunction>() &&
                    Mvx.Resolve<IDisableOCRFunction>().IsOCRFunctionDisabled(ApplicationService.Instance.CurrentDevice.ModelName))
                {
                    return false;
                }

                // Without a registered IDisableOCRFunction, or when it does not disable OCR, the
                // result is just the capability flag.
                return CurrentUIScanDisplayCapability.CanAdjustRotatedPage;
            }
        }

        public AutoImageRotationViewModel AutoImageRotationViewModel { get; private set; }

        public bool CanDetectPageEnd
        {
            get { return CurrentUIScanDisplayCapability.CanDetectPageEnd; }
        }

        public DetectPageEndViewModel DetectPageEndViewModel { get; private set; }


        public bool CanRemoveBleedThrough
        {
            get { return CurrentUIScanDisplayCapability.CanBleedThroughRemove; }
        }

        public RemoveBleedThroughViewModel RemoveBleedThroughViewModel { get; private set; }


        public bool CanFillEdge 
        {
            get { return CurrentUIScanDisplayCapability.CanFillEdge; }
        }

        public FillEdgeViewModel FillEdgeViewModel { get; private set; }


        public bool CanCutEdge
        {
            get { return CurrentUIScanDisplayCapability.CanCutEdge; }
        }

        public EdgeCutViewModel EdgeCutViewModel { get; private set; }


        public bool CanPunchHoleRemoval 
        {
            get { return CurrentUIScanDisplayCapability.CanPunchHoleRemoval; }
        }

        public PunchHoleRemovalViewModel PunchHoleRemovalViewModel { get; private set; }


        public AutoColorDetectAdjustmentViewModel AutoColorDetectAdjustmentViewModel { get; private set; }


        public ImprinterViewModel ImprinterViewModel { get; private set; }

        public bool CanLetterLegalMix
        {
            get
            {
                // All three conditions must hold: Letter_Legal is in the document size list, the
                // scanner supports auto detection, and the device table does not disable the mix
                // mode for this model. For example, a model listing Letter_Legal with
                // CanAutoDetection false yields false without querying the device table, because
                // && short-circuits.
                return CurrentUIScanDisplayCapability.DocumentSizeList.Contains(DocumentSize.Letter_Legal)
                    && (CurrentUIScanDisplayCapability.CanAutoDetection
                        && !deviceTableService.ShouldDisableLetterLegalMixMode(deviceInfoCapability.ModelName));
            }
        }

        public LetterLegalMixViewModel LetterLegalMixViewModel { get; private set; }
        /// <summary>
        /// True when at least one of the eight flags listed is true. CanPunchHoleRemoval,
        /// HasAutoColorDetectCapability and the imprinter do not take part, so a model whose only
        /// option is punch-hole removal yields false.
        /// </summary>
        public bool HasItem => CanAutoDiscardBlank || CanAdfAutoDeskew || CanAutoImageRotation || CanDetectPageEnd || CanRemoveBleedThrough
                || CanFillEdge || CanCutEdge || CanLetterLegalMix;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="uiScanDisplayCapability">The scan capability of current scanner model.</param>
        /// <param name="currentUIScanDisplaySetting">Current scan settings.</param>
        /// <param name="defaultUIScanDisplaySetting">Default scan settings.</param>
        public ScanDocumentCorrectionSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting, DeviceInfoCapability deviceInfo, ScanParametersPanelViewModel.ScanSettingMode scanSettingMode)
        {
            // The base state and the two fields are set before any part is built, because the Can
            // properties read them and bindings may query them as soon as the view model exists.
            this.CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            this.CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            this.DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;

            // CanLetterLegalMix calls into this service on every read, so it has to be resolved
            // here rather than lazily.
            deviceTableService = Mvx.Resolve<IDeviceTableService>();
            deviceInfoCapability = deviceInfo;

            // Every part receives the same capability, current and default setting objects, so all
            // parts start from one shared state.
            AutoDiscardBlankViewModel = new AutoDiscardBlankViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            AdfAutoDeskewViewModel = new AdfAutoDeskewViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            AutoImageRotationViewModel = new AutoImageRotationViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            DetectPageEndViewModel = new DetectPageEndViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            RemoveBleedThroughViewModel = new RemoveBleedThroughViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            FillEdgeViewModel = new FillEdgeViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            EdgeCutViewModel = new EdgeCutViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            PunchHoleRemovalViewModel = new PunchHoleRemovalViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            AutoColorDetectAdjustmentViewModel = new AutoColorDetectAdjustmentViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            // The imprinter is the only part here that also receives the scan setting mode and the
            // IsHighEndModel flag, so deviceInfo must be non-null at this point.
            ImprinterViewModel = new ImprinterViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting, scanSettingMode, deviceInfo.IsHighEndModel);
            LetterLegalMixViewModel = new LetterLegalMixViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
        }

        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // Each part receives the previous part's result, so if two parts wrote the same field,
            // the one later in this order would win.
            UIScanDisplaySetting result = uiScanDisplaySetting;
            result = AutoDiscardBlankViewModel.GetUIScanDisplaySetting(result);
            result = AdfAutoDeskewViewModel.GetUIScanDisplaySetting(result);
            result = AutoImageRotationViewModel.GetUIScanDisplaySetting(result);
            result = DetectPageEndViewModel.GetUIScanDisplaySetting(result);
            result = RemoveBleedThroughViewModel.GetUIScanDisplaySetting(result);
            result = FillEdgeViewModel.GetUIScanDisplaySetting(result);
            result = EdgeCutViewModel.GetUIScanDisplaySetting(result);
            result = PunchHoleRemovalViewModel.GetUIScanDisplaySetting(result);
            result = AutoColorDetectAdjustmentViewModel.GetUIScanDisplaySetting(result);
            result = ImprinterViewModel.GetUIScanDisplaySetting(result);
            result = LetterLegalMixViewModel.GetUIScanDisplaySetting(result);
            return result;
        }

        /// <summary>
        /// Publishes through the base PublishMessage, so it depends on the messenger registration
        /// noted there.
        /// </summary>
        public override void Notify()
        {
            PublishMessage(new UpdateAdvancedScanSettingViewModelMessage(this));
        }

        public override void Reset(UIScanDisplaySetting newSetting, bool CurrentlySelected)
        {
            // The new setting is stored first, so the Can flags and any later reads of
            // CurrentUIScanDisplaySetting see it while the parts are being reset.
            CurrentUIScanDisplaySetting = newSetting;
            AutoDiscardBlankViewModel.Reset(newSetting);
            AdfAutoDeskewViewModel.Reset(newSetting);
            AutoImageRotationViewModel.Reset(newSetting);
            DetectPageEndViewModel.Reset(newSetting);
            RemoveBleedThroughViewModel.Reset(newSetting);
            FillEdgeViewModel.Reset(newSetting);
            EdgeCutViewModel.Reset(newSetting);
            PunchHoleRemovalViewModel.Reset(newSetting);
            AutoColorDetectAdjustmentViewModel.Reset(newSetting);
            ImprinterViewModel.Reset(newSetting);
            LetterLegalMixViewModel.Reset(newSetting);
        }

        /// <summary>
        /// Passes the same validity and setting to all eleven parts in the constructor's order; the
        /// section itself keeps no state from this call.
        /// </summary>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            AutoDiscardBlankViewModel.Update(validity, newSetting);
            AdfAutoDeskewViewModel.Update(validity, newSetting);
            AutoImageRotationViewModel.Update(validity, newSetting);
            DetectPageEndViewModel.Update(validity, newSetting);
            RemoveBleedThroughViewModel.Update(validity, newSetting);
            FillEdgeViewModel.Update(validity, newSetting);
            EdgeCutViewModel.Update(validity, newSetting);
            PunchHoleRemovalViewModel.Update(validity, newSetting);
            AutoColorDetectAdjustmentViewModel.Update(validity, newSetting);
            ImprinterViewModel.Update(validity, newSetting);
            LetterLegalMixViewModel.Update(validity, newSetting);
        }
    }

    /// <summary>
    /// Hold objects and logics use to display and change "Scan Image Correction" settings.
    /// </summary>
    public class ScanImageCorrectionSettingViewModel : AdvancedScanSettingViewModelBase
    {
        /// <summary>
        /// Backing field, set once in the constructor as the opposite of ShouldShowColorTone, so
        /// either the brightness and contrast sliders or the tone panels are shown, never both.
        /// </summary>
        private bool _shouldShowBrightness_Contrast;

        /// <summary>
        /// Specify whether the scan displays and takes the value of "Brightness" and "Contrast" parameters.
        /// </summary>
        public bool ShouldShowBrightness_Contrast
        {
            get { return _shouldShowBrightness_Contrast; }
            set
            {
                // Raises PropertyChanged only when the value changes, so assigning the same value
                // twice does not refresh the bound view.
                if (_shouldShowBrightness_Contrast != value)
                {
                    _shouldShowBrightness_Contrast = value;
                    this.RaisePropertyChanged(() => this.ShouldShowBrightness_Contrast);
                }
            }
        }

        /// <summary>
        /// Reads and writes go straight to CurrentUIScanDisplaySetting, so a change here alters the
        /// setting object that was passed in, not a private copy held by this view model.
        /// </summary>
        public int Brightness
        {
            get
            {
                return this.CurrentUIScanDisplaySetting.Brightness;
            }
            set
            {
                // Out-of-range values are clamped rather than rejected: for example 70 is stored
                // as 50 and -80 as -50, and PropertyChanged is raised even when the stored value
                // does not change.
                if (value > this.BrightnessUpperLimit)
                {
                    value = this.BrightnessUpperLimit;
                }
                else if (value < this.BrightnessLowerLimit)
                {
                    value = this.BrightnessLowerLimit;
                }

                this.CurrentUIScanDisplaySetting.Brightness = value;
                this.RaisePropertyChanged(() => this.Brightness);
            }
        }

        public int BrightnessUpperLimit
        {
            get
            {
                // Brightness range is the fixed interval -50 to 50 for every scanner, independent
                // of the capability.
                return 50;
            }
        }

        public int BrightnessLowerLimit
        {
            get
            {
                return -50;
            }
        }

        public int BrightnessChange
        {
            get
            {
                // Step size of 1 for the brightness control.
                return 1;
            }
        }

        public int BrightnessTickFrequency
        {
            get
            {
                // With the limits shown this is (50 - (-50)) / 2 = 50, giving ticks at -50, 0 and
                // 50.
                return (this.BrightnessUpperLimit - this.BrightnessLowerLimit) / 2;
            }
        }

        /// <summary>
        /// Same pattern as Brightness: stored directly in CurrentUIScanDisplaySetting after
        /// clamping to the contrast limits.
        /// </summary>
        public int Contrast
        {
            get
            {
                return this.CurrentUIScanDisplaySetting.Contrast;
            }
            set
            {
                // For example, a value of 51 is stored as 50 and -51 as -50; PropertyChanged fires
                // on every set.
                if (value > this.ContrastUpperLimit)
                {
                    value = this.ContrastUpperLimit;
                }
                else if (value < this.ContrastLowerLimit)
                {
                    value = this.ContrastLowerLimit;
                }

                this.CurrentUIScanDisplaySetting.Contrast = value;
                this.RaisePropertyChanged(() => this.Contrast);
            }
        }

        public int ContrastUpperLimit
        {
            get
            {
                // Contrast shares the fixed -50 to 50 range with brightness.
                return 50;
            }
        }

        public int ContrastLowerLimit
        {
            get
            {
                return -50;
            }
        }

        public int ContrastChange
        {
            get
            {
                // Step size of 1 for the contrast control.
                return 1;
            }
        }

        public int ContrastTickFrequency
        {
            get
            {
                // With the limits shown this evaluates to 50, as for brightness.
                return (this.ContrastUpperLimit - this.ContrastLowerLimit) / 2;
            }
        }

        /// <summary>
        /// Backing field, set in the constructor from the shadow, highlight and gamma capability
        /// flags.
        /// </summary>
        private bool _shouldShowColorTone;

        /// <summary>
        /// Specify whether the scan shows "Color Tone Adjustment" panel and "Error Dither High Bit" panel.
        /// </summary>
        public bool ShouldShowColorTone
        {
            get { return _shouldShowColorTone; }
            set
            {
                // Raises PropertyChanged only on an actual change of value.
                if (_shouldShowColorTone != value)
                {
                    _shouldShowColorTone = value;
                    this.RaisePropertyChanged(() => this.ShouldShowColorTone);
                }
            }
        }

        public ColorToneAdjustmentViewModel ColorToneAdjustmentViewModel { get; set; }

        public ErrorDiffusionToneAdjustmentViewModel ErrorDiffusionToneAdjustmentViewModel { get; set; }

        /// <summary>
        /// Specify whether the scan displays "Drop-Out Color" panel.
        /// If the scan doesn't have capability of "Specify Color Drop" and "Custom Color Drop" both, the panel will be hide.
        /// </summary>
        public bool CanDropOutColor
        {
            get
            {
                // Either drop capability alone is enough to show the panel.
                return this.CurrentUIScanDisplayCapability.CanSpecifyColorDrop || this.CurrentUIScanDisplayCapability.CanCustomColorDrop;
            }
        }

        public DropOutColorViewModel DropOutColorViewModel { get; set; }

        /// <summary>
        /// Specify whether the scan displays "Edge Enhancement" panel.
        /// </summary>
        public bool CanEdgeEnhancement
        {
            get
            {
                // Read straight from the capability on every access.
                return this.CurrentUIScanDisplayCapability.CanEnhanceEdge;
            }
        }

        public EdgeEnhancementViewModel EdgeEnhancementViewModel { get; set; }

        /// <summary>
        /// Specify whether the scan displays "Moire Removal" panel.
        /// </summary>
        public bool CanMoireRemoval
        {
            get
            {
                // Read straight from the capability on every access.
                return this.CurrentUIScanDisplayCapability.CanMoireRemoval;
            }
        }

        public MoireRemovalViewModel MoireRemovalViewModel { get; set; }

        /// <summary>
        /// Specify whether the scan displays "Moire Filter" panel.
        /// </summary>
        public bool CanMoireFilter
        {
            get
            {
                // Read straight from the capability on every access.
                return this.CurrentUIScanDisplayCapability.CanMoireFilter;
            }
        }

        public MoireFilterViewModel MoireFilterViewModel { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="uiScanDisplayCapability">The scan capability of current scanner model.</param>
        /// <param name="currentUIScanDisplaySetting">Current scan settings.</param>
        /// <param name="defaultUIScanDisplaySetting">Default scan settings.</param>
        public ScanImageCorrectionSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            this.CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            this.CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            this.DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;

            // The tone panel appears if the scanner can adjust at least one of shadow, highlight
            // or gamma; brightness and contrast are then hidden by the next line.
            this.ShouldShowColorTone = uiScanDisplayCapability.CanAdjustShadow
                || uiScanDisplayCapability.CanAdjustHighLight
                || uiScanDisplayCapability.CanAdjustGamma;
            this.ShouldShowBrightness_Contrast = !this.ShouldShowColorTone;

            // Assigning the setting's own values back through the properties clamps any stored
            // value outside -50 to 50 and raises change notifications before the parts are
            // created.
            this.Brightness = currentUIScanDisplaySetting.Brightness;
            this.Contrast = currentUIScanDisplaySetting.Contrast;

            this.ColorToneAdjustmentViewModel = new ColorToneAdjustmentViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            this.ErrorDiffusionToneAdjustmentViewModel = new ErrorDiffusionToneAdjustmentViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);

            this.DropOutColorViewModel = new DropOutColorViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            this.EdgeEnhancementViewModel = new EdgeEnhancementViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);

            this.MoireRemovalViewModel = new MoireRemovalViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            this.MoireFilterViewModel = new MoireFilterViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
        }

        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // Only the visible controls contribute: in tone mode the two tone parts fill the
            // setting, otherwise brightness and contrast are copied from the current setting.
            if (this.ShouldShowColorTone)
            {
                uiScanDisplaySetting = this.ColorToneAdjustmentViewModel.GetUIScanDisplaySetting(uiScanDisplaySetting);
                uiScanDisplaySetting = this.ErrorDiffusionToneAdjustmentViewModel.GetUIScanDisplaySetting(uiScanDisplaySetting);
            }
            else
            {
                // This writes into the object passed in, so the caller's setting object changes as
                // well as being returned.
                uiScanDisplaySetting.Brightness = this.CurrentUIScanDisplaySetting.Brightness;
                uiScanDisplaySetting.Contrast = this.CurrentUIScanDisplaySetting.Contrast;
            }
            // The drop-out, edge enhancement and moire parts always run, whichever of the two
            // modes above was taken.
            uiScanDisplaySetting = this.DropOutColorViewModel.GetUIScanDisplaySetting(uiScanDisplaySetting);
            uiScanDisplaySetting = this.EdgeEnhancementViewModel.GetUIScanDisplaySetting(uiScanDisplaySetting);
            uiScanDisplaySetting = this.MoireRemovalViewModel.GetUIScanDisplaySetting(uiScanDisplaySetting);
            uiScanDisplaySetting = this.MoireFilterViewModel.GetUIScanDisplaySetting(uiScanDisplaySetting);
            return uiScanDisplaySetting;
        }

        /// <summary>
        /// Publishes through the base PublishMessage, so it depends on the messenger registration
        /// noted there.
        /// </summary>
        public override void Notify()
        {
            PublishMessage(new UpdateAdvancedScanSettingViewModelMessage(this));
        }

        public override void Reset(UIScanDisplaySetting newSetting, bool CurrentlySelected)
        {
            // Assigned first so that the else branch below reads brightness and contrast from the
            // new setting.
            CurrentUIScanDisplaySetting = newSetting;

            // Follows the same split as GetUIScanDisplaySetting: the tone parts are reset only in
            // tone mode.
            if(this.ShouldShowColorTone)
            {
                this.ColorToneAdjustmentViewModel.Reset(newSetting);
                this.ErrorDiffusionToneAdjustmentViewModel.Reset(newSetting);
            }
            else
            {
                // Reassigns the new setting's own values through the clamping setters, so for
                // example a Brightness of -80 in newSetting becomes -50 there, and the bound
                // controls are notified.
                this.Brightness = this.CurrentUIScanDisplaySetting.Brightness;
                this.Contrast = this.CurrentUIScanDisplaySetting.Contrast;
            }

            this.DropOutColorViewModel.Reset(newSetting);
            this.EdgeEnhancementViewModel.Reset(newSetting);
            this.MoireRemovalViewModel.Reset(newSetting);
            this.MoireFilterViewModel.Reset(newSetting);
        }

        /// <summary>
        /// Unlike Reset and GetUIScanDisplaySetting, this forwards to the two tone parts whatever
        /// ShouldShowColorTone is, and brightness and contrast are not touched here.
        /// </summary>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            this.ColorToneAdjustmentViewModel.Update(validity, newSetting);
            this.ErrorDiffusionToneAdjustmentViewModel.Update(validity, newSetting);

            this.DropOutColorViewModel.Update(validity, newSetting);
            this.EdgeEnhancementViewModel.Update(validity, newSetting);
            this.MoireRemovalViewModel.Update(validity, newSetting);
            this.MoireFilterViewModel.Update(validity, newSetting);
        }
    }

    /// <summary>
    /// Hold objects and logics use to display and change "Scan Feed" settings.
    /// </summary>
    public class ScanFeedSettingViewModel : AdvancedScanSettingViewModelBase
    {
        /// <summary>
        /// Assigned only in the constructor; CanContinuousScan and CanTwoinoneScan compare against
        /// it.
        /// </summary>
        private ScanParametersPanelViewModel.ScanSettingMode scanSettingMode;
        private DeviceInfoCapability deviceInfoCapability;
        /// <summary>
        /// Resolved in the constructor; CanSpecialScanMode and CanTwoinoneScan call into it each
        /// time they are read.
        /// </summary>
        private IDeviceTableService deviceTableService;

        public bool CanMultiFeedDetection
        {
            get { return this.CurrentUIScanDisplayCapability.CanMultiFeedDetection; }
        }

        public MultiFeedDetectionViewModel MultiFeedDetectionViewModel { get; private set; }

        public bool CanSpecialScanMode
        {
            get
            {
                // The carrier sheet path decides first: if the scanner supports carrier sheets and
                // the device table does not disable them for this model, the result is true
                // without checking plastic cards.
                if (!CurrentUIScanDisplayCapability.CanCarrieSheet || deviceTableService.ShouldDisableCarrieSheetMode(deviceInfoCapability.ModelName))
                {
                    // Otherwise, ADF or card-slot plastic card support also yields true, and only
                    // when neither exists does the 600 DPI plastic card flag decide. For example,
                    // no carrier sheet, no ADF or card-slot card, but CanADF600DPIPlasticCard true
                    // gives true.
                    if (!CurrentUIScanDisplayCapability.CanADFPlasticCard && !CurrentUIScanDisplayCapability.CanCardSlotPlasticCard)
                    {
                        return CurrentUIScanDisplayCapability.CanADF600DPIPlasticCard;
                    }
                }
                return true;
            }
        }

        public SpecialScanModeViewModel SpecialScanModeViewModel { get; private set; }

        public bool CanContinuousScan
        {
            // Continuous scan is offered only in Normal mode; every other mode yields false
            // whatever the capability.
            get { return this.scanSettingMode == ScanParametersPanelViewModel.ScanSettingMode.Normal; }
        }

        public ContinuousScanViewModel ContinuousScanViewModel { get; private set; }

        public bool CanSingleScan
        {
            get { return this.CurrentUIScanDisplayCapability.CanSingleScan; }
        }

        public SingleScanViewModel SingleScanViewModel { get; private set; }

        public bool CanTwoinoneScan
        {
            // False only when the mode is Push or ButtonRegistration and the device table disables
            // two-in-one for push scan on this device; in Normal mode the device table is not
            // queried and the result is true.
            get { return !((this.scanSettingMode == ScanParametersPanelViewModel.ScanSettingMode.Push
                            || this.scanSettingMode == ScanParametersPanelViewModel.ScanSettingMode.ButtonRegistration)
                            && deviceTableService.ShouldDisableTwoinoneScanForPushScan(deviceInfoCapability)); }
        }

        public TwoInOneScanViewModel TwoInOneScanViewModel { get; private set; }

        public bool Can1To2Scan
        {
            // Read straight from the capability on every access.
            get { return CurrentUIScanDisplayCapability.CanCompletion1To2; }
        }

        public OneToTwoScanViewModel OneToTwoScanViewModel { get; private set; }

        public bool CanLowSpeed
        {
            // Read straight from the capability on every access.
            get { return this.CurrentUIScanDisplayCapability.CanLowSpeedMode; }
        }

        public LowSpeedModeViewModel LowSpeedModeViewModel { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="uiScanDisplayCapability">The scan capability of current scanner model.</param>
        /// <param name="currentUIScanDisplaySetting">Current scan settings.</param>
        /// <param name="defaultUIScanDisplaySetting">Default scan settings.</param>

        public ScanFeedSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting, ScanParametersPanelViewModel.ScanSettingMode mode, DeviceInfoCapability deviceInfo)
        {
            // The mode, capability, service and device info are assigned before the parts, because
            // the constructor evaluates Can1To2Scan and CanTwoinoneScan, which read them.
            this.scanSettingMode = mode;
            CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;

            deviceTableService = Mvx.Resolve<IDeviceTableService>();
            deviceInfoCapability = deviceInfo;

            this.MultiFeedDetectionViewModel = new MultiFeedDetectionViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            // Special scan mode and continuous scan also receive the device info; continuous scan
            // additionally receives the mode.
            this.SpecialScanModeViewModel = new SpecialScanModeViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting, deviceInfo);
            this.ContinuousScanViewModel = new ContinuousScanViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting, deviceInfo, mode);
            // The two-in-one part receives the Can1To2Scan flag, and the one-to-two part the
            // CanTwoinoneScan flag, each as a bool evaluated once here, so later capability
            // changes do not reach these parts.
            this.TwoInOneScanViewModel = new TwoInOneScanViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting, this.Can1To2Scan);
            this.OneToTwoScanViewModel = new OneToTwoScanViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting, CanTwoinoneScan);
            this.SingleScanViewModel = new SingleScanViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            this.LowSpeedModeViewModel = new LowSpeedModeViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
        }

        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // Each part receives the previous part's result, so where two parts wrote the same
            // field the later one in this order would win.
            uiScanDisplaySetting = this.MultiFeedDetectionViewModel.GetUIScanDisplaySetting(uiScanDisplaySetting);
            uiScanDisplaySetting = this.SpecialScanModeViewModel.GetUIScanDisplaySetting(uiScanDisplaySetting);
            uiScanDisplaySetting = this.ContinuousScanViewModel.GetUIScanDisplaySetting(uiScanDisplaySetting);
            uiScanDisplaySetting = this.TwoInOneScanViewModel.GetUIScanDisplaySetting(uiScanDisplaySetting);
            uiScanDisplaySetting = this.OneToTwoScanViewModel.GetUIScanDisplaySetting(uiScanDisplaySetting);
            uiScanDisplaySetting = this.SingleScanViewModel.GetUIScanDisplaySetting(uiScanDisplaySetting);
            uiScanDisplaySetting = this.LowSpeedModeViewModel.GetUIScanDisplaySetting(uiScanDisplaySetting);

            return uiScanDisplaySetting;
        }

        /// <summary>
        /// Publishes through the base PublishMessage, so it depends on the messenger registration
        /// noted there.
        /// </summary>
        public override void Notify()
        {
            PublishMessage(new UpdateAdvancedScanSettingViewModelMessage(this));
        }

        public override void Reset(UIScanDisplaySetting newSetting, bool CurrentlySelected)
        {
            // The new setting is stored before the parts are reset, so reads through this section
            // see the new object from here on.
            CurrentUIScanDisplaySetting = newSetting;
            this.MultiFeedDetectionViewModel.Reset(newSetting);
            this.SpecialScanModeViewModel.Reset(newSetting);
            this.ContinuousScanViewModel.Reset(newSetting);
            this.TwoInOneScanViewModel.Reset(newSetting);
            this.OneToTwoScanViewModel.Reset(newSetting);
            this.SingleScanViewModel.Reset(newSetting);
            this.LowSpeedModeViewModel.Reset(newSetting);
        }

        /// <summary>
        /// Forwards the same validity and setting to all seven parts in the same order as
        /// GetUIScanDisplaySetting.
        /// </summary>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            this.MultiFeedDetectionViewModel.Update(validity, newSetting);
            this.SpecialScanModeViewModel.Update(validity, newSetting);
            this.ContinuousScanViewModel.Update(validity, newSetting);
            this.TwoInOneScanViewModel.Update(validity, newSetting);
            this.OneToTwoScanViewModel.Update(validity, newSetting);
            this.SingleScanViewModel.Update(validity, newSetting);
            this.LowSpeedModeViewModel.Update(validity, newSetting);
        }
    }
}
