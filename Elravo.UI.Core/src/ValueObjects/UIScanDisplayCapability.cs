/*
 * Builds a scanner capability object for the user interface that adds a list of selectable
 * document sizes to the inherited scan flags and lists. The static factory turns a core
 * ScanCapability into a UIScanCapability and, for push scanning, may empty its duplex list. It
 * then derives the document size list from that object and copies every inherited value into a new
 * instance through the copying constructor. Push scanning keeps duplex when the device is in the
 * FullScanApps category, or when the core capability reports duplex support with a high enough
 * command version. Both constructors are protected, so outside code gets instances through the
 * factory or a subclass.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Extends the base capability only with UIDocumentSizeList; every other value is passed up
    /// unchanged to the base constructor.
    /// </summary>
    public class UIScanDisplayCapability : UIScanCapability
    {
        /// <summary>
        /// Lowest command version, compared after casting CommandVersion to int, at which a
        /// duplex-capable device keeps duplex for push scanning outside the FullScanApps category.
        /// </summary>
        private const int DocContainerServiceSupportedCommandVersion = 278;

        /// <summary>
        /// Holds the auto-detection entry, when offered, ahead of one entry per standard document
        /// size. The private setter means only this class assigns it.
        /// </summary>
        public List<UIDocumentSize> UIDocumentSizeList { get; private set; }

        /// <summary>
        /// Takes every base value explicitly and stores the UI size list as given, without copying
        /// or null checks.
        /// </summary>
        protected UIScanDisplayCapability(List<UIDocumentSize> uiDocumentSizeList,
            bool canAutoDetection, List<DocumentSize> documentSizeList, List<ScanColorType> scanColorTypeList,
            List<Duplex> duplexList, List<Resolution> resolutionList, bool canDiscardBlankPage,
            bool canAdjustRotatedPage,
            List<string> adjustRotatedAvaliableLanguageList, bool canFillEdge, bool canCutEdge,
            ScanCapability.Types.EdgeCutDefault edgeCutDefault,
            bool canAdjustSkewedPage, List<ScanPaperSource> scanPaperSourceList, bool canAdjustBrightness,
            bool canAdjustContrast,
            bool canAdjustShadow, bool canAdjustHighLight, bool canAdjustGamma, bool canBWThresholdAdjustment,
            bool canBleedThroughRemoval,
            bool canBackgroundRemoval, bool canThickText, bool canDotTextCombine, bool canEnhanceEdge,
            bool canMoireRemoval, bool canMoireFilter,
            ScanCapability.Types.ParameterRange moireFilterDefault, bool canPunchHoleRemoval, bool canNoiseReduction,
            bool canRuledLineRemoval, bool canSingleScan,
            bool canCompletion1To2, bool canMultiFeedDetection, bool canDetectPageEnd, bool canColorProfile,
            bool canSpecifyColorDrop,
            bool canCustomColorDrop, bool canCarrieSheet, bool canPlasticCard, bool canCardSlotPlasticCard,
            bool canContinuousScan, bool canADF600DPIPlasticCard, bool canLowSpeedMode,
            ScanCapability.Types.LowSpeedModeParameter lowSpeedModeParameter,
            ScanPaperSettingPosition scanPaperSettingPosition, List<ScanPowerSource> scanPowerSourceList,
            List<ScanUnavailableResolutionForAdvancedFunction> scanUnavailableResolutionForAdvancedFunctionList,
            List<ScanUnavailableResolutionForDocumentSize> scanUnavailableResolutionForDocumentSizeList,
            List<ScanUnavailableDocumentSizeForAdvancedFunction> scanUnavailableDocumentSizeForAdvancedFunctionList,
            List<ScanUnavailableFunctionsForAdvancedFunction> scanUnavailableFunctionsForAdvancedFunctionList,
            List<DocumentSize> documentSizeNotSupportedDuplexList,
            List<ScanAdvancedFunction> functionsNotSupportedDuplexList)
            : base(canAutoDetection, documentSizeList, scanColorTypeList, duplexList, resolutionList,
                canDiscardBlankPage, canAdjustRotatedPage, adjustRotatedAvaliableLanguageList, canFillEdge, canCutEdge,
                edgeCutDefault, canAdjustSkewedPage, scanPaperSourceList, canAdjustBrightness, canAdjustContrast,
                canAdjustShadow, canAdjustHighLight, canAdjustGamma, canBWThresholdAdjustment, canBleedThroughRemoval,
                canBackgroundRemoval, canThickText, canDotTextCombine, canEnhanceEdge, canMoireRemoval, canMoireFilter,
                moireFilterDefault, canPunchHoleRemoval, canNoiseReduction, canRuledLineRemoval, canSingleScan,
                canCompletion1To2, canMultiFeedDetection, canDetectPageEnd, canColorProfile, canSpecifyColorDrop,
                canCustomColorDrop, canCarrieSheet, canPlasticCard, canCardSlotPlasticCard, canContinuousScan,
                canADF600DPIPlasticCard, canLowSpeedMode, lowSpeedModeParameter, scanPaperSettingPosition,
                scanPowerSourceList,
                scanUnavailableResolutionForAdvancedFunctionList, scanUnavailableResolutionForDocumentSizeList,
                scanUnavailableDocumentSizeForAdvancedFunctionList, scanUnavailableFunctionsForAdvancedFunctionList,
                documentSizeNotSupportedDuplexList, functionsNotSupportedDuplexList)
        {
            UIDocumentSizeList = uiDocumentSizeList;
        }

        /// <summary>
        /// Unpacks an existing UIScanCapability property by property into the full constructor. The
        /// factory relies on this so that a DuplexList it has already cleared carries into the
        /// result.
        /// </summary>
        protected UIScanDisplayCapability(List<UIDocumentSize> uiDocumentSizeList, UIScanCapability uiScanCapability)
            : this(uiDocumentSizeList, uiScanCapability.CanAutoDetection, uiScanCapability.DocumentSizeList,
                uiScanCapability.ScanColorTypeList, uiScanCapability.DuplexList, uiScanCapability.ResolutionList,
                uiScanCapability.CanDiscardBlankPage, uiScanCapability.CanAdjustRotatedPage,
                uiScanCapability.AdjustRotatedAvaliableLanguageList, uiScanCapability.CanFillEdge,
                uiScanCapability.CanCutEdge, uiScanCapability.EdgeCutDefault, uiScanCapability.CanAdjustSkewedPage,
                uiScanCapability.ScanPaperSourceList, uiScanCapability.CanAdjustBrightness,
                uiScanCapability.CanAdjustContrast, uiScanCapability.CanAdjustShadow, uiScanCapability.CanAdjustHighLight,
                uiScanCapability.CanAdjustGamma, uiScanCapability.CanBWThresholdAdjustment,
                uiScanCapability.CanBleedThroughRemove, uiScanCapability.CanBackgroundRemove,
                uiScanCapability.CanThickText, uiScanCapability.CanDotTextCombine, uiScanCapability.CanEnhanceEdge,
                uiScanCapability.CanMoireRemoval, uiScanCapability.CanMoireFilter, uiScanCapability.MoireFilterDefault,
                uiScanCapability.CanPunchHoleRemoval, uiScanCapability.CanNoiseReduction,
                uiScanCapability.CanRuledLineRemoval, uiScanCapability.CanSingleScan, uiScanCapability.CanCompletion1To2,
                uiScanCapability.CanMultiFeedDetection, uiScanCapability.CanDetectPageEnd,
                uiScanCapability.CanColorProfile, uiScanCapability.CanSpecifyColorDrop,
                uiScanCapability.CanCustomColorDrop, uiScanCapability.CanCarrieSheet, uiScanCapability.CanADFPlasticCard,
                uiScanCapability.CanCardSlotPlasticCard, uiScanCapability.CanContinuousScan,
                uiScanCapability.CanADF600DPIPlasticCard, uiScanCapability.CanLowSpeedMode,
                uiScanCapability.LowSpeedModeParameter, uiScanCapability.ScanPaperSettingPosition,
                uiScanCapability.ScanPowerSourceList,
                uiScanCapability.ScanUnavailableResolutionForAdvancedFunctionList,
                uiScanCapability.ScanUnavailableResolutionForDocumentSizeList,
                uiScanCapability.ScanUnavailableDocumentSizeForAdvancedFunctionList,
                uiScanCapability.ScanUnavailableFunctionsForAdvancedFunctionList,
                uiScanCapability.DocumentSizeNotSupportedDuplexList, uiScanCapability.FunctionsNotSupportedDuplexList)
        {
        }

        /// <summary>
        /// Throws ArgumentNullException for a null coreCapability, while devInfo may be null. When
        /// forPushScan is false, devInfo is never consulted and the duplex list stays as the core
        /// capability reports it.
        /// </summary>
        public static UIScanDisplayCapability CreateUIScanDisplayCapability(ScanCapability coreCapability,
            DeviceInfoCapability devInfo, bool forPushScan)
        {
            if (coreCapability == null)
            {
                throw new ArgumentNullException();
            }

            // Every later step reads from this converted object rather than from coreCapability,
            // so the clearing below and the size list both build on it.
            var uiScanCapability = UIScanCapability.CreateUIScanCapability(coreCapability);
            // The && short-circuits, so the model check runs only for push scans.
            if (forPushScan && !IsPushScanDuplexSupportedModelsByApplication(devInfo, coreCapability))
            {
                // Empties the list in place rather than replacing it, leaving the object with no
                // duplex options. For example, a push scan on a device outside FullScanApps with
                // DuplexSupport true but CommandVersion 277 loses all duplex entries, while 278
                // keeps them.
                uiScanCapability.DuplexList.Clear();
            }

            // Order matters for display: with auto detection on and two standard sizes, the list
            // ends up as [auto, size1, size2], three entries in all.
            var uiDocumentSizeList = new List<UIDocumentSize>();
            if (uiScanCapability.CanAutoDetection)
            {
                uiDocumentSizeList.Add(UIDocumentSize.CreateAutoDetectionSize());
            }

            // Each standard size maps to exactly one UI entry in the same order; an empty
            // DocumentSizeList leaves at most the auto entry.
            foreach (var documentSize in uiScanCapability.DocumentSizeList)
            {
                uiDocumentSizeList.Add(UIDocumentSize.CreateStandardSize(documentSize));
            }

            // Built after the optional Clear, so the returned object reflects the push-scan duplex
            // decision.
            return new UIScanDisplayCapability(uiDocumentSizeList, uiScanCapability);
        }

        /// <summary>
        /// Returns true when either test below passes and false otherwise, including when devInfo
        /// is null and coreCapability does not meet the version rule.
        /// </summary>
        private static bool IsPushScanDuplexSupportedModelsByApplication(DeviceInfoCapability devInfo,
            ScanCapability coreCapability)
        {
            // The FullScanApps category wins outright, even when the core capability reports no
            // duplex support.
            if (devInfo != null && devInfo.Category == DeviceInfoCapability.Types.DeviceCategory.FullScanApps)
            {
                return true;
            }

            // Both the duplex flag and the version threshold must hold; a null coreCapability
            // yields false here instead of throwing.
            return coreCapability != null && coreCapability.DuplexSupport &&
                   (int)coreCapability.CommandVersion >= DocContainerServiceSupportedCommandVersion;
        }
    }
}
