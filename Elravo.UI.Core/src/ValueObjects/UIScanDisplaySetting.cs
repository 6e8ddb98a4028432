/*
 * Holds the scan settings the UI edits and turns them into the ScanParam sent for a scan, building
 * on UIScanSetting but keeping document size and text enhancement in two objects of their own. It
 * can be created empty, copied from another instance, or filled from a ScanParam. GetScanParam
 * then rebuilds a ScanParam from the document, the advanced option, the image quality option, the
 * page count and the paper source, so the two are rough inverses for size and text settings.
 * Static helpers return fixed preset structs for feeder plastic cards, card-slot plastic cards and
 * letter/legal mixed scanning.
 */
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.Libraries.Common;

namespace Elravo.UI.Core.ValueObjects
{
    public class UIScanDisplaySetting : UIScanSetting
    {
        /// <summary>
        /// In milliseconds: 7 × 24 × 60 × 60 × 1000 = 604800000, one week.
        /// </summary>
        private static readonly long timeout = 604800000;//一週間
        /// <summary>
        /// A null value makes HasNullPararm return true, makes GetScanDocument send A4 and turns
        /// auto size detection off in GetScanAdvancedOption.
        /// </summary>
        public UIDocumentSize UIDocumentSize { get; set; }

        /// <summary>
        /// A null value is allowed: GetScanAdvancedOption then leaves the thick text and dot text
        /// combine fields unset.
        /// </summary>
        public UITextEnhancement UITextEnhancement { get; set; }

        #region to be deleted

        /// <summary>
        /// These overrides return fixed values and drop writes; size and text settings live in
        /// UIDocumentSize and UITextEnhancement instead.
        /// </summary>
        [Obsolete("使用禁止")]
        public override bool IsAutoDetection { get { return false; } set { } }

        [Obsolete("使用禁止")]
        public override DocumentSize DocumentSize { get { return DocumentSize.DocumentSizeAutoDetection; } set { } }

        [Obsolete("使用禁止")]
        public override bool ShouldThickText { get { return false; } set { } }

        [Obsolete("使用禁止")]
        public override int ThickTextLevel { get { return 0; } set { } }

        [Obsolete("使用禁止")]
        public override bool ShouldDotTextCombine { get { return false; } set { } }
        #endregion

        /// <summary>
        /// Leaves UIDocumentSize and UITextEnhancement null, so HasNullPararm reports true at least
        /// until UIDocumentSize is assigned.
        /// </summary>
        public UIScanDisplaySetting()
        {

        }

        /// <summary>
        /// The base constructor runs before this null check. UIDocumentSize is shared by reference,
        /// while UITextEnhancement is copied, or left null when the source's is null.
        /// </summary>
        public UIScanDisplaySetting(UIScanDisplaySetting s)
            : base(s)
        {
            if (s == null)
            {
                throw new ArgumentNullException();
            }
            this.UIDocumentSize = s.UIDocumentSize;
            this.UITextEnhancement = s.UITextEnhancement == null ? null : new UITextEnhancement(s.UITextEnhancement);
        }

        /// <summary>
        /// p and its ScanAdvancedSettings are read directly, and its ScanDocument too when auto
        /// detection is off, so they must be non-null; base(p) has already filled the inherited
        /// fields before this body runs.
        /// </summary>
        public UIScanDisplaySetting(ScanParam p)
            : base(p)
        {
            // With auto detection on, the document size in p is not kept.
            if (p.ScanAdvancedSettings.AutoSizeDetection)
            {
                this.UIDocumentSize = UIDocumentSize.CreateAutoDetectionSize();
            }
            else
            {
                // The size stored in p is wrapped as a standard size, so GetScanDocument later
                // sends the same DocumentSize value back.
                this.UIDocumentSize = UIDocumentSize.CreateStandardSize(p.ScanDocument.DocumentSize);
            }
            // Built from the same advanced settings, so a ScanParam read here and sent out again
            // keeps its thick text and dot text choices.
            this.UITextEnhancement = UITextEnhancement.CreateUITextEnhancement(p.ScanAdvancedSettings);
        }

