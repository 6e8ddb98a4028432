// Written from its callers (UIScanDisplaySetting derives from it; the scan setting services, validators and view models
// read and write it): the scan settings as the screens handle them, converted from and to the device's ScanParam.
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;

namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// One scan's settings, field by field as the setting screens show them. Built from a ScanParam and turned back into
    /// one with GetScanParam.
    /// </summary>
    public class UIScanSetting
    {
        /// <summary>
        /// The properties are plain storage. The mapping to and from ScanParam lives in the
        /// ScanParam constructor, GetScanParam, GetScanAdvancedOption and
        /// GetScanImageQualityOption, so any property added here needs a line in each of them and
        /// in the copy constructor.
        /// </summary>
        public ScanColorType ScanColorType { get; set; }
        public Resolution Resolution { get; set; }
        public Duplex Duplex { get; set; }
        /// <summary>
        /// Read as ScanPages == 1. It is written back as 1 only when the capability also allows
        /// single scan, and otherwise as 0.
        /// </summary>
        public bool ShouldSingleScan { get; set; }
        public ScanPaperSource ScanPaperSource { get; set; }
        /// <summary>
        /// These five are virtual, so a derived class can change how they are stored.
        /// GetScanAdvancedOption reads them through the property, so an override also changes what
        /// is sent to the device.
        /// </summary>
        public virtual DocumentSize DocumentSize { get; set; }
        public virtual bool IsAutoDetection { get; set; }
        public virtual bool ShouldThickText { get; set; }
        public virtual int ThickTextLevel { get; set; }
        public virtual bool ShouldDotTextCombine { get; set; }
        /// <summary>
        /// One switch covers both automatic and manual rotation; ManualRotateDegree decides which
        /// of the two GetScanAdvancedOption turns on.
        /// </summary>
        public bool ShouldAdjustRotatedPage { get; set; }
        /// <summary>
        /// Takes effect only together with ShouldBleedThroughRemoval, where it chooses between the
        /// two smoothing types; it is not sent when bleed-through removal is off.
        /// </summary>
        public bool ShouldBackgroundRemoval { get; set; }
        public int AutoColorDetectAdjustmentColorLevel { get; set; }
        public int AutoColorDetectAdjustmentMonoGrayLevel { get; set; }
        public bool AutoColorToneAdjustment { get; set; }
        /// <summary>
        /// Held as int here but as uint in ScanImageQualityOption; both directions use a plain
        /// cast.
        /// </summary>
        public int BWThresholdAdjustmentLevel { get; set; }
        public int BackgroundRemovalLevel { get; set; }
        public int Brightness { get; set; }
        public int Contrast { get; set; }
        public int ErrorDiffusionBrightness { get; set; }
        public int ErrorDiffusionContrast { get; set; }
        public float Gamma { get; set; }
        public int Highlight { get; set; }
        public int Shadow { get; set; }
        /// <summary>
        /// Loaded from the same device flag as EdgeCutFlag; only EdgeCutFlag is written back to the
        /// device.
        /// </summary>
        public bool EdgeCut { get; set; }
        public bool EdgeCutFlag { get; set; }
        public EdgeRectSize EdgeCutRect { get; set; }
        public float EdgeCutRectLeft { get; set; }
        public float EdgeCutRectTop { get; set; }
        public float EdgeCutRectRight { get; set; }
        public float EdgeCutRectBottom { get; set; }
        public bool EdgeFillFlag { get; set; }
        public ScanAdvancedOption.Types.FillColor EdgeFillColor { get; set; }
        public EdgeRectSize EdgeFillRect { get; set; }
        public float EdgeFillRectLeft { get; set; }
        public float EdgeFillRectTop { get; set; }
        public float EdgeFillRectRight { get; set; }
        public float EdgeFillRectBottom { get; set; }
        public bool ShouldSaveIndex { get; set; }
        public string IndexContent1 { get; set; }
        public string IndexContent2 { get; set; }
        public System.Collections.Generic.List<IndexFileSetting.Types.IndexDataType> IndexDataTypeList { get; set; }
        public string IndexFileName { get; set; }
        public IndexFileSetting.Types.IndexFileType IndexFileType { get; set; }
        public string IndexFolderPath { get; set; }
        public IndexFileSetting.Types.FolderPathType IndexFolderPathType { get; set; }
        public IndexFileSetting.Types.OutputSettingsType IndexOutputSettingsType { get; set; }
        public bool IndexShouldAddIndexDataName { get; set; }
        public bool IndexShouldOnlyAddFirtPage { get; set; }
        public bool IndexShouldOverwrite { get; set; }
        public bool IndexShouldUseAdvancedRule { get; set; }
        public bool IndexShouldUseEnglishCalendar { get; set; }
        public bool ManualRotate { get; set; }
        public bool PlasticCardInvertBack { get; set; }
        public ScanAdvancedOption.Types.RotateDegree PlasticCardModeRotateDegree { get; set; }
        public ScanAdvancedOption.Types.Scan2in1Method PlasticCardScan2in1Method { get; set; }
        public string ShouldAdjustRotatedPageLanguage { get; set; }
        public bool ShouldBlackWhiteInversion { get; set; }
        public bool ShouldColorProfile { get; set; }
        public bool ShouldColorToneAdjustment { get; set; }
        public bool ShouldDropOutColor { get; set; }
        public bool ShouldErrorDiffusionToneAdjustment { get; set; }
        public bool ShouldMultiFeedDetection { get; set; }
        public bool ShowDiscardedBlankPagesCount { get; set; }
        public bool DetectPageEnd { get; set; }
        public bool ShouldDiscardBlankPage { get; set; }
        public int AutoDiscardBlankLevel { get; set; }
        public bool ShouldAdjustSkewedPage { get; set; }
        public bool ShouldBleedThroughRemoval { get; set; }
        public int BleedThroughRemovalLevel { get; set; }
        public ScanAdvancedOption.Types.DropColor DropColor { get; set; }
        public DropOutCustomColor DropOutCustmColor { get; set; }
        public bool ShouldEdgeEnhancement { get; set; }
        public int EdgeEnhancementLevel { get; set; }
        public bool ShouldMoireRemoval { get; set; }
        public bool ShouldMoireFilter { get; set; }
        public int MoireFilterLevel { get; set; }
        /// <summary>
        /// These two are nullable: null means the device parameters carried no value, and
        /// GetScanAdvancedOption then leaves the option unset instead of sending false.
        /// </summary>
        public bool? ShouldCarrieSheet { get; set; }
        public bool? ShouldPlasticCard { get; set; }
        public bool ShouldContinuousScan { get; set; }
        public bool ShouldElravoTwoInOneScan { get; set; }
        public ScanAdvancedOption.Types.Scan2in1Method ElravoScanTwoinoneMethod { get; set; }
        public bool ShouldLetterLegalMix { get; set; }
        public bool ShouldLowSpeed { get; set; }
        public uint LowSpeedModeDelayTime { get; set; }
        public ScanAdvancedOption.Types.RotateDegree ManualRotateDegree { get; set; }
        public bool ShouldPunchHoleRemoval { get; set; }
        public ScanAdvancedOption.Types.FillColor PunchHoleRemovalFillColor { get; set; }
        public bool ShouldImprinter { get; set; }
        public ScanAdvancedOption.Types.PrintPage ImprinterPrintPage { get; set; }
        public string ImprinterString { get; set; }
        public bool ImprinterUseEnglishCalendar { get; set; }
        public bool ImprinterIsAdvancedRule { get; set; }
        public ScanAdvancedOption.Types.Position ImprinterPosition { get; set; }
        public uint ImprinterCustomPositionX { get; set; }
        public uint ImprinterCustomPositionY { get; set; }
        public ScanAdvancedOption.Types.RotateDegree ImprinterRotateDegree { get; set; }
        public string ImprinterFont { get; set; }
        public uint ImprinterFontSize { get; set; }
        public ScanAdvancedOption.Types.Style ImprinterStyle { get; set; }
        public float ImprinterBrightness { get; set; }
        public uint ImprinterTransparency { get; set; }
        public bool ShouldNoiseReduction { get; set; }
        public int NoiseReductionLevel { get; set; }
        public bool ShouldRuledLineRemoval { get; set; }
        public ScanAdvancedOption.Types.Direction RuledLineRemovalDirection { get; set; }
        public uint RuledLineRemovalMinLength { get; set; }
        public float RuledLineRemovalDashLength { get; set; }
        public bool ContinuousScanResumeTimingIsAuto { get; set; }
        public uint ContinuousScanTimeOut { get; set; }
        public uint ContinuousScanFeedDelay { get; set; }
        public bool ShouldScan1To2 { get; set; }
        public ScanAdvancedOption.Types.Scan1to2Method Scan1To2Method { get; set; }
        /// <summary>
        /// These start as the protobuf default instances, so they are not null on a new object;
        /// GetScanAdvancedOption still checks for null because the setters can assign it.
        /// </summary>
        public MetadataSetting MetadataSetting { get; set; } = MetadataSetting.DefaultInstance;
        public IndexFileSetting IndexFileSetting { get; set; } = IndexFileSetting.DefaultInstance;
        public SeparationSetting SeparationSetting { get; set; } = SeparationSetting.DefaultInstance;

        /// <summary>
        /// Leaves every property at its type default except the three settings above. Resolution
        /// stays null, and GetScanParam then substitutes 300 dpi.
        /// </summary>
        public UIScanSetting()
        {
        }

        /// <summary>Copies every field of s.</summary>
        public UIScanSetting(UIScanSetting s)
        {
            // A null source throws ArgumentNullException before any property is copied.
            if (s == null)
            {
                throw new System.ArgumentNullException("s");
            }
            // The copy goes member by member. Reference-typed values such as Resolution,
            // DocumentSize, IndexDataTypeList and the three settings objects are shared with s,
            // not duplicated, so an edit to the list through one object is seen through the other.
            this.ScanColorType = s.ScanColorType;
            this.Resolution = s.Resolution;
            this.Duplex = s.Duplex;
            this.ShouldSingleScan = s.ShouldSingleScan;
            this.ScanPaperSource = s.ScanPaperSource;
            this.DocumentSize = s.DocumentSize;
            this.IsAutoDetection = s.IsAutoDetection;
            this.ShouldThickText = s.ShouldThickText;
            this.ThickTextLevel = s.ThickTextLevel;
            this.ShouldDotTextCombine = s.ShouldDotTextCombine;
            this.ShouldAdjustRotatedPage = s.ShouldAdjustRotatedPage;
            this.ShouldBackgroundRemoval = s.ShouldBackgroundRemoval;
            this.AutoColorDetectAdjustmentColorLevel = s.AutoColorDetectAdjustmentColorLevel;
            this.AutoColorDetectAdjustmentMonoGrayLevel = s.AutoColorDetectAdjustmentMonoGrayLevel;
            this.AutoColorToneAdjustment = s.AutoColorToneAdjustment;
            this.BWThresholdAdjustmentLevel = s.BWThresholdAdjustmentLevel;
            this.BackgroundRemovalLevel = s.BackgroundRemovalLevel;
            this.Brightness = s.Brightness;
            this.Contrast = s.Contrast;
            this.ErrorDiffusionBrightness = s.ErrorDiffusionBrightness;
            this.ErrorDiffusionContrast = s.ErrorDiffusionContrast;
            this.Gamma = s.Gamma;
            this.Highlight = s.Highlight;
            this.Shadow = s.Shadow;
            this.EdgeCut = s.EdgeCut;
            this.EdgeCutFlag = s.EdgeCutFlag;
            this.EdgeCutRect = s.EdgeCutRect;
            this.EdgeCutRectLeft = s.EdgeCutRectLeft;
            this.EdgeCutRectTop = s.EdgeCutRectTop;
            this.EdgeCutRectRight = s.EdgeCutRectRight;
            this.EdgeCutRectBottom = s.EdgeCutRectBottom;
            this.EdgeFillFlag = s.EdgeFillFlag;
            this.EdgeFillColor = s.EdgeFillColor;
            this.EdgeFillRect = s.EdgeFillRect;
            this.EdgeFillRectLeft = s.EdgeFillRectLeft;
            this.EdgeFillRectTop = s.EdgeFillRectTop;
            this.EdgeFillRectRight = s.EdgeFillRectRight;
            this.EdgeFillRectBottom = s.EdgeFillRectBottom;
            this.ShouldSaveIndex = s.ShouldSaveIndex;
            this.IndexContent1 = s.IndexContent1;
            this.IndexContent2 = s.IndexContent2;
            this.IndexDataTypeList = s.IndexDataTypeList;
            this.IndexFileName = s.IndexFileName;
            this.IndexFileType = s.IndexFileType;
            this.IndexFolderPath = s.IndexFolderPath;
            this.IndexFolderPathType = s.IndexFolderPathType;
            this.IndexOutputSettingsType = s.IndexOutputSettingsType;
            this.IndexShouldAddIndexDataName = s.IndexShouldAddIndexDataName;
            this.IndexShouldOnlyAddFirtPage = s.IndexShouldOnlyAddFirtPage;
            this.IndexShouldOverwrite = s.IndexShouldOverwrite;
            this.IndexShouldUseAdvancedRule = s.IndexShouldUseAdvancedRule;
            this.IndexShouldUseEnglishCalendar = s.IndexShouldUseEnglishCalendar;
            this.ManualRotate = s.ManualRotate;
            this.PlasticCardInvertBack = s.PlasticCardInvertBack;
            this.PlasticCardModeRotateDegree = s.PlasticCardModeRotateDegree;
            this.PlasticCardScan2in1Method = s.PlasticCardScan2in1Method;
            this.ShouldAdjustRotatedPageLanguage = s.ShouldAdjustRotatedPageLanguage;
            this.ShouldBlackWhiteInversion = s.ShouldBlackWhiteInversion;
            this.ShouldColorProfile = s.ShouldColorProfile;
            this.ShouldColorToneAdjustment = s.ShouldColorToneAdjustment;
            this.ShouldDropOutColor = s.ShouldDropOutColor;
            this.ShouldErrorDiffusionToneAdjustment = s.ShouldErrorDiffusionToneAdjustment;
            this.ShouldMultiFeedDetection = s.ShouldMultiFeedDetection;
            this.ShowDiscardedBlankPagesCount = s.ShowDiscardedBlankPagesCount;
            this.DetectPageEnd = s.DetectPageEnd;
            this.ShouldDiscardBlankPage = s.ShouldDiscardBlankPage;
            this.AutoDiscardBlankLevel = s.AutoDiscardBlankLevel;
            this.ShouldAdjustSkewedPage = s.ShouldAdjustSkewedPage;
            this.ShouldBleedThroughRemoval = s.ShouldBleedThroughRemoval;
            this.BleedThroughRemovalLevel = s.BleedThroughRemovalLevel;
            this.DropColor = s.DropColor;
            this.DropOutCustmColor = s.DropOutCustmColor;
            this.ShouldEdgeEnhancement = s.ShouldEdgeEnhancement;
            this.EdgeEnhancementLevel = s.EdgeEnhancementLevel;
            this.ShouldMoireRemoval = s.ShouldMoireRemoval;
            this.ShouldMoireFilter = s.ShouldMoireFilter;
            this.MoireFilterLevel = s.MoireFilterLevel;
            this.ShouldCarrieSheet = s.ShouldCarrieSheet;
            this.ShouldPlasticCard = s.ShouldPlasticCard;
            this.ShouldContinuousScan = s.ShouldContinuousScan;
            this.ShouldElravoTwoInOneScan = s.ShouldElravoTwoInOneScan;
            this.ElravoScanTwoinoneMethod = s.ElravoScanTwoinoneMethod;
            this.ShouldLetterLegalMix = s.ShouldLetterLegalMix;
            this.ShouldLowSpeed = s.ShouldLowSpeed;
            this.LowSpeedModeDelayTime = s.LowSpeedModeDelayTime;
            this.ManualRotateDegree = s.ManualRotateDegree;
            this.ShouldPunchHoleRemoval = s.ShouldPunchHoleRemoval;
            this.PunchHoleRemovalFillColor = s.PunchHoleRemovalFillColor;
            this.ShouldImprinter = s.ShouldImprinter;
            this.ImprinterPrintPage = s.ImprinterPrintPage;
            this.ImprinterString = s.ImprinterString;
            this.ImprinterUseEnglishCalendar = s.ImprinterUseEnglishCalendar;
            this.ImprinterIsAdvancedRule = s.ImprinterIsAdvancedRule;
            this.ImprinterPosition = s.ImprinterPosition;
            this.ImprinterCustomPositionX = s.ImprinterCustomPositionX;
            this.ImprinterCustomPositionY = s.ImprinterCustomPositionY;
            this.ImprinterRotateDegree = s.ImprinterRotateDegree;
            this.ImprinterFont = s.ImprinterFont;
            this.ImprinterFontSize = s.ImprinterFontSize;
            this.ImprinterStyle = s.ImprinterStyle;
            this.ImprinterBrightness = s.ImprinterBrightness;
            this.ImprinterTransparency = s.ImprinterTransparency;
            this.ShouldNoiseReduction = s.ShouldNoiseReduction;
            this.NoiseReductionLevel = s.NoiseReductionLevel;
            this.ShouldRuledLineRemoval = s.ShouldRuledLineRemoval;
            this.RuledLineRemovalDirection = s.RuledLineRemovalDirection;
            this.RuledLineRemovalMinLength = s.RuledLineRemovalMinLength;
            this.RuledLineRemovalDashLength = s.RuledLineRemovalDashLength;
            this.ContinuousScanResumeTimingIsAuto = s.ContinuousScanResumeTimingIsAuto;
            this.ContinuousScanTimeOut = s.ContinuousScanTimeOut;
            this.ContinuousScanFeedDelay = s.ContinuousScanFeedDelay;
            this.ShouldScan1To2 = s.ShouldScan1To2;
            this.Scan1To2Method = s.Scan1To2Method;
            this.MetadataSetting = s.MetadataSetting;
            this.IndexFileSetting = s.IndexFileSetting;
            this.SeparationSetting = s.SeparationSetting;
        }

        /// <summary>Reads every field from the device's scan parameters.</summary>
        public UIScanSetting(ScanParam p)
        {
            this.ScanColorType = p.ScanColorType;
            this.Resolution = p.Resolution;
            this.Duplex = p.Duplex;
            // True only when exactly one page is requested; a ScanPages of 0 or 2 both read as
            // false.
            this.ShouldSingleScan = p.ScanPages == 1;
            this.ScanPaperSource = p.ScanPaperSource;
            // DocumentSize comes from the nested ScanDocument. GetScanParam wraps it back into a
            // new ScanDocument that holds only the size.
            this.DocumentSize = p.ScanDocument.DocumentSize;
            var o = p.ScanAdvancedSettings;
            this.IsAutoDetection = o.AutoSizeDetection;
            this.ShouldThickText = o.ThickTextFlag;
            this.ThickTextLevel = o.ThickTextLevel;
            this.ShouldDotTextCombine = o.DotTextCombine;
            // Either rotation mode turns the single switch on, and the degree read further down
            // later decides which mode goes back. For example, ManualRotate true with degree 90
            // reads as true and goes back as ManualRotate true, AutoRotate false.
            this.ShouldAdjustRotatedPage = o.AutoRotate || o.ManualRotate;
            // Background removal counts as on only for the combined smoothing type;
            // BLEEDTHROUGH_REMOVAL alone, or any other type, reads as false.
            this.ShouldBackgroundRemoval = o.SmoothingType == ScanAdvancedOption.Types.SmoothingType.BACKGROUND_AND_BLEEDTHROGH_REMOVAL;
            var q = p.ScanImageQualityOption;
            this.Brightness = q.Brightness;
            this.Contrast = q.Contrast;
            this.AutoColorToneAdjustment = q.AutoColorTone;
            // BwThreshold is uint on the device side, and the cast keeps the number for values
            // within int range.
            this.BWThresholdAdjustmentLevel = (int)q.BwThreshold;
            this.Shadow = q.Shadow;
            this.Highlight = q.Highlight;
            this.Gamma = q.Gamma;
            this.AutoColorDetectAdjustmentColorLevel = q.AutoColorMonoColorDetectLevel;
            this.AutoColorDetectAdjustmentMonoGrayLevel = q.AutoColorMonoGrayDetectLevel;
            this.ShouldColorProfile = q.ColorProfile;
            this.ErrorDiffusionBrightness = q.ErrorDiffusionBrightness;
            this.ErrorDiffusionContrast = q.ErrorDiffusionContrast;
            // EdgeCut and EdgeCutFlag both take the device's flag, so the two agree right after
            // loading.
            this.EdgeCutFlag = o.EdgeCutFlag;
            this.EdgeCut = o.EdgeCutFlag;
            this.EdgeCutRect = o.EdgeCutRect;
            this.EdgeFillFlag = o.EdgeFillFlag;
            this.EdgeFillRect = o.EdgeFillRect;
            this.EdgeFillColor = o.EdgeFillColor;
            this.ManualRotate = o.ManualRotate;
            this.PlasticCardInvertBack = o.PlasticCardInvertBack;
            this.PlasticCardModeRotateDegree = o.PlasticCardRotageDegree;
            this.ShowDiscardedBlankPagesCount = o.ShowDiscardedBlankPagesCount;
            this.ShouldBlackWhiteInversion = o.BlackWhiteInversion;
            // Any double-feed detection mode above NONE reads as on; which mode was set is not
            // kept in this object.
            this.ShouldMultiFeedDetection = o.ScanDoubleFeedDetection > ScanAdvancedOption.Types.ScanDoubleFeedDetection.DOUBLEFEED_DETECTION_NONE;
            this.DetectPageEnd = o.DetectPageEnd;
            this.ShouldDiscardBlankPage = o.AutoDiscardBlank;
            this.AutoDiscardBlankLevel = o.AutoDiscardBlankLevel;
            this.ShouldAdjustSkewedPage = o.AutoDeskew;
            this.ShouldBleedThroughRemoval = o.SmoothingFlag;
            this.BleedThroughRemovalLevel = o.SmoothingLevel;
            this.DropColor = o.ScanDropColor;
            this.DropOutCustmColor = o.DropOutCustomColor;
            this.ShouldEdgeEnhancement = o.EdgeEnhanceFlag;
            this.EdgeEnhancementLevel = o.EdgeEnhanceLevel;
            this.ShouldMoireRemoval = o.MoireRemovalFlag;
            this.ShouldMoireFilter = o.MoireFilterFlag;
            this.MoireFilterLevel = o.MoireFilterLevel;
            // The Has checks keep "not present" apart from false, so the option can stay unset
            // when the settings are written back.
            this.ShouldCarrieSheet = o.HasAdfCarrieSheet ? o.AdfCarrieSheet : (bool?)null;
            this.ShouldPlasticCard = o.HasPlasticCardFlag ? o.PlasticCardFlag : (bool?)null;
            this.ShouldContinuousScan = o.ContinuousScanFlag;
            this.ShouldElravoTwoInOneScan = o.ElravoTwoinoneFlag;
            this.ElravoScanTwoinoneMethod = o.ElravoTwoinoneMethod;
            this.ShouldLetterLegalMix = o.LetterLegalMixMode;
            this.ShouldLowSpeed = o.LowSpeedMode;
            this.LowSpeedModeDelayTime = o.LowSpeedModeDelayTime;
            this.ManualRotateDegree = o.ManualRotateDegree;
            this.ShouldPunchHoleRemoval = o.PunchHoleRemoval;
            this.PunchHoleRemovalFillColor = o.PunchHoleRemovalFillColor;
            this.ShouldImprinter = o.Imprinter;
            this.ImprinterPrintPage = o.ImprinterPrintPage;
            this.ImprinterString = o.ImprinterString;
            this.ImprinterUseEnglishCalendar = o.ImprinterUseEnglishCalendar;
            this.ImprinterIsAdvancedRule = o.ImprinterIsAdvancedRule;
            this.ImprinterPosition = o.ImprinterPosition;
            this.ImprinterCustomPositionX = o.ImprinterCustomPositionX;
            this.ImprinterCustomPositionY = o.ImprinterCustomPositionY;
            this.ImprinterRotateDegree = o.ImprinterRotateDegree;
            this.ImprinterFont = o.ImprinterFont;
            this.ImprinterFontSize = o.ImprinterFontSize;
            this.ImprinterStyle = o.ImprinterStyle;
            this.ImprinterBrightness = o.ImprinterBrightness;
            this.ImprinterTransparency = o.ImprinterTransparency;
            this.ShouldNoiseReduction = o.ReduceNoiseFlag;
            this.NoiseReductionLevel = o.ReduceNoiseLevel;
            this.ShouldRuledLineRemoval = o.RuledLineRemoval;
            this.RuledLineRemovalDirection = o.RuledLineRemovalDirection;
            this.RuledLineRemovalMinLength = o.RuledLineRemovalMinLength;
            this.RuledLineRemovalDashLength = o.RuledLineRemovalDashedLength;
            this.ContinuousScanResumeTimingIsAuto = o.ContinuousScanResumeTimingIsAuto;
            this.ContinuousScanTimeOut = o.ContinuousScanTimeOut;
            this.ContinuousScanFeedDelay = o.ContinuousScanFeedDelay;
            // The device's Completion1To2 is ShouldScan1To2 here; only the name differs, and the
            // value is copied straight across.
            this.ShouldScan1To2 = o.Completion1To2;
            this.Scan1To2Method = o.Scan1To2Method;
            this.MetadataSetting = o.MetadataSetting;
            this.IndexFileSetting = o.IndexFileSetting;
            this.SeparationSetting = o.SeparationSetting;
        }

        /// <summary>The device's scan parameters for these settings.</summary>
        public virtual ScanParam GetScanParam(UIScanCapability capability, PresetSettingType presetSettingType = PresetSettingType.UserSetting)
        {
            // Builds the top-level parameters and leaves the nested options to the two helper
            // methods. A null Resolution is replaced by 300×300 dpi. ScanPages is 1 only when the
            // capability reports CanSingleScan and ShouldSingleScan is true, and 0 otherwise:
            // ShouldSingleScan true on a device without single scan still gives 0.
            return ScanParam.CreateBuilder()
                .SetScanColorType(this.ScanColorType)
                .SetScanDocument(ScanDocument.CreateBuilder().SetDocumentSize(this.DocumentSize).Build())
                .SetResolution(this.Resolution ?? Resolution.CreateBuilder().SetXdpi(300).SetYdpi(300).Build())
                .SetDuplex(this.Duplex)
                .SetScanAdvancedSettings(this.GetScanAdvancedOption())
                .SetScanImageQualityOption(this.GetScanImageQualityOption(capability, presetSettingType))
                .SetScanPages((capability.CanSingleScan && this.ShouldSingleScan) ? 1 : 0)
                .SetScanPaperSource(this.GetScanPaperSource(capability))
                .Build();
        }

        /// <summary>
        /// The workflow's scan job for these settings: a ScanJobParam under the scan executor's job id. A given parameter
        /// uuid is kept, so that an edited workflow keeps its scan job.
        /// </summary>
        public SerializedJob GetSerializedJob(DeviceInfoCapability deviceInfo, UIScanCapability capability, string scanJobParamUuid = null, PresetSettingType presetSettingType = PresetSettingType.UserSetting)
        {
            // JobId is a fresh hyphenated GUID on every call. The parameter uuid is kept when
            // given; otherwise it is a new GUID in the N format, 32 hex digits without hyphens.
            // Two calls without a uuid therefore give two unrelated jobs.
            var jobCommon = JobCommon.CreateBuilder()
                .SetJobId(System.Guid.NewGuid().ToString())
                .SetSuccesiveInputJobExecution(true)
                .SetUuid(scanJobParamUuid ?? System.Guid.NewGuid().ToString("N"))
                .Build();
            // The scan parameters are rebuilt from the current property values at this point, so
            // later edits to this object do not reach a job already serialized.
            var param = ScanJobParam.CreateBuilder()
                .SetJobCommon(jobCommon)
                .SetScanParam(this.GetScanParam(capability, presetSettingType))
                .SetDeviceInfo(deviceInfo)
                .SetCurrentPresetType(presetSettingType)
                .Build();
            // The job id is the executor's full type name and the data is the ScanJobParam as
            // protobuf bytes, so whatever runs the job must parse JobData as a ScanJobParam.
            return SerializedJob.CreateBuilder()
                .SetJobId(typeof(Elravo.Functions.WF.Job.Input.ScanJobExecutor).FullName)
                .SetJobData(param.ToByteString())
                .Build();
        }

        /// <summary>
        /// Virtual, so a derived class can add to or replace the advanced options; GetScanParam
        /// always reaches it through the override.
        /// </summary>
        protected virtual ScanAdvancedOption GetScanAdvancedOption()
        {
            var optionBuilder = ScanAdvancedOption.CreateBuilder();
            optionBuilder.SetAutoSizeDetection(this.IsAutoDetection);
            optionBuilder.SetThickTextFlag(this.ShouldThickText);
            optionBuilder.SetThickTextLevel(this.ThickTextLevel);
            optionBuilder.SetDotTextCombine(this.ShouldDotTextCombine);
            // The single rotation switch is split by degree. With ShouldAdjustRotatedPage on,
            // ROTATE_CLOCKWISE_0 gives AutoRotate true and ManualRotate false, and any other
            // degree gives the reverse. With the switch off, both are false whatever the degree.
            optionBuilder.SetAutoRotate(this.ShouldAdjustRotatedPage && this.ManualRotateDegree == ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_0);
            optionBuilder.SetManualRotate(this.ShouldAdjustRotatedPage && this.ManualRotateDegree != ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_0);
            // The smoothing type is set only when bleed-through removal is on, and then
            // ShouldBackgroundRemoval picks the combined type. When removal is off, the type keeps
            // the builder's default and the background choice is not sent.
            if (this.ShouldBleedThroughRemoval)
            {
                optionBuilder.SetSmoothingType(this.ShouldBackgroundRemoval ? ScanAdvancedOption.Types.SmoothingType.BACKGROUND_AND_BLEEDTHROGH_REMOVAL : ScanAdvancedOption.Types.SmoothingType.BLEEDTHROUGH_REMOVAL);
            }
            // The scalar options from here are copied one to one under the device's own names, for
            // example ShouldBleedThroughRemoval as SmoothingFlag and ShouldNoiseReduction as
            // ReduceNoiseFlag.
            optionBuilder.SetDetectPageEnd(this.DetectPageEnd);
            optionBuilder.SetAutoDiscardBlank(this.ShouldDiscardBlankPage);
            optionBuilder.SetAutoDiscardBlankLevel(this.AutoDiscardBlankLevel);
            optionBuilder.SetAutoDeskew(this.ShouldAdjustSkewedPage);
            optionBuilder.SetSmoothingFlag(this.ShouldBleedThroughRemoval);
            optionBuilder.SetSmoothingLevel(this.BleedThroughRemovalLevel);
            optionBuilder.SetScanDropColor(this.DropColor);
            // Object-typed values are set only when not null, so a missing custom colour, sheet
            // flag, card flag, settings object or rectangle stays unset instead of being passed to
            // its setter.
            if (this.DropOutCustmColor != null)
            {
                optionBuilder.SetDropOutCustomColor(this.DropOutCustmColor);
            }
            optionBuilder.SetEdgeEnhanceFlag(this.ShouldEdgeEnhancement);
            optionBuilder.SetEdgeEnhanceLevel(this.EdgeEnhancementLevel);
            optionBuilder.SetMoireRemovalFlag(this.ShouldMoireRemoval);
            optionBuilder.SetMoireFilterFlag(this.ShouldMoireFilter);
            optionBuilder.SetMoireFilterLevel(this.MoireFilterLevel);
            if (this.ShouldCarrieSheet != null)
            {
                // The cast unwraps the nullable and is reached only when a value is present.
                optionBuilder.SetAdfCarrieSheet((bool)this.ShouldCarrieSheet);
            }
            if (this.ShouldPlasticCard != null)
            {
                optionBuilder.SetPlasticCardFlag((bool)this.ShouldPlasticCard);
            }
            optionBuilder.SetContinuousScanFlag(this.ShouldContinuousScan);
            optionBuilder.SetElravoTwoinoneFlag(this.ShouldElravoTwoInOneScan);
            optionBuilder.SetElravoTwoinoneMethod(this.ElravoScanTwoinoneMethod);
            optionBuilder.SetLetterLegalMixMode(this.ShouldLetterLegalMix);
            optionBuilder.SetLowSpeedMode(this.ShouldLowSpeed);
            optionBuilder.SetLowSpeedModeDelayTime(this.LowSpeedModeDelayTime);
            optionBuilder.SetManualRotateDegree(this.ManualRotateDegree);
            optionBuilder.SetPunchHoleRemoval(this.ShouldPunchHoleRemoval);
            optionBuilder.SetPunchHoleRemovalFillColor(this.PunchHoleRemovalFillColor);
            optionBuilder.SetImprinter(this.ShouldImprinter);
            optionBuilder.SetImprinterPrintPage(this.ImprinterPrintPage);
            // A null string is sent as an empty string, here for the imprinter text and further
            // down for its font.
            optionBuilder.SetImprinterString(this.ImprinterString ?? string.Empty);
            optionBuilder.SetImprinterUseEnglishCalendar(this.ImprinterUseEnglishCalendar);
            optionBuilder.SetImprinterIsAdvancedRule(this.ImprinterIsAdvancedRule);
            optionBuilder.SetImprinterPosition(this.ImprinterPosition);
            optionBuilder.SetImprinterCustomPositionX(this.ImprinterCustomPositionX);
            optionBuilder.SetImprinterCustomPositionY(this.ImprinterCustomPositionY);
            optionBuilder.SetImprinterRotateDegree(this.ImprinterRotateDegree);
            optionBuilder.SetImprinterFont(this.ImprinterFont ?? string.Empty);
            optionBuilder.SetImprinterFontSize(this.ImprinterFontSize);
            optionBuilder.SetImprinterStyle(this.ImprinterStyle);
            optionBuilder.SetImprinterBrightness(this.ImprinterBrightness);
            optionBuilder.SetImprinterTransparency(this.ImprinterTransparency);
            optionBuilder.SetReduceNoiseFlag(this.ShouldNoiseReduction);
            optionBuilder.SetReduceNoiseLevel(this.NoiseReductionLevel);
            optionBuilder.SetRuledLineRemoval(this.ShouldRuledLineRemoval);
            optionBuilder.SetRuledLineRemovalDirection(this.RuledLineRemovalDirection);
            optionBuilder.SetRuledLineRemovalMinLength(this.RuledLineRemovalMinLength);
            optionBuilder.SetRuledLineRemovalDashedLength(this.RuledLineRemovalDashLength);
            optionBuilder.SetContinuousScanResumeTimingIsAuto(this.ContinuousScanResumeTimingIsAuto);
            optionBuilder.SetContinuousScanTimeOut(this.ContinuousScanTimeOut);
            optionBuilder.SetContinuousScanFeedDelay(this.ContinuousScanFeedDelay);
            optionBuilder.SetCompletion1To2(this.ShouldScan1To2);
            optionBuilder.SetScan1To2Method(this.Scan1To2Method);
            // MetadataSetting, IndexFileSetting and SeparationSetting are passed on as the same
            // objects held in these properties.
            if (this.MetadataSetting != null)
            {
                optionBuilder.SetMetadataSetting(this.MetadataSetting);
            }
            if (this.IndexFileSetting != null)
            {
                optionBuilder.SetIndexFileSetting(this.IndexFileSetting);
            }
            if (this.SeparationSetting != null)
            {
                optionBuilder.SetSeparationSetting(this.SeparationSetting);
            }
            // The edge cut and fill flags are always sent, but their rectangles only when present.
            // The value written here is EdgeCutFlag, not EdgeCut.
            optionBuilder.SetEdgeCutFlag(this.EdgeCutFlag);
            if (this.EdgeCutRect != null)
            {
                optionBuilder.SetEdgeCutRect(this.EdgeCutRect);
            }
            optionBuilder.SetEdgeFillFlag(this.EdgeFillFlag);
            if (this.EdgeFillRect != null)
            {
                optionBuilder.SetEdgeFillRect(this.EdgeFillRect);
            }
            optionBuilder.SetEdgeFillColor(this.EdgeFillColor);
            optionBuilder.SetPlasticCardInvertBack(this.PlasticCardInvertBack);
            optionBuilder.SetPlasticCardRotageDegree(this.PlasticCardModeRotateDegree);
            optionBuilder.SetShowDiscardedBlankPagesCount(this.ShowDiscardedBlankPagesCount);
            optionBuilder.SetBlackWhiteInversion(this.ShouldBlackWhiteInversion);
            return optionBuilder.Build();
        }

        /// <summary>
        /// The quality values are copied straight across; BWThresholdAdjustmentLevel goes back to
        /// uint, reversing the int cast made in the ScanParam constructor.
        /// </summary>
        protected ScanImageQualityOption GetScanImageQualityOption(UIScanCapability capability, PresetSettingType presetSettingType)
        {
            return ScanImageQualityOption.CreateBuilder()
                .SetBrightness(this.Brightness)
                .SetContrast(this.Contrast)
                .SetAutoColorTone(this.AutoColorToneAdjustment)
                .SetBwThreshold((uint)this.BWThresholdAdjustmentLevel)
                .SetShadow(this.Shadow)
                .SetHighlight(this.Highlight)
                .SetGamma(this.Gamma)
                .SetAutoColorMonoColorDetectLevel(this.AutoColorDetectAdjustmentColorLevel)
                .SetAutoColorMonoGrayDetectLevel(this.AutoColorDetectAdjustmentMonoGrayLevel)
                .SetColorProfile(this.ShouldColorProfile)
                .SetErrorDiffusionBrightness(this.ErrorDiffusionBrightness)
                .SetErrorDiffusionContrast(this.ErrorDiffusionContrast)
                .Build();
        }

        /// <summary>
        /// Returns the stored paper source unchanged.
        /// </summary>
        protected ScanPaperSource GetScanPaperSource(UIScanCapability capability)
        {
            return this.ScanPaperSource;
        }
    }
}
