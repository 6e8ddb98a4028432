/*
 * Converts between the scan setting model and its display form. Generate copies each UIScanSetting
 * value into a new UIScanDisplaySetting, and only two members are derived rather than copied: the
 * document size and the text enhancement. GenerateBack leaves the reverse conversion to the
 * UIScanSetting constructor. As a result, which values survive a round trip is decided by the copy
 * list in Generate together with that constructor. Both methods throw ArgumentNullException on
 * null input.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;

namespace Elravo.UI.Mac.Services
{
    public class ScanDisplaySettingGenerateService : IScanDisplaySettingGenerateService
    {
        public UIScanDisplaySetting Generate(UIScanSetting setting)
        {
            if (setting == null)
            {
                // The exception is thrown without a parameter name.
                throw new System.ArgumentNullException();
            }

            // With IsAutoDetection set, the size is the auto-detection size and DocumentSize is
            // ignored. Otherwise it is the standard size for DocumentSize. Text enhancement is
            // derived from the whole setting, and every other member is copied one for one. A new
            // member on both types must be added here, or it keeps its default value in the
            // display setting.
            var displaySetting = new UIScanDisplaySetting
            {
                UIDocumentSize = setting.IsAutoDetection ? UIDocumentSize.CreateAutoDetectionSize() : UIDocumentSize.CreateStandardSize(setting.DocumentSize),
                UITextEnhancement = UITextEnhancement.CreateUITextEnhancement(setting),
                ScanColorType = setting.ScanColorType,
                Duplex = setting.Duplex,
                Resolution = setting.Resolution,
                ShouldDiscardBlankPage = setting.ShouldDiscardBlankPage,
                AutoDiscardBlankLevel = setting.AutoDiscardBlankLevel,
                ShouldAdjustRotatedPage = setting.ShouldAdjustRotatedPage,
                ShouldAdjustRotatedPageLanguage = setting.ShouldAdjustRotatedPageLanguage,
                ShouldAdjustSkewedPage = setting.ShouldAdjustSkewedPage,
                DetectPageEnd = setting.DetectPageEnd,
                EdgeFillFlag = setting.EdgeFillFlag,
                EdgeFillColor = setting.EdgeFillColor,
                EdgeFillRect = setting.EdgeFillRect,
                EdgeFillRectBottom = setting.EdgeFillRectBottom,
                EdgeFillRectLeft = setting.EdgeFillRectLeft,
                EdgeFillRectRight = setting.EdgeFillRectRight,
                EdgeFillRectTop = setting.EdgeFillRectTop,
                Brightness = setting.Brightness,
                Contrast = setting.Contrast,
                ShouldBleedThroughRemoval = setting.ShouldBleedThroughRemoval,
                BleedThroughRemovalLevel = setting.BleedThroughRemovalLevel,
                ShouldBackgroundRemoval = setting.ShouldBackgroundRemoval,
                BackgroundRemovalLevel = setting.BackgroundRemovalLevel,
                ShouldColorToneAdjustment = setting.ShouldColorToneAdjustment,
                AutoColorToneAdjustment = setting.AutoColorToneAdjustment,
                Shadow = setting.Shadow,
                Gamma = setting.Gamma,
                BWThresholdAdjustmentLevel = setting.BWThresholdAdjustmentLevel,
                Highlight = setting.Highlight,
                ShouldErrorDiffusionToneAdjustment = setting.ShouldErrorDiffusionToneAdjustment,
                ErrorDiffusionBrightness = setting.ErrorDiffusionBrightness,
                ErrorDiffusionContrast = setting.ErrorDiffusionContrast,
                ShouldDropOutColor = setting.ShouldDropOutColor,
                DropColor = setting.DropColor,
                DropOutCustmColor = setting.DropOutCustmColor,
                ShouldEdgeEnhancement = setting.ShouldEdgeEnhancement,
                EdgeEnhancementLevel = setting.EdgeEnhancementLevel,
                ShouldMultiFeedDetection = setting.ShouldMultiFeedDetection,
                ShouldColorProfile = setting.ShouldColorProfile,
                ShouldCarrieSheet = setting.ShouldCarrieSheet,
                ShouldPlasticCard = setting.ShouldPlasticCard,
                PlasticCardScan2in1Method = setting.PlasticCardScan2in1Method,
                PlasticCardInvertBack = setting.PlasticCardInvertBack,
                PlasticCardModeRotateDegree = setting.PlasticCardModeRotateDegree,
                ShouldContinuousScan = setting.ShouldContinuousScan,
                EdgeCutFlag = setting.EdgeCutFlag,
                EdgeCutRect = setting.EdgeCutRect,
                EdgeCutRectBottom = setting.EdgeCutRectBottom,
                EdgeCutRectLeft = setting.EdgeCutRectLeft,
                EdgeCutRectRight = setting.EdgeCutRectRight,
                EdgeCutRectTop = setting.EdgeCutRectTop,
                ShouldMoireRemoval = setting.ShouldMoireRemoval,
                ShouldElravoTwoInOneScan = setting.ShouldElravoTwoInOneScan,
                ElravoScanTwoinoneMethod = setting.ElravoScanTwoinoneMethod,
                ShouldMoireFilter = setting.ShouldMoireFilter,
                MoireFilterLevel = setting.MoireFilterLevel,
                ShouldLetterLegalMix = setting.ShouldLetterLegalMix,
            };
            return displaySetting;
        }

        /// <summary>
        /// The reverse mapping lives in the UIScanSetting constructor, so this method adds only the
        /// null check.
        /// </summary>
        public UIScanSetting GenerateBack(UIScanDisplaySetting displaySetting)
        {
            if (displaySetting == null)
            {
                throw new ArgumentNullException();
            }

            return new UIScanSetting(displaySetting);
        }
    }
}