        /// <summary>
        /// True if any of size, color type, resolution or duplex is null.
        /// </summary>
        public bool HasNullPararm()
        {
            // UITextEnhancement is not in this list, so a null one still counts as complete here.
            var chkParams = new List<object>
            {
                UIDocumentSize,
                ScanColorType,
                Resolution,
                Duplex
            };

            // Returns at the first null found; the result is the same whichever of the four is
            // null.
            foreach (var param in chkParams)
            {
                if (param == null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// presetSettingType is only passed on to the image quality option. capability is read here
        /// directly and also passed to the helpers, so it must be non-null.
        /// </summary>
        public override ScanParam GetScanParam(UIScanCapability capability, PresetSettingType presetSettingType = PresetSettingType.UserSetting)
        {
            var document = this.GetScanDocument();
            var advancedOption = this.GetScanAdvancedOption();
            var imageQualityOption = this.GetScanImageQualityOption(capability, presetSettingType);
            // 1 only when the device supports single scan and it is requested; otherwise 0.
            var scanPages = (capability.CanSingleScan && this.ShouldSingleScan) ? 1 : 0;
            // Document, advanced option, image quality and paper source are built separately and
            // do not depend on each other, so their order here does not change the result.
            var scanPaperSource = this.GetScanPaperSource(capability);

            // A null Resolution is sent as 300 × 300 dpi.
            return ScanParam.CreateBuilder()
                .SetScanColorType(this.ScanColorType)
                .SetScanDocument(document)
                .SetResolution(this.Resolution ?? Resolution.CreateBuilder().SetXdpi(300).SetYdpi(300).Build())
                .SetDuplex(this.Duplex)
                .SetScanAdvancedSettings(advancedOption)
                .SetScanImageQualityOption(imageQualityOption)
                .SetScanPages(scanPages)
                .SetScanPaperSource(scanPaperSource)
                .SetTimeOut(timeout)
                .Build();
        }

        /// <summary>
        /// Every option is copied from this object's properties into one builder; flags and their
        /// levels are sent together even when the flag is off.
        /// </summary>
        protected override ScanAdvancedOption GetScanAdvancedOption()
        {
            var optionBuilder = ScanAdvancedOption.CreateBuilder();

            // Worked cases: a null size sends false, a standard A4 size sends false, an
            // auto-detection size sends true.
            optionBuilder.SetAutoSizeDetection(this.UIDocumentSize != null && this.UIDocumentSize.IsAutoDetection);
            optionBuilder.SetDetectPageEnd(this.DetectPageEnd);
            optionBuilder.SetAutoDiscardBlank(this.ShouldDiscardBlankPage);
            optionBuilder.SetAutoDiscardBlankLevel(this.AutoDiscardBlankLevel);
            // Auto and manual rotation are exclusive: both need ShouldAdjustRotatedPage, auto
            // applies only at ROTATE_0, and manual applies at any other degree.
            optionBuilder.SetAutoRotate(this.ShouldAdjustRotatedPage && (this.ManualRotateDegree == ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_0));
            optionBuilder.SetAutoDeskew(this.ShouldAdjustSkewedPage);
            optionBuilder.SetSmoothingFlag(this.ShouldBleedThroughRemoval);
            // The level is sent even when ShouldBleedThroughRemoval is false; only the smoothing
            // type below depends on the flag.
            optionBuilder.SetSmoothingLevel(this.BleedThroughRemovalLevel);
            // The smoothing type is set only with bleed-through removal on; it is BOTH when
            // background removal is also on.
            if (this.ShouldBleedThroughRemoval)
            {
                optionBuilder.SetSmoothingType(this.ShouldBackgroundRemoval ? ScanAdvancedOption.Types.SmoothingType.BACKGROUND_AND_BLEEDTHROGH_REMOVAL : ScanAdvancedOption.Types.SmoothingType.BLEEDTHROUGH_REMOVAL);
            }
            // Device-side background removal is always sent off, with level 0.
            optionBuilder.SetDeviceBackGroundRemovalFlag(false);
            optionBuilder.SetDeviceBackGroundRemovalLevel(0);
            optionBuilder.SetScanDropColor(this.DropColor);
            // The custom color is sent only for DROP_CUSTOM.
            if (this.DropColor == ScanAdvancedOption.Types.DropColor.DROPCOLOR_CUSTOM)
            {
                optionBuilder.SetDropOutCustomColor(this.DropOutCustmColor);
            }
            optionBuilder.SetEdgeEnhanceFlag(this.ShouldEdgeEnhancement);
            optionBuilder.SetEdgeEnhanceLevel(this.EdgeEnhancementLevel);
            optionBuilder.SetMoireRemovalFlag(this.ShouldMoireRemoval);
            optionBuilder.SetMoireFilterFlag(this.ShouldMoireFilter);
            optionBuilder.SetMoireFilterLevel(this.MoireFilterLevel);
            // ShouldTextEnhancement is not read here; the two flags follow EnhancementType alone.
            // When UITextEnhancement is null, the text fields are left unset.
            if (this.UITextEnhancement != null)
            {
                // Worked cases: ThickText gives thick true and dot false, DotTextCombine gives
                // thick false and dot true, any other type gives both false. ThickTextLevel is
                // sent whatever the type.
                optionBuilder.SetThickTextFlag(this.UITextEnhancement.EnhancementType == Elravo.UI.Core.ValueObjects.UITextEnhancement.TextEnhancementType.ThickText);
                optionBuilder.SetThickTextLevel(this.UITextEnhancement.ThickTextLevel);
                optionBuilder.SetDotTextCombine(this.UITextEnhancement.EnhancementType == Elravo.UI.Core.ValueObjects.UITextEnhancement.TextEnhancementType.DotTextCombine);
            }
            // A null value leaves the field unset instead of sending false.
            if (this.ShouldCarrieSheet != null)
            {
                optionBuilder.SetAdfCarrieSheet((bool)this.ShouldCarrieSheet);
            }
            if (this.ShouldPlasticCard != null)
            {
                // Same rule as the carrier sheet: null leaves the plastic card field unset.
                optionBuilder.SetPlasticCardFlag((bool)this.ShouldPlasticCard);
            }
            // The continuous scan flag is set again further down with the same value.
            optionBuilder.SetContinuousScanFlag(this.ShouldContinuousScan);
            optionBuilder.SetElravoTwoinoneFlag(this.ShouldElravoTwoInOneScan);
            optionBuilder.SetElravoTwoinoneMethod(this.ElravoScanTwoinoneMethod);
            optionBuilder.SetLetterLegalMixMode(this.ShouldLetterLegalMix);
            optionBuilder.SetLowSpeedMode(this.ShouldLowSpeed);
            optionBuilder.SetLowSpeedModeDelayTime(this.LowSpeedModeDelayTime);
            // Worked cases with ShouldAdjustRotatedPage true: ROTATE_0 gives auto true and manual
            // false, any other degree gives auto false and manual true. With it false, both are
            // false. The degree itself is always sent.
            optionBuilder.SetManualRotate(this.ShouldAdjustRotatedPage && (this.ManualRotateDegree != ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_0));
            optionBuilder.SetManualRotateDegree(this.ManualRotateDegree);
            optionBuilder.SetPunchHoleRemoval(this.ShouldPunchHoleRemoval);
            optionBuilder.SetPunchHoleRemovalFillColor(this.PunchHoleRemovalFillColor);
            // All imprinter fields are sent as stored, whether ShouldImprinter is true or false.
            optionBuilder.SetImprinter(this.ShouldImprinter);
            optionBuilder.SetImprinterPrintPage(this.ImprinterPrintPage);
            optionBuilder.SetImprinterString(this.ImprinterString);
            optionBuilder.SetImprinterUseEnglishCalendar(this.ImprinterUseEnglishCalendar);
            optionBuilder.SetImprinterIsAdvancedRule(this.ImprinterIsAdvancedRule);
            optionBuilder.SetImprinterPosition(this.ImprinterPosition);
            optionBuilder.SetImprinterCustomPositionX(this.ImprinterCustomPositionX);
            optionBuilder.SetImprinterCustomPositionY(this.ImprinterCustomPositionY);
            optionBuilder.SetImprinterRotateDegree(this.ImprinterRotateDegree);
            optionBuilder.SetImprinterFont(this.ImprinterFont);
            optionBuilder.SetImprinterFontSize(this.ImprinterFontSize);
            optionBuilder.SetImprinterStyle(this.ImprinterStyle);
            optionBuilder.SetImprinterBrightness(this.ImprinterBrightness);
            optionBuilder.SetImprinterTransparency(this.ImprinterTransparency);
            // Level and length values are sent even when their flags are off.
            optionBuilder.SetReduceNoiseFlag(this.ShouldNoiseReduction);
            optionBuilder.SetReduceNoiseLevel(this.NoiseReductionLevel);
            optionBuilder.SetRuledLineRemoval(this.ShouldRuledLineRemoval);
            optionBuilder.SetRuledLineRemovalDirection(this.RuledLineRemovalDirection);
            optionBuilder.SetRuledLineRemovalMinLength(this.RuledLineRemovalMinLength);
            optionBuilder.SetRuledLineRemovalDashedLength(this.RuledLineRemovalDashLength);
            optionBuilder.SetContinuousScanFlag(this.ShouldContinuousScan);
            optionBuilder.SetContinuousScanResumeTimingIsAuto(this.ContinuousScanResumeTimingIsAuto);
            optionBuilder.SetContinuousScanTimeOut(this.ContinuousScanTimeOut);
            optionBuilder.SetContinuousScanFeedDelay(this.ContinuousScanFeedDelay);
            // The 1-to-2 flag and method are sent together; the method is sent even with the flag
            // off.
            optionBuilder.SetCompletion1To2(this.ShouldScan1To2);
            optionBuilder.SetScan1To2Method(this.Scan1To2Method);
            optionBuilder.SetMetadataSetting(this.MetadataSetting);
            optionBuilder.SetIndexFileSetting(this.IndexFileSetting);
            optionBuilder.SetSeparationSetting(this.SeparationSetting);
            // Build runs once, after every setter, so all options land in one ScanAdvancedOption.
            return optionBuilder.Build();
        }

        #region for mother app
        /// <summary>
        /// Builds a ScanDocument that carries only the document size.
        /// </summary>
        private ScanDocument GetScanDocument()
        {
            // No size object means A4. An auto-detection size has no value and sends the default
            // DocumentSize value.
            var size = this.UIDocumentSize == null ? Elravo.Common.Descriptor.Element.DocumentSize.DocumentSizeA4 : this.UIDocumentSize.DocumentSize.GetValueOrDefault();

            return ScanDocument.CreateBuilder()
                .SetDocumentSize(size)
                .Build();
        }

        /// <summary>
        /// Passes the base file name and save folder through unchanged into a transfer setting.
        /// </summary>
        private ScanFileTransferSetting GetScanFileTransferSetting(string baseFileName, string dataStoreDirectory)
        {
            return ScanFileTransferSetting.CreateBuilder()
                .SetBaseFileName(baseFileName)
                .SetSaveFolder(dataStoreDirectory)
                .Build();
        }
        #endregion

        #region Fixed Setting for LetterLegalMix
        /// <summary>
        /// The struct has only fixed getters, so a new default value is all a caller needs.
        /// </summary>
        public static PlasticCardFixedSetting GetPlasticCardFixedSetting()
        {
            return new PlasticCardFixedSetting();
        }

        /// <summary>
        /// Same as the feeder preset: a default struct whose getters return fixed values.
        /// </summary>
        public static CardSlotPlasticCardFixedSetting GetCardSlotPlasticCardFixedSetting()
        {
            return new CardSlotPlasticCardFixedSetting();
        }

        /// <summary>
        /// All four margins must be present, or all are 0. Each margin takes the capability's Max
        /// only when it is negative, else 0: Max −3 gives −3, Max 5 gives 0. The unit depends on
        /// the region, and the numbers are not converted.
        /// </summary>
        public static LetterLegalMixFixedSetting GetLetterLegalMixFixedSetting(UIScanCapability capability)
        {
            // EdgeCut is the negation of this result in both return paths below.
            var disableEdgecutSetting = capability.CheckUnavailableEdgeCutAndAutoSize();
            // All four margins must be present; if any one is missing, the all-zero setting at the
            // end is returned.
            if (capability.EdgeCutDefault != null && capability.EdgeCutDefault.HasLeftMm && capability.EdgeCutDefault.HasRightMm &&
                capability.EdgeCutDefault.HasTopMm && capability.EdgeCutDefault.HasBottomMm)
            {
                var left = capability.EdgeCutDefault.LeftMm.Max < 0 ? capability.EdgeCutDefault.LeftMm.Max : 0;
                var right = capability.EdgeCutDefault.RightMm.Max < 0 ? capability.EdgeCutDefault.RightMm.Max : 0;
                var top = capability.EdgeCutDefault.TopMm.Max < 0 ? capability.EdgeCutDefault.TopMm.Max : 0;
                var bottom = capability.EdgeCutDefault.BottomMm.Max < 0 ? capability.EdgeCutDefault.BottomMm.Max : 0;
                // A new LocalizeService is made on each call to choose Inch or Mm; the margin
                // numbers stay as the capability gives them.
                return new LetterLegalMixFixedSetting() { EdgeCut = !disableEdgecutSetting, EdgeRectSize = EdgeRectSize.CreateBuilder().SetLeft(left).SetRight(right).SetTop(top).SetBottom(bottom).SetUnit(new Elravo.UI.Core.Services.LocalizeService().IsInchNotationArea() ? EdgeRectSize.Types.Unit.Inch : EdgeRectSize.Types.Unit.Mm).Build() };
            }

            // Same EdgeCut and unit rule as above, with every margin 0.
            return new LetterLegalMixFixedSetting() { EdgeCut = !disableEdgecutSetting, EdgeRectSize = EdgeRectSize.CreateBuilder().SetLeft(0).SetRight(0).SetTop(0).SetBottom(0).SetUnit(new Elravo.UI.Core.Services.LocalizeService().IsInchNotationArea() ? EdgeRectSize.Types.Unit.Inch : EdgeRectSize.Types.Unit.Mm).Build() };
        }

        /// <summary>
        /// Fixed values for letter/legal mixed scanning; UIDocumentSize returns a new instance on
        /// every read.
        /// </summary>
        public struct LetterLegalMixFixedSetting
        {
            /// <summary>
            /// Letter/legal mixing forces auto size and turns off page end detection, auto
            /// rotation, the carrier sheet, plastic card and the two split modes.
            /// </summary>
            public UIDocumentSize UIDocumentSize { get { return UIDocumentSize.CreateAutoDetectionSize(); } }
            public bool AutoImageRotation { get { return false; } }
            public bool DetectPageEnd { get { return false; } }
            public bool CarrieSheet { get { return false; } }
            public bool PlasticCard { get { return false; } }
            public bool ElravoTwoinone { get { return false; } }
            public bool Scan1To2 { get { return false; } }

            /// <summary>
            /// Set only by GetLetterLegalMixFixedSetting, from the capability check; a default
            /// struct holds false.
            /// </summary>
            public bool EdgeCut;
            /// <summary>
            /// Null in a default struct; GetLetterLegalMixFixedSetting always fills it.
            /// </summary>
            public EdgeRectSize EdgeRectSize;
        }
        #endregion

        #region FixedSetting for PlasticCard

        /// <summary>
        /// Plastic cards use auto size, both sides and 600 × 600 dpi, with deskew on and rotation
        /// and the mixed modes off.
        /// </summary>
        public struct PlasticCardFixedSetting
        {
            public UIDocumentSize UIDocumentSize { get { return UIDocumentSize.CreateAutoDetectionSize(); } }
            public Duplex Duplex { get { return Duplex.FLIP_ON_LONG_EDGE; } }
            /// <summary>
            /// A new Resolution object is built on each read.
            /// </summary>
            public Resolution Resolution { get { return Resolution.CreateBuilder().SetXdpi(600).SetYdpi(600).Build(); } }
            /// <summary>
            /// Deskew is forced on for cards while auto rotation and multi-feed detection are
            /// forced off.
            /// </summary>
            public bool AdfAutoDeskew { get { return true; } }
            public bool AutoImageRotation { get { return false; } }
            public bool LetterLegalMix { get { return false; } }
            public bool MultiFeedDetection { get { return false; } }
            public bool ElravoTwoinone { get { return false; } }
            public bool Scan1To2 { get { return false; } }
        }

        /// <summary>
        /// Unlike the feeder preset, the card slot scans one side only and fixes no resolution.
        /// </summary>
        public struct CardSlotPlasticCardFixedSetting
        {
            /// <summary>
            /// Like the feeder preset, each read returns a new auto-detection size.
            /// </summary>
            public UIDocumentSize UIDocumentSize { get { return UIDocumentSize.CreateAutoDetectionSize(); } }
            public Duplex Duplex { get { return Duplex.SIMPLEX; } }
            public bool AdfAutoDeskew { get { return true; } }
            public bool AutoImageRotation { get { return false; } }
            public bool LetterLegalMix { get { return false; } }
            public bool MultiFeedDetection { get { return false; } }
            public bool ElravoTwoinone { get { return false; } }
            public bool Scan1To2 { get { return false; } }
        }
        #endregion
    }
}
