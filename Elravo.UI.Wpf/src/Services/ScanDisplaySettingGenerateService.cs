/*
 * Converts scan settings into display settings and back. Generate copies each value from a
 * UIScanSetting into a new UIScanDisplaySetting and derives only the document size and text
 * enhancement objects. GenerateBack rebuilds a UIScanSetting by passing the display setting to its
 * constructor. Both methods reject null with ArgumentNullException.
 */
using System;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Wpf.Services
{
    public class ScanDisplaySettingGenerateService : IScanDisplaySettingGenerateService
    {
        /// <summary>
        /// Most members are copied one to one. A setting added to both types must also be added to
        /// the initializer below, or the display side keeps that property's default value.
        /// </summary>
        public UIScanDisplaySetting Generate(UIScanSetting setting)
        {
            // Null fails fast here, before any member is read.
            if (setting == null) throw new ArgumentNullException();

            // The document size depends on IsAutoDetection. When it is true, an auto-detection
            // size is used and DocumentSize is ignored; when it is false, a standard size is built
            // from DocumentSize. For example, a setting with IsAutoDetection true and a fixed
            // DocumentSize still displays auto detection. Text enhancement is built from the whole
            // setting rather than from a single property.
            return new UIScanDisplaySetting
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
                EdgeCutFlag = setting.EdgeCutFlag,
                EdgeCutRect = setting.EdgeCutRect,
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
                Highlight = setting.Highlight,
                ShouldErrorDiffusionToneAdjustment = setting.ShouldErrorDiffusionToneAdjustment,
                ErrorDiffusionBrightness = setting.ErrorDiffusionBrightness,
                ErrorDiffusionContrast = setting.ErrorDiffusionContrast,
                BWThresholdAdjustmentLevel = setting.BWThresholdAdjustmentLevel,
                ShouldDropOutColor = setting.ShouldDropOutColor,
                DropColor = setting.DropColor,
                DropOutCustmColor = setting.DropOutCustmColor,
                ShouldEdgeEnhancement = setting.ShouldEdgeEnhancement,
                EdgeEnhancementLevel = setting.EdgeEnhancementLevel,
                ShouldMoireRemoval = setting.ShouldMoireRemoval,
                ShouldMoireFilter = setting.ShouldMoireFilter,
                MoireFilterLevel = setting.MoireFilterLevel,
                ShouldMultiFeedDetection = setting.ShouldMultiFeedDetection,
                ShouldColorProfile = setting.ShouldColorProfile,
                ShouldCarrieSheet = setting.ShouldCarrieSheet,
                ShouldPlasticCard = setting.ShouldPlasticCard,
                PlasticCardScan2in1Method = setting.PlasticCardScan2in1Method,
                PlasticCardInvertBack = setting.PlasticCardInvertBack,
                PlasticCardModeRotateDegree = setting.PlasticCardModeRotateDegree,
                ShouldContinuousScan = setting.ShouldContinuousScan,
                ShouldElravoTwoInOneScan = setting.ShouldElravoTwoInOneScan,
                ElravoScanTwoinoneMethod = setting.ElravoScanTwoinoneMethod,
                ShouldLetterLegalMix = setting.ShouldLetterLegalMix,
                ShouldLowSpeed = setting.ShouldLowSpeed,
                LowSpeedModeDelayTime = setting.LowSpeedModeDelayTime,
            };
        }

        /// <summary>
        /// Works in the reverse direction of Generate. What is copied back is decided entirely by
        /// the UIScanSetting constructor that takes a display setting.
        /// </summary>
        public UIScanSetting GenerateBack(UIScanDisplaySetting displaySetting)
        {
            // Null is rejected here, before the constructor can receive it.
            if (displaySetting == null) throw new ArgumentNullException();

            return new UIScanSetting(displaySetting);
        }
    }
}
