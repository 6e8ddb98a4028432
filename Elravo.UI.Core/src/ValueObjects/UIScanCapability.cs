/*
 * Turns a scanner's ScanCapability into a flat UI-side snapshot of which settings the device
 * supports. The static factory resolves a localization service and a settings-filtering service
 * from the MvvmCross container. It asks the filtering service for an advanced-function list and an
 * image-quality-function list, then sets each Can* flag by testing whether a given entry is in one
 * of those two lists. Option lists come from the filtering service, paper sources from per-source
 * document-size counts, and defaults and restriction tables come straight from the core
 * capability. The protected constructor only stores what it receives, so all derivation happens in
 * the factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// The scanner's ScanCapability flattened into flags and lists for the settings screens.
    /// Properties are set only through the constructor, but the lists themselves stay mutable, and
    /// callers may change them in place.
    /// </summary>
    public class UIScanCapability
    {
        #region Properties

        /// <summary>
        /// Through the factory this is true when the filtering service's advanced-function list
        /// contains AutoDetection. Every other Can* flag below is set the same way, by membership
        /// in either that list or the image-quality list.
        /// </summary>
        public bool CanAutoDetection { get; private set; }
        /// <summary>
        /// Holds the result of the filtering service's GetDocumentSize call, and is never null
        /// after construction because of the constructor's empty-list fallback.
        /// </summary>
        public List<DocumentSize> DocumentSizeList { get; private set; }
        public List<ScanColorType> ScanColorTypeList { get; private set; }
        public List<Duplex> DuplexList { get; private set; }
        public List<Resolution> ResolutionList { get; private set; }
        public bool CanDiscardBlankPage { get; private set; }
        public bool CanAdjustRotatedPage { get; private set; }
        /// <summary>
        /// Filled by GetAvaliableLanguagesForImageProcessingList, which is the only filtering call
        /// in the factory that is not given the localization service.
        /// </summary>
        public List<string> AdjustRotatedAvaliableLanguageList { get; private set; }
        public bool CanFillEdge { get; private set; }
        public bool CanCutEdge { get; private set; }
        /// <summary>
        /// Taken straight from coreCapability.EdgeCutDefault whether CanCutEdge is true or false.
        /// MoireFilterDefault is handled the same way with respect to CanMoireFilter.
        /// </summary>
        public ScanCapability.Types.EdgeCutDefault EdgeCutDefault { get; private set; }
        public bool CanAdjustSkewedPage { get; private set; }
        public List<ScanPaperSource> ScanPaperSourceList { get; private set; }
        public bool CanAdjustBrightness { get; private set; }
        public bool CanAdjustContrast { get; private set; }
        public bool CanAdjustShadow { get; private set; }
        public bool CanAdjustHighLight { get; private set; }
        public bool CanAdjustGamma { get; private set; }
        public bool CanBWThresholdAdjustment { get; private set; }
        public bool CanBleedThroughRemove { get; private set; }
        public bool CanBackgroundRemove { get; private set; }
        public bool CanThickText { get; private set; }
        public bool CanDotTextCombine { get; private set; }
        public bool CanEnhanceEdge { get; private set; }
        public bool CanMoireRemoval { get; private set; }
        public bool CanMoireFilter { get; private set; }
        public ScanCapability.Types.ParameterRange MoireFilterDefault { get; private set; }
        public bool CanPunchHoleRemoval { get; private set; }
        public bool CanNoiseReduction { get; private set; }
        public bool CanRuledLineRemoval { get; private set; }
        public bool CanSingleScan { get; private set; }
        public bool CanCompletion1To2 { get; private set; }
        public bool CanMultiFeedDetection { get; private set; }
        public bool CanDetectPageEnd { get; private set; }
        public bool CanColorProfile { get; private set; }
        public bool CanSpecifyColorDrop { get; private set; }
        public bool CanCustomColorDrop { get; private set; }
        public bool CanCarrieSheet { get; private set; }
        public bool CanADFPlasticCard { get; private set; }
        public bool CanCardSlotPlasticCard { get; private set; }
        public bool CanContinuousScan { get; private set; }
        public bool CanADF600DPIPlasticCard { get; private set; }
        public bool CanLowSpeedMode { get; private set; }
        /// <summary>
        /// Passed through from coreCapability.LowSpeedModeParameter, while CanLowSpeedMode comes
        /// from the ChangeSpeedWhenScanFromADF advanced function, so the two are set independently.
        /// </summary>
        public ScanCapability.Types.LowSpeedModeParameter LowSpeedModeParameter { get; private set; }
        /// <summary>
        /// Copied unchanged from coreCapability.PaperSettingPosition.
        /// </summary>
        public ScanPaperSettingPosition ScanPaperSettingPosition { get; private set; }

        /// <summary>
        /// Through the factory this holds a ToList copy of coreCapability.PowerSourcesList. Adding
        /// or removing items here does not change the core capability's collection.
        /// </summary>
        public List<ScanPowerSource> ScanPowerSourceList { get; private set; }

        /// <summary>
        /// Built by copying UnavailableResolutionsForEachFunctionList from the core capability.
        /// Like the three tables after it, it does not go through the filtering service, so its
        /// entries are not localized or filtered here.
        /// </summary>
        public List<ScanUnavailableResolutionForAdvancedFunction>
            ScanUnavailableResolutionForAdvancedFunctionList
        {
            get; private set;
        }

        /// <summary>
        /// Copy of coreCapability.UnavailableResolutionsForEachDocumentSizeList, made with ToList
        /// in the factory.
        /// </summary>
        public List<ScanUnavailableResolutionForDocumentSize> ScanUnavailableResolutionForDocumentSizeList
        {
            get; private set;
        }

        /// <summary>
        /// Copy of coreCapability.UnavailableDocumentSizesForEachFunctionList, made with ToList in
        /// the factory.
        /// </summary>
        public List<ScanUnavailableDocumentSizeForAdvancedFunction>
            ScanUnavailableDocumentSizeForAdvancedFunctionList
        {
            get; private set;
        }

        /// <summary>
        /// Copy of coreCapability.UnavailableFunctionsForEachFunctionList, made with ToList in the
        /// factory.
        /// </summary>
        public List<ScanUnavailableFunctionsForAdvancedFunction>
            ScanUnavailableFunctionsForAdvancedFunctionList
        {
            get; private set;
        }

        /// <summary>
        /// This list and FunctionsNotSupportedDuplexList are ToList copies of the core capability
        /// lists of the same names, stored without comparing them against DuplexList or the flags.
        /// </summary>
        public List<DocumentSize> DocumentSizeNotSupportedDuplexList { get; private set; }
        public List<ScanAdvancedFunction> FunctionsNotSupportedDuplexList { get; private set; }

        #endregion

        /// <summary>
        /// Parameters are positional and many adjacent ones are bools. Swapping two of them still
        /// compiles, so any change must keep the order used by the factory and by the derived
        /// class.
        /// </summary>
        protected UIScanCapability(bool canAutoDetection, List<DocumentSize> documentSizeList,
            List<ScanColorType> scanColorTypeList, List<Duplex> duplexList,
            List<Resolution> resolutionList, bool canDiscardBlankPage, bool canAdjustRotatedPage,
            List<string> adjustRotatedAvaliableLanguageList, bool canFillEdge, bool canCutEdge,
            ScanCapability.Types.EdgeCutDefault edgeCutDefault,
            bool canAdjustSkewedPage, List<ScanPaperSource> scanPaperSourceList, bool canAdjustBrightness,
            bool canAdjustContrast,
            bool canAdjustShadow, bool canAdjustHighLight, bool canAdjustGamma, bool canBWThresholdAdjustment,
            bool canBleedThroughRemove,
            bool canBackgroundRemove, bool canThickText, bool canDotTextCombine, bool canEnhanceEdge,
            bool canMoireRemoval, bool canMoireFilter,
            ScanCapability.Types.ParameterRange moireFilterDefault, bool canPunchHoleRemoval, bool canNoiseReduction,
            bool canRuledLineRemoval, bool canSingleScan,
            bool canCompletion1To2, bool canMultiFeedDetection, bool canDetectPageEnd, bool canColorProfile,
            bool canSpecifyColorDrop,
            bool canCustomColorDrop, bool canCarrieSheet, bool canADFPlasticCard, bool canCardSlotPlasticCard,
            bool canContinuousScan, bool canADF600DPIPlasticCard, bool canLowSpeedMode,
            ScanCapability.Types.LowSpeedModeParameter lowSpeedModeParameter,
            ScanPaperSettingPosition scanPaperSettingPosition, List<ScanPowerSource> scanPowerSourceList,
            List<ScanUnavailableResolutionForAdvancedFunction> scanUnavailableResolutionForAdvancedFunctionList,
            List<ScanUnavailableResolutionForDocumentSize> scanUnavailableResolutionForDocumentSizeList,
            List<ScanUnavailableDocumentSizeForAdvancedFunction> scanUnavailableDocumentSizeForAdvancedFunctionList,
            List<ScanUnavailableFunctionsForAdvancedFunction> scanUnavailableFunctionsForAdvancedFunctionList,
            List<DocumentSize> documentSizeNotSupportedDuplexList,
            List<ScanAdvancedFunction> functionsNotSupportedDuplexList)
        {
            // Each parameter is stored without validation or cross-checks between values. For
            // example, CanMoireFilter false together with a non-null MoireFilterDefault is
            // accepted as given.
            CanAutoDetection = canAutoDetection;
            // Only the document-size, colour, duplex, resolution and paper-source lists fall back
            // to an empty list on null. All lists are stored by reference, not copied.
            DocumentSizeList = documentSizeList ?? new List<DocumentSize>();
            ScanColorTypeList = scanColorTypeList ?? new List<ScanColorType>();
            DuplexList = duplexList ?? new List<Duplex>();
            ResolutionList = resolutionList ?? new List<Resolution>();
            CanDiscardBlankPage = canDiscardBlankPage;
            // The language list assigned next is independent of this flag, so CanAdjustRotatedPage
            // being true does not guarantee that the list is non-null or non-empty.
            CanAdjustRotatedPage = canAdjustRotatedPage;
            // No null fallback here. This list may be null, and the same holds for every list
            // assigned from ScanPowerSourceList onward.
            AdjustRotatedAvaliableLanguageList = adjustRotatedAvaliableLanguageList;
            CanFillEdge = canFillEdge;
            CanCutEdge = canCutEdge;
            EdgeCutDefault = edgeCutDefault;
            CanAdjustSkewedPage = canAdjustSkewedPage;
            // Through the factory this argument is never null, because paperSources is always a
            // new list. It is empty when all three size counts are zero or less.
            ScanPaperSourceList = scanPaperSourceList ?? new List<ScanPaperSource>();
            CanAdjustBrightness = canAdjustBrightness;
            CanAdjustContrast = canAdjustContrast;
            CanAdjustShadow = canAdjustShadow;
            CanAdjustHighLight = canAdjustHighLight;
            CanAdjustGamma = canAdjustGamma;
            CanBWThresholdAdjustment = canBWThresholdAdjustment;
            CanBleedThroughRemove = canBleedThroughRemove;
            CanBackgroundRemove = canBackgroundRemove;
            CanThickText = canThickText;
            CanDotTextCombine = canDotTextCombine;
            CanEnhanceEdge = canEnhanceEdge;
            CanMoireRemoval = canMoireRemoval;
            CanMoireFilter = canMoireFilter;
            MoireFilterDefault = moireFilterDefault;
            CanPunchHoleRemoval = canPunchHoleRemoval;
            CanNoiseReduction = canNoiseReduction;
            CanRuledLineRemoval = canRuledLineRemoval;
            CanSingleScan = canSingleScan;
            CanCompletion1To2 = canCompletion1To2;
            CanMultiFeedDetection = canMultiFeedDetection;
            CanDetectPageEnd = canDetectPageEnd;
            CanColorProfile = canColorProfile;
            CanSpecifyColorDrop = canSpecifyColorDrop;
            CanCustomColorDrop = canCustomColorDrop;
            CanCarrieSheet = canCarrieSheet;
            CanADFPlasticCard = canADFPlasticCard;
            CanCardSlotPlasticCard = canCardSlotPlasticCard;
            CanContinuousScan = canContinuousScan;
            CanADF600DPIPlasticCard = canADF600DPIPlasticCard;
            CanLowSpeedMode = canLowSpeedMode;
            LowSpeedModeParameter = lowSpeedModeParameter;
            ScanPaperSettingPosition = scanPaperSettingPosition;
            // Through the factory these lists are new lists built by ToList. A caller of a derived
            // class could still pass null, and the property then stays null.
            ScanPowerSourceList = scanPowerSourceList;
            ScanUnavailableResolutionForAdvancedFunctionList = scanUnavailableResolutionForAdvancedFunctionList;
            ScanUnavailableResolutionForDocumentSizeList = scanUnavailableResolutionForDocumentSizeList;
            ScanUnavailableDocumentSizeForAdvancedFunctionList = scanUnavailableDocumentSizeForAdvancedFunctionList;
            ScanUnavailableFunctionsForAdvancedFunctionList = scanUnavailableFunctionsForAdvancedFunctionList;
            DocumentSizeNotSupportedDuplexList = documentSizeNotSupportedDuplexList;
            FunctionsNotSupportedDuplexList = functionsNotSupportedDuplexList;
        }

        /// <summary>
        /// Throws ArgumentNullException when coreCapability is null. ILocalizeService and
        /// IScanSettingFilteringService are resolved from the MvvmCross container, so both must be
        /// registered before this is called.
        /// </summary>
        public static UIScanCapability CreateUIScanCapability(ScanCapability coreCapability)
        {
            // Checked before any container lookup, so a null argument fails before either service
            // is resolved.
            if (coreCapability == null)
            {
                throw new ArgumentNullException();
            }

            // Both services are resolved again on every call, not cached, so registrations made
            // between calls take effect.
            var localizeService = Mvx.Resolve<ILocalizeService>();
            var scanSettingFilteringService = Mvx.Resolve<IScanSettingFilteringService>();

            // PaperSources creation
            var paperSources = new List<ScanPaperSource>();
            // A paper source is offered only when the scanner reports at least one document size
            // for it. The order is always Adf, Fb, Auto. For example, ADF count 5, FB count 0 and
            // Auto count 2 give [Adf, Auto].
            if (coreCapability.AvailableDocumentSizesADFCount > 0)
            {
                paperSources.Add(ScanPaperSource.PAPERSOURCE_ADF);
            }
            if (coreCapability.AvailableDocumentSizesFBCount > 0)
            {
                paperSources.Add(ScanPaperSource.PAPERSOURCE_FB);
            }
            if (coreCapability.AvailableDocumentSizesAutoCount > 0)
            {
                paperSources.Add(ScanPaperSource.PAPERSOURCE_AUTO);
            }

            // Advanced functions
            var advancedFunctions = scanSettingFilteringService.GetScanAdvancedFunctionList(coreCapability,
                localizeService);
            // Only the six correction flags, Brightness through BlackWhiteThreshold, read this
            // image-quality list. Every other Can* flag tests advancedFunctions.
            var imageQualityFunctions =
                scanSettingFilteringService.GetScanImageQualityFunctionList(coreCapability, localizeService);

            // Arguments are positional and grouped by settings screen. Suppose advancedFunctions
            // holds MaskingOrCropping and RemovingMoiré but not Erasing or
            // ADVANCEDFUNC_MOIRE_FILTER. Then CanFillEdge and CanMoireRemoval are true, and
            // CanCutEdge and CanMoireFilter are false. Several flags take their value from
            // functions with different names: CanThickText from ProcessingSmallLetters,
            // CanColorProfile from ColorMatching, and CanLowSpeedMode from
            // ChangeSpeedWhenScanFromADF. The last seven collections go through LINQ ToList, which
            // builds new lists and throws ArgumentNullException if a source collection is null.
            return new UIScanCapability(
                // Basic Settings
                advancedFunctions.Contains(ScanAdvancedFunction.AutoDetection),
                scanSettingFilteringService.GetDocumentSize(coreCapability, localizeService),
                scanSettingFilteringService.GetScanColorTypeList(coreCapability, localizeService),
                scanSettingFilteringService.GetDuplexList(coreCapability, localizeService),
                scanSettingFilteringService.GetResolutionElementList(coreCapability, localizeService),
                advancedFunctions.Contains(ScanAdvancedFunction.DiscardingOriginalBlankImage),
                advancedFunctions.Contains(ScanAdvancedFunction.RotatingSlantingOriginalImage),
                scanSettingFilteringService.GetAvaliableLanguagesForImageProcessingList(coreCapability),

                // Advanced Settings
                advancedFunctions.Contains(ScanAdvancedFunction.MaskingOrCropping),
                advancedFunctions.Contains(ScanAdvancedFunction.Erasing),
                coreCapability.EdgeCutDefault,
                advancedFunctions.Contains(ScanAdvancedFunction.DeskewingOriginalImage),
                paperSources,

                // Image Quality - Correction Settings
                imageQualityFunctions.Contains(ScanImageQualityFunction.Brightness),
                imageQualityFunctions.Contains(ScanImageQualityFunction.IMAGEQUALITYFUNC_ADJUST_CONTRAST),
                imageQualityFunctions.Contains(ScanImageQualityFunction.ShadowBalance),
                imageQualityFunctions.Contains(ScanImageQualityFunction.HighlightBalance),
                imageQualityFunctions.Contains(ScanImageQualityFunction.IMAGEQUALITYFUNC_ADJUST_GAMMA),
                imageQualityFunctions.Contains(ScanImageQualityFunction.BlackWhiteThreshold),

                // Image Quality - Image Processing Settings
                advancedFunctions.Contains(ScanAdvancedFunction.RemovingBleedthrough),
                advancedFunctions.Contains(ScanAdvancedFunction.RemovingBackgroundColor),
                advancedFunctions.Contains(ScanAdvancedFunction.ProcessingSmallLetters),
                advancedFunctions.Contains(ScanAdvancedFunction.MergingTextMultipleTonesContinuousTone),
                advancedFunctions.Contains(ScanAdvancedFunction.EmphasizingOutlines),
                advancedFunctions.Contains(ScanAdvancedFunction.RemovingMoiré),
                advancedFunctions.Contains(ScanAdvancedFunction.ADVANCEDFUNC_MOIRE_FILTER),
                coreCapability.MoireFilterDefault,
                advancedFunctions.Contains(ScanAdvancedFunction.PunchHoleRemoving),
                advancedFunctions.Contains(ScanAdvancedFunction.ApplyYogaNoiseFilter),
                advancedFunctions.Contains(ScanAdvancedFunction.RemovingRuledLines),

                // Additional Feature Settings
                advancedFunctions.Contains(ScanAdvancedFunction.SingleSheetScanning),
                advancedFunctions.Contains(ScanAdvancedFunction.CompletionOf1To2PageBySubscanning),
                advancedFunctions.Contains(ScanAdvancedFunction.MultiFeedDetection),
                advancedFunctions.Contains(ScanAdvancedFunction.PageEndDetection),
                advancedFunctions.Contains(ScanAdvancedFunction.ColorMatching),
                advancedFunctions.Contains(ScanAdvancedFunction.SpecifyColorDrop),
                advancedFunctions.Contains(ScanAdvancedFunction.CustomColorDrop),
                advancedFunctions.Contains(ScanAdvancedFunction.CarrierSheets),
                advancedFunctions.Contains(ScanAdvancedFunction.PlasticCard),
                advancedFunctions.Contains(ScanAdvancedFunction.PlasticCardScanFromCardSlotET16),
                advancedFunctions.Contains(ScanAdvancedFunction.ADVANCEDFUNC_CONTINUOUS_SCAN),
                advancedFunctions.Contains(ScanAdvancedFunction.PlasticCardScanAt600DpiADF),
                advancedFunctions.Contains(ScanAdvancedFunction.ChangeSpeedWhenScanFromADF),

                // In common
                coreCapability.LowSpeedModeParameter,
                coreCapability.PaperSettingPosition,

                coreCapability.PowerSourcesList.ToList(),

                coreCapability.UnavailableResolutionsForEachFunctionList.ToList(),
                coreCapability.UnavailableResolutionsForEachDocumentSizeList.ToList(),
                coreCapability.UnavailableDocumentSizesForEachFunctionList.ToList(),
                coreCapability.UnavailableFunctionsForEachFunctionList.ToList(),
                coreCapability.DocumentSizesNotSupportedDuplexList.ToList(),
                coreCapability.FunctionsNotSupportedDuplexList.ToList()
            );
        }
    }
}
