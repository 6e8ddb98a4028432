/*
 * Validates a scan setting against itself and against the device capability tables, and reports
 * the result per item, per category and overall, with tooltip text, a summary message and a
 * corrected copy of the setting. CheckValidity builds a ValidationScanSetting, which copies the
 * input twice and creates one ValidationItemBase subclass per option: each color type, three
 * square resolutions, two flip modes, each DocumentSize value and the feature switches. Each item
 * decides IsSet from the first copy and computes its conflicts on demand from the other items'
 * IsSet, the UIScanDisplayCapability tables and a model-wide rule from IDeviceTableService.
 * Nothing is cached, so every IsValid read reruns the rules, and the resolution and duplex items
 * write a proposed correction into the second copy as a side effect of that read. Most conflict
 * rules are written on both items of a pair, so changing one side usually means changing the
 * other.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services {
    /// <summary>
    /// Checks a scan setting against itself and the device capability tables and returns, per item
    /// and per category, a valid flag with tooltip text, a summary message, and a corrected copy of
    /// the setting.
    /// </summary>
    public class AdvancedScanSettingValidator {
        /// <summary>
        /// A new ValidationScanSetting is built on each call, so nothing carries over between
        /// calls. IDisplayStringService, IDeviceTableService and ILocalizeService must already be
        /// registered with Mvx, because they are resolved while the items are built.
        /// </summary>
        public static AdvancedScanSettingValidity CheckValidity(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, DeviceInfoCapability deviceInfoCapability, IDisplayNameService displayNameService) {
            // Every Tuple set below pairs a valid flag with a tooltip. GetValidationMessage
            // returns string.Empty for a valid item or category, so a true flag always comes with
            // an empty message.
            var result = new AdvancedScanSettingValidity();
            // Construction resolves the services and builds every item but runs no rule. The rules
            // run lazily on the reads that follow, and each read recomputes the conflict lists
            // from scratch, so the same rule can run many times in one call.
            var validationSetting = new ValidationScanSetting(uiScanDisplayCapability, currentUIScanDisplaySetting, deviceInfoCapability, displayNameService);
            // TotalMessage is empty whenever this flag is true, because TotalValidationMessage
            // returns string.Empty as soon as IsVaild holds.
            result.IsValid = validationSetting.IsVaild;
            result.TotalMessage = validationSetting.TotalValidationMessage;
            // A category flag covers every item in that category, including items with no field of
            // their own on the result. For example, Basic also covers IsAutoDetection, each
            // Document item and both long-paper items, so a long-paper conflict turns Basic false
            // even though the result has no long-paper tuple.
            result.BasicCategory = new Tuple<bool, string>(validationSetting.IsValid(AdvancedScanSettingCategory.Basic), validationSetting.GetValidationMessage(AdvancedScanSettingCategory.Basic));
            result.DocumentCorrectionCategory = new Tuple<bool, string>(validationSetting.IsValid(AdvancedScanSettingCategory.DocumentCorrection), validationSetting.GetValidationMessage(AdvancedScanSettingCategory.DocumentCorrection));
            result.ImageCorrectionCategory = new Tuple<bool, string>(validationSetting.IsValid(AdvancedScanSettingCategory.ImageCorrection), validationSetting.GetValidationMessage(AdvancedScanSettingCategory.ImageCorrection));
            result.MonochromeImageAdjustmentCategory = new Tuple<bool, string>(validationSetting.IsValid(AdvancedScanSettingCategory.MonochromeImageAdjustment), validationSetting.GetValidationMessage(AdvancedScanSettingCategory.MonochromeImageAdjustment));
            result.FeedCategory = new Tuple<bool, string>(validationSetting.IsValid(AdvancedScanSettingCategory.Feed), validationSetting.GetValidationMessage(AdvancedScanSettingCategory.Feed));
            // Only the SeparationSetting item has the Separation category, so this flag always
            // matches the SeparateByDocumentCount flag set further down, while its message is the
            // fixed category text rather than a list of items.
            result.SeparationCategory = new Tuple<bool, string>(validationSetting.IsValid(AdvancedScanSettingCategory.Separation), validationSetting.GetValidationMessage(AdvancedScanSettingCategory.Separation));

            // Where never returns null. FirstOrDefault gives null when the color type matches none
            // of the five items, and that case is reported as valid with no message.
            var colorSetting = validationSetting.ColorSettingList.Where(e => e.IsSet)?.FirstOrDefault();
            if (colorSetting != null) {
                // Every rule on the color items reads only IsSet. Because conflicts are listed on
                // both sides (for example Gray lists EdgeEnhancement and EdgeEnhancement lists
                // Gray), this tooltip and the partner's tooltip name each other.
                result.Color = new Tuple<bool, string>(colorSetting.IsValid, validationSetting.GetValidationMessage(colorSetting));
            }
            else {
                result.Color = new Tuple<bool, string>(true, string.Empty);
            }
            // Auto detection is a separate item that reads UIDocumentSize.IsAutoDetection. So even
            // with auto detection on, this still finds the item whose size equals
            // UIDocumentSize.DocumentSize, and it can be either a Document item or one of the
            // long-paper items.
            var documentSizeSetting = validationSetting.DocumentSizeList.Where(e => e.IsSet)?.FirstOrDefault();
            if (documentSizeSetting != null) {
                result.DocumentSize = new Tuple<bool, string>(documentSizeSetting.IsValid, validationSetting.GetValidationMessage(documentSizeSetting));
            }
            else {
                result.DocumentSize = new Tuple<bool, string>(true, string.Empty);
            }
            // Only square 400, 600 and 1200 dpi resolutions have items. Any other resolution, for
            // example 300x300 or 600x300, reports valid here and never appears as a conflict
            // partner.
            var resolutionSetting = validationSetting.ResolutionList.Where(e => e.IsSet)?.FirstOrDefault();
            // Worked case: with 600x600 selected and auto detection on, on a device whose
            // IsAutoDetection entry lists 600x600 as unavailable, this IsValid read returns false.
            // As a side effect it writes the device's 300x300 entry into ValidSetting and sets the
            // item's ForceUpdateDispText.
            if (resolutionSetting != null) {
                result.Resolution = new Tuple<bool, string>(resolutionSetting.IsValid, validationSetting.GetValidationMessage(resolutionSetting));
            }
            else {
                result.Resolution = new Tuple<bool, string>(true, string.Empty);
            }
            // Only the two flip modes have items, so Duplex.SIMPLEX always reports valid here.
            var duplexSetting = validationSetting.DuplexList.Where(e => e.IsSet)?.FirstOrDefault();
            // Worked case: FlipOnLongEdge is selected with LongPaperWide, and the device lists
            // either long-paper size as unable to duplex. The read gives false and, when the
            // device's DuplexList holds Duplex.SIMPLEX, writes SIMPLEX into ValidSetting.
            if (duplexSetting != null) {
                result.Duplex = new Tuple<bool, string>(duplexSetting.IsValid, validationSetting.GetValidationMessage(duplexSetting));
            }
            else {
                result.Duplex = new Tuple<bool, string>(true, string.Empty);
            }

            //Basic Category
            result.ThickText = new Tuple<bool, string>(validationSetting.ThickText.IsValid, validationSetting.GetValidationMessage(validationSetting.ThickText));
            // EdgeEnhancement checks no device table. It is invalid when Gray, BlackAndWhite,
            // either long-paper size or the moire filter is also on.
            result.EdgeEnhancement = new Tuple<bool, string>(validationSetting.EdgeEnhancement.IsValid, validationSetting.GetValidationMessage(validationSetting.EdgeEnhancement));
            // DiscardBlankPage conflicts only with the two long-paper sizes, so it is valid for
            // every other paper size.
            result.DiscardBlankPage = new Tuple<bool, string>(validationSetting.DiscardBlankPage.IsValid, validationSetting.GetValidationMessage(validationSetting.DiscardBlankPage));

            //Document Correction Category
            result.MoireRemoval = new Tuple<bool, string>(validationSetting.MoireRemoval.IsValid, validationSetting.GetValidationMessage(validationSetting.MoireRemoval));
            // MoireFilter uses the same resolution table under the ADVANCEDFUNC_MOIRE_FILTER key.
            // It also conflicts with edge enhancement and with black and white or gray, whatever
            // the device.
            result.MoireFilter = new Tuple<bool, string>(validationSetting.MoireFilter.IsValid, validationSetting.GetValidationMessage(validationSetting.MoireFilter));
            // The auto detection item is invalid with carrier sheet, edge cut, a listed square
            // resolution or a flip mode, each according to its own device table.
            result.IsAutoDetection = new Tuple<bool, string>(validationSetting.IsAutoDetection.IsValid, validationSetting.GetValidationMessage(validationSetting.IsAutoDetection));

            //Image Correction Category
            result.AdfAutoDeskew = new Tuple<bool, string>(validationSetting.AdfAutoDeskew.IsValid, validationSetting.GetValidationMessage(validationSetting.AdfAutoDeskew));

            //Monochrome Image Adjustment Category
            result.DetectPageEnd = new Tuple<bool, string>(validationSetting.DetectPageEnd.IsValid, validationSetting.GetValidationMessage(validationSetting.DetectPageEnd));
            result.MultiFeedDetection = new Tuple<bool, string>(validationSetting.MultiFeedDetection.IsValid, validationSetting.GetValidationMessage(validationSetting.MultiFeedDetection));
            // The carrier-sheet tuple gathers conflicts from six partners: auto detection,
            // auto-deskew, edge cut, both long-paper sizes, page-end detection and multi-feed
            // detection.
            result.CarrierSheet = new Tuple<bool, string>(validationSetting.CarrierSheet.IsValid, validationSetting.GetValidationMessage(validationSetting.CarrierSheet));
            // Color tone is invalid under black and white or gray. Error diffusion is the reverse:
            // it is invalid under every color type except gray.
            result.ColorToneAdjustment = new Tuple<bool, string>(validationSetting.ColorToneAdjustment.IsValid, validationSetting.GetValidationMessage(validationSetting.ColorToneAdjustment));
            result.ErrorDiffusionToneAdjustment = new Tuple<bool, string>(validationSetting.ErrorDiffusionToneAdjustment.IsValid, validationSetting.GetValidationMessage(validationSetting.ErrorDiffusionToneAdjustment));
            // Edge cut is invalid when the current paper size, auto detection or carrier sheet
            // appears in the matching device table entry.
            result.EdgeCut = new Tuple<bool, string>(validationSetting.EdgeCut.IsValid, validationSetting.GetValidationMessage(validationSetting.EdgeCut));

            // ValidSetting and ShouldForceUpdate are read only here, after the IsValid reads on
            // the selected resolution and duplex items above. Those reads run
            // GetConflictSettingList, and that method is what writes the corrected resolution or
            // duplex into ValidSetting. Moving these two reads above the resolution and duplex
            // blocks could return an uncorrected ValidSetting whenever the setting is valid
            // overall except for them.
            result.ValidSetting = validationSetting.ValidSetting;
            result.ShouldForceUpdate = validationSetting.ShouldForceUpdate;

            //Feed Category
            result.ElravoTwoinone = new Tuple<bool, string>(validationSetting.ElravoTwoinone.IsValid, validationSetting.GetValidationMessage(validationSetting.ElravoTwoinone));
            // The SeparateByDocumentCount field is filled from the SeparationSetting item. That
            // item counts as set only for separation by document with splitting by number of
            // files.
            result.SeparateByDocumentCount = new Tuple<bool, string>(validationSetting.SeparationSetting.IsValid, validationSetting.GetValidationMessage(validationSetting.SeparationSetting));
            // Continuous scanning conflicts only with two-in-one, and only when plastic-card mode
            // is off.
            result.AutoContinuousScanning = new Tuple<bool, string>(validationSetting.AutoContinuousScanning.IsValid, validationSetting.GetValidationMessage(validationSetting.AutoContinuousScanning));

            //MonochromeOnly
            result.BlackWhiteInversion = new Tuple<bool, string>(validationSetting.BlackWhiteInversion.IsValid, validationSetting.GetValidationMessage(validationSetting.BlackWhiteInversion));
            result.NoiseReduction = new Tuple<bool, string>(validationSetting.NoiseReduction.IsValid, validationSetting.GetValidationMessage(validationSetting.NoiseReduction));
            result.RuledLineRemoval = new Tuple<bool, string>(validationSetting.RuledLineRemoval.IsValid, validationSetting.GetValidationMessage(validationSetting.RuledLineRemoval));

            // Every property of the result has been assigned by this point. The
            // ValidationScanSetting instance is then discarded, so no state survives into the next
            // call.
            return result;
        }

        #region Validation Class

        #region Class ValidationSetting

        /// <summary>
        /// Holds one validation item per checkable option. Items look each other up through this
        /// object only when checked, so the order in which they are built does not matter.
        /// </summary>
        class ValidationScanSetting {
            /// <summary>
            /// Holds the five color items in a fixed order. At most one of them is set, since each
            /// compares ScanColorType with a different value.
            /// </summary>
            private List<ValidationItemBase> colorSettingList;
            /// <summary>
            /// Holds one item per DocumentSize value, with the two long-paper items first, so at
            /// most one of them is set for a given base setting.
            /// </summary>
            private List<ValidationItemBase> documentSizeList;
            /// <summary>
            /// Holds every item exactly once. Its order decides where IsVaild stops and which item
            /// comes first in each summary pair.
            /// </summary>
            private List<ValidationItemBase> allSettingList;
            /// <summary>
            /// Resolved from Mvx in the constructor and used only to build messages.
            /// </summary>
            private IDisplayStringService displayStringService;

            /// <summary>
            /// The device capability tables that every table-driven rule reads. The tables
            /// themselves and their lists must not be null when those rules run.
            /// </summary>
            public UIScanDisplayCapability UIScanDisplayCapability { get; }
            public DeviceInfoCapability DeviceInfoCapability { get; }
            /// <summary>
            /// All IsSet checks and all table lookups on the current values read this copy. Nothing
            /// in this class writes to it.
            /// </summary>
            public UIScanDisplaySetting BaseSetting { get; }
            /// <summary>
            /// The reference is read-only, but the object it points to is mutated. Only
            /// ResolutionBase and DuplexBase write to it, setting Resolution or Duplex.
            /// </summary>
            public UIScanDisplaySetting ValidSetting { get; }

            // --------------------------

            public List<ValidationItemBase> ColorSettingList {
                get {
                    return colorSettingList;
                }
            }
            public List<ValidationItemBase> DocumentSizeList {
                get {
                    return documentSizeList;
                }
            }
            /// <summary>
            /// Holds only the three square resolutions, so an item from this list is set only when
            /// both axes match 400, 600 or 1200.
            /// </summary>
            public List<ValidationItemBase> ResolutionList { get; }
            public List<ValidationItemBase> DuplexList { get; }

            // Color
            public ColorAuto ColorAuto { get; }
            public Color Color { get; }
            public TrueGray TrueGray { get; }
            public Gray Gray { get; }
            public BlackAndWhite BlackAndWhite { get; }


            // Resolution
            public Resolution400x400 Resolution400x400 { get; }
            public Resolution600x600 Resolution600x600 { get; }
            public Resolution1200x1200 Resolution1200x1200 { get; }


            // Duplex
            public FlipOnLongEdge FlipOnLongEdge { get; }
            public FlipOnShortEdge FlipOnShortEdge { get; }

            // Basic Category

            public EdgeEnhancement EdgeEnhancement { get; }
            public DiscardBlankPage DiscardBlankPage { get; }

            // Document Correction Category

            public MoireRemoval MoireRemoval { get; }
            public MoireFilter MoireFilter { get; }

            // Image Correction Category

            public ThickText ThickText { get; }
            public AdfAutoDeskew AdfAutoDeskew { get; }

            // Monochrome Image Adjustment Category

            public DetectPageEnd DetectPageEnd { get; }
            public MultiFeedDetection MultiFeedDetection { get; }
            public IsAutoDetection IsAutoDetection { get; }
            public LongPaperWide LongPaperWide { get; }
            public LongPaperNarrow LongPaperNarrow { get; }
            public CarrierSheet CarrierSheet { get; }
            public ColorToneAdjustment ColorToneAdjustment { get; }
            public ErrorDiffusionToneAdjustment ErrorDiffusionToneAdjustment { get; }
            public EdgeCut EdgeCut { get; }

            // Feed Category
            public ElravoTwoinone ElravoTwoinone { get; }
            public SeparationSetting SeparationSetting { get; }
            public AutoContinuousScanning AutoContinuousScanning { get; }

            // MonochromeOnly
            public BlackWhiteInversion BlackWhiteInversion { get; }
            public NoiseReduction NoiseReduction { get; }
            public RuledLineRemoval RuledLineRemoval { get; }

            // --------------------------

            public bool IsVaild {
                get {
                    // All stops at the first invalid item, so this read alone does not run
                    // GetConflictSettingList on every item.
                    return allSettingList.All(e => e.IsValid);
                }
            }

            /// <summary>
            /// Returns empty when everything is valid. A correction is proposed only together with
            /// a conflict, so a valid setting never needs the force-update section.
            /// </summary>
            public string TotalValidationMessage {
                get {
                    if (IsVaild) {
                        return string.Empty;
                    }

                    // The frame is a localized format string that receives the whole list as its
                    // single argument.
                    var frame = displayStringService.GetString("SCN_SETTING_VALIDATION_MESSAGE");
                    // Reading the pairs runs IsValid on every item, which also runs the side
                    // effects of the resolution and duplex items.
                    var pairList = GetConflictPairList();
                    var listBuilder = new StringBuilder();
                    foreach (var pair in pairList) {
                        // The two-in-one and split-by-file-count pair is left out of the summary
                        // only. It still makes IsVaild and the Feed and Separation category checks
                        // false, and it still shows in each item's own tooltip.
                        if (pair.Contains(ElravoTwoinone) && pair.Contains(SeparationSetting)) {
                            // Elravo2in1 and Split document is excluded
                            continue;
                        }
                        // Aggregate throws on an empty sequence, which cannot happen because each
                        // pair holds two items. The pair prints as one line, for example " A, B".
                        AppendLineWithPrefix(listBuilder, pair.Select(e => e.DispText).Aggregate((result, e) => result + ", " + e), " ");
                    }

                    // This must run after GetConflictPairList above. That call reads IsValid on
                    // every item, which fills ForceUpdateDispText on the resolution and duplex
                    // items.
                    IEnumerable<string> forceUpdatedList = allSettingList.Where(e => !string.IsNullOrEmpty(e.ForceUpdateDispText)).Select(e => e.ForceUpdateDispText);
                    // Where never returns null, so only the Count check decides. Count
                    // re-enumerates, which reads ForceUpdateDispText again, and that value is
                    // stable by now.
                    if (forceUpdatedList != null && forceUpdatedList.Count() > 0) {
                        // AppendLine followed by the leading break of the next append leaves one
                        // blank line between the conflict list and the force-update section.
                        listBuilder.AppendLine();
                        // The heading is appended with no indent and each corrected value with a
                        // one-space indent, so the corrections read as a list under it.
                        AppendLineWithPrefix(listBuilder, displayStringService.GetString("SCN_SETTING_VALIDATION_MESSAGE2"), "");
                        foreach (var text in forceUpdatedList) {
                            AppendLineWithPrefix(listBuilder, text, " ");
                        }
                    }

                    // The builder can be empty when the only conflict was the pair skipped above
                    // and nothing was force-updated. In that case the question line is left out
                    // and the frame is formatted with an empty list.
                    if (listBuilder.Length > 0) {
                        listBuilder.AppendLine();
                        // Worked case: Gray with EdgeEnhancement on and nothing corrected gives a
                        // break, " <gray text>, <edge text>", a break, a further break and then
                        // the question line.
                        AppendLineWithPrefix(listBuilder, displayStringService.GetString("SCN_SETTING_VALIDATION_QUESTION_MESSAGE"), "");
                    }

                    // Every appended line starts with a line break. TrimStart removes the break
                    // that lands at the very start when the frame opens with its placeholder, and
                    // the frame must contain a {0} placeholder for the list.
                    return string.Format(frame, listBuilder.ToString()).TrimStart('\r', '\n');
                }
            }

            /// <summary>
            /// This depends on IsValid having already been read on the resolution and duplex items.
            /// Before that, ForceUpdateDispText is null and this returns false.
            /// </summary>
            public bool ShouldForceUpdate {
                // The value reflects only the reads made so far. Once any resolution or duplex
                // item has computed a correction, it stays true for the life of this object.
                get {
                    var forceUpdatedList = allSettingList.Where(e => !string.IsNullOrEmpty(e.ForceUpdateDispText));
                    // The null-conditional yields a nullable count, and comparing it with zero
                    // gives a plain bool. Since Where never returns null, this is simply "at least
                    // one item carries a correction".
                    return forceUpdatedList?.Count() > 0;
                }
            }

            /// <summary>
            /// Conflicts are reported one way or both ways depending on the item. For example,
            /// ErrorDiffusionToneAdjustment names the color item, while the color item may also
            /// name it, so pairs are deduplicated regardless of order.
            /// </summary>
            private List<List<ValidationItemBase>> GetConflictPairList() {
                var result = new List<List<ValidationItemBase>>();
                // Items are visited in allSettingList order. So for a mutual conflict, the first
                // element of the kept pair is whichever invalid item comes earlier in that list,
                // for example a color item before EdgeEnhancement.
                foreach (var item in allSettingList.Where(e => e.IsValid == false)) {
                    // Each conflict becomes a two-item list with the invalid item first, so a pair
                    // always has exactly two elements.
                    foreach (var pair in item.GetConflictSettingList().Select(e => { var pair = new List<ValidationItemBase>(); pair.Add(item); pair.Add(e); return pair; })) {
                        // A new pair is skipped when an existing pair already holds both of its
                        // items. Mutual conflicts therefore print once. For example, Gray lists
                        // EdgeEnhancement and EdgeEnhancement lists Gray, giving [Gray,
                        // EdgeEnhancement] and [EdgeEnhancement, Gray], and only the first is
                        // kept.
                        if (result.Any(resultPair => resultPair.All(e => pair.Contains(e))) == false) {
                            result.Add(pair);
                        }
                    }
                }

                // An empty list is possible only when every item is valid. In that case
                // TotalValidationMessage has already returned, so it does not call this.
                return result;
            }

            public ValidationScanSetting(
                UIScanDisplayCapability capability, UIScanDisplaySetting setting, DeviceInfoCapability deviceInfoCapability, IDisplayNameService service) {
                // Capability tables are stored by reference and are only read. Only the setting is
                // copied, through the UIScanDisplaySetting copy constructor.
                UIScanDisplayCapability = capability;
                DeviceInfoCapability = deviceInfoCapability;
                // All IsSet checks read BaseSetting, and all corrections are written to
                // ValidSetting. A correction therefore never feeds back into the checks of the
                // same run.
                BaseSetting = new UIScanDisplaySetting(setting);
                ValidSetting = new UIScanDisplaySetting(setting);

                // Color
                ColorAuto = new ColorAuto(this, service);
                Color = new Color(this, service);
                TrueGray = new TrueGray(this, service);
                Gray = new Gray(this, service);
                BlackAndWhite = new BlackAndWhite(this, service);

                // Resolution
                Resolution400x400 = new Resolution400x400(this, service);
                Resolution600x600 = new Resolution600x600(this, service);
                Resolution1200x1200 = new Resolution1200x1200(this, service);

                // Duplex
                FlipOnLongEdge = new FlipOnLongEdge(this, service);
                FlipOnShortEdge = new FlipOnShortEdge(this, service);

                // Basic Category
                EdgeEnhancement = new EdgeEnhancement(this, service);
                DiscardBlankPage = new DiscardBlankPage(this, service);

                // Document Correction Category
                MoireRemoval = new MoireRemoval(this, service);
                MoireFilter = new MoireFilter(this, service);

                // Image Correction Category
                ThickText = new ThickText(this, service);
                AdfAutoDeskew = new AdfAutoDeskew(this, service);

                // Monochrome Image Adjustment Category
                DetectPageEnd = new DetectPageEnd(this, service);
                MultiFeedDetection = new MultiFeedDetection(this, service);
                IsAutoDetection = new IsAutoDetection(this, service);
                LongPaperWide = new LongPaperWide(this, service);
                LongPaperNarrow = new LongPaperNarrow(this, service);
                CarrierSheet = new CarrierSheet(this, service);
                ColorToneAdjustment = new ColorToneAdjustment(this, service);
                ErrorDiffusionToneAdjustment = new ErrorDiffusionToneAdjustment(this, service);
                EdgeCut = new EdgeCut(this, service);

                // Feed Category
                ElravoTwoinone = new ElravoTwoinone(this, service);
                SeparationSetting = new SeparationSetting(this, service);
                AutoContinuousScanning = new AutoContinuousScanning(this, service);

                // MonochromeOnly
                BlackWhiteInversion = new BlackWhiteInversion(this, service);
                NoiseReduction = new NoiseReduction(this, service);
                RuledLineRemoval = new RuledLineRemoval(this, service);

                // Resolved after the items are built. Nothing uses it until a message is
                // requested, so this position is not tied to the item order.
                displayStringService = Mvx.Resolve<IDisplayStringService>();

                // The order here matches allSettingList. CheckValidity takes the first set item,
                // and since ScanColorType holds one value, at most one color item can match.
                colorSettingList = new List<ValidationItemBase>() { ColorAuto, Color, TrueGray, Gray, BlackAndWhite, };
                documentSizeList = new List<ValidationItemBase>() { LongPaperWide, LongPaperNarrow };
                // Long paper already has its own items added above, so those two values are
                // skipped to keep exactly one item per DocumentSize value.
                foreach (DocumentSize size in Enum.GetValues(typeof(DocumentSize))) {
                    if (size == DocumentSize.LONGPAPER_NARROW || size == DocumentSize.LONGPAPER_WIDE) {
                        continue;
                    }

                    // Document adds nothing to DocumentBase. Each instance carries its own size
                    // and has only the EdgeCut rule.
                    documentSizeList.Add(new Document(this, service, size));
                }
                // Only square resolutions have items. Other resolutions never match any of them,
                // so the rules that list resolution partners cannot name those resolutions.
                ResolutionList = new List<ValidationItemBase>() { Resolution400x400, Resolution600x600, Resolution1200x1200, };
                // Only the two flip modes have items, so simplex is never named as a conflict
                // partner, though DuplexBase may propose it as the correction.
                DuplexList = new List<ValidationItemBase>() { FlipOnLongEdge, FlipOnShortEdge };

                // This must come after documentSizeList is filled. GetAllSettingList appends that
                // list, and a null list there would leave every document size out of the validity
                // checks.
                allSettingList = GetAllSettingList();
            }

            /// <summary>
            /// Long paper is not listed here; it comes in through documentSizeList, so each item
            /// appears once.
            /// </summary>
            List<ValidationItemBase> GetAllSettingList() {
                // This order is what IsVaild walks and what decides pair orientation in the
                // summary. Moving an item changes which invalid item is found first, not the
                // overall result.
                var settingList = new List<ValidationItemBase>() {
                    ColorAuto, Color, TrueGray, Gray, BlackAndWhite,
                    Resolution400x400, Resolution600x600, Resolution1200x1200,
                    FlipOnLongEdge, FlipOnShortEdge,
                    EdgeEnhancement, DiscardBlankPage,
                    MoireRemoval, MoireFilter,
                    ThickText, AdfAutoDeskew,
                    DetectPageEnd, MultiFeedDetection, IsAutoDetection, CarrierSheet, ColorToneAdjustment, ErrorDiffusionToneAdjustment, EdgeCut,
                    ElravoTwoinone, SeparationSetting, AutoContinuousScanning,
                    BlackWhiteInversion, NoiseReduction, RuledLineRemoval,
                };

                // finalSettingList is the same list object, not a copy, so AddRange appends in
                // place and the method returns the original list with the document sizes added.
                var finalSettingList = settingList;
                if (documentSizeList != null) {
                    finalSettingList.AddRange(documentSizeList);
                }
                return finalSettingList;
            }

            /// <summary>
            /// A category that no item belongs to counts as valid, because All is true on an empty
            /// sequence.
            /// </summary>
            public bool IsValid(AdvancedScanSettingCategory category) {
                // Worked case: with carrier sheet and page-end detection both on, both
                // Feed-category and DocumentCorrection-category items report a conflict. So this
                // returns false for Feed and also for DocumentCorrection, from the one pair.
                return allSettingList.Where(e => e.Category.Equals(category)).All(e => e.IsValid);
            }

            /// <summary>
            /// The tooltip lists the item first, then each conflicting item, one per line with a
            /// leading space.
            /// </summary>
            public string GetValidationMessage(ValidationItemBase item) {
                // IsValid and the GetConflictSettingList call further down each run the rules
                // separately. For resolution and duplex items, each run rewrites the same
                // correction into ValidSetting.
                if (item.IsValid) {
                    return string.Empty;
                }

                var frame = displayStringService.GetString("SCN_SETTING_VALIDATION_TOOLTIP");
                var listBuilder = new StringBuilder();
                // The invalid item comes first, then each partner. For example, an invalid Gray
                // item with EdgeEnhancement and MoireFilter on gives three indented lines.
                AppendLineWithPrefix(listBuilder, item.DispText, " ");
                // This lists only the partners this item reports, unlike the summary, which merges
                // both directions and removes duplicates.
                foreach (var text in item.GetConflictSettingList()) {
                    AppendLineWithPrefix(listBuilder, text.DispText, " ");
                }

                // The frame must contain a {0} placeholder. The list keeps its leading break here,
                // because only the summary trims it.
                return string.Format(frame, listBuilder.ToString());
            }

            /// <summary>
            /// Category tooltips carry only a fixed text and never name the conflicting items.
            /// </summary>
            public string GetValidationMessage(AdvancedScanSettingCategory category) {
                if (IsValid(category)) {
                    return string.Empty;
                } else {
                    // The same fixed text is returned for every invalid category, so the category
                    // tooltip never depends on which items conflict.
                    return displayStringService.GetString("SCN_CATEGOLY_VALIDATION_TOOLTIP");
                }
            }

            /// <summary>
            /// The break goes before the text, not after, so the builder always starts with a break
            /// and never ends with one.
            /// </summary>
            void AppendLineWithPrefix(StringBuilder builder, string text, string prefix) {
                builder.AppendLine();
                // The prefix is either one space, for list entries, or empty, for headings and the
                // question line.
                builder.AppendFormat("{0}{1}", prefix, text);
            }
        }

        #endregion

        #region Class ValidationItemBase
        /// <summary>
        /// One checkable option. IsSet reads BaseSetting, and GetConflictSettingList returns the
        /// set items it cannot be combined with, returning empty when the option itself is not set.
        /// </summary>
        abstract class ValidationItemBase {
            /// <summary>
            /// Fixed at construction and never recomputed. IsValid(category) compares it with
            /// Equals.
            /// </summary>
            public AdvancedScanSettingCategory Category { get; }
            /// <summary>
            /// Recomputed from BaseSetting on every read. Since BaseSetting never changes, it
            /// returns the same value each time.
            /// </summary>
            public bool IsSet {
                get {
                    return GetIsSet();
                }
            }

            /// <summary>
            /// Recomputed on every read. It is shown only for items that are set, either as the
            /// invalid item or as a set partner.
            /// </summary>
            public string DispText {
                get {
                    return GetDispText();
                }
            }
            /// <summary>
            /// Null for every item except ResolutionBase and DuplexBase after they have computed a
            /// correction.
            /// </summary>
            public string ForceUpdateDispText {
                get {
                    return GetForceUpdateDispText();
                }
            }
            /// <summary>
            /// This is recomputed on every read and is never cached. For ResolutionBase and
            /// DuplexBase, reading it also writes the proposed correction into ValidSetting and
            /// sets ForceUpdateDispText. ForceUpdateDispText stays null until this has been read at
            /// least once.
            /// </summary>
            public bool IsValid {
                get {
                    // An item that is not set always returns an empty list, so an option that is
                    // off is always valid.
                    return GetConflictSettingList().Count == 0;
                }
            }

            /// <summary>
            /// These services are resolved per item. Every item therefore needs Mvx to be set up
            /// before ValidationScanSetting is built.
            /// </summary>
            protected IDisplayStringService displayStringService;
            /// <summary>
            /// The back reference is the only way an item reaches its partners, the capability
            /// tables and the two setting copies.
            /// </summary>
            protected ValidationScanSetting validationSetting;
            protected IDisplayNameService displayNameService;
            protected IDeviceTableService deviceTableService;

            public ValidationItemBase(ValidationScanSetting setting, IDisplayNameService service) {
                validationSetting = setting;
                displayNameService = service;
                // Resolution happens in each item's constructor, so every item makes its own Mvx
                // lookup.
                displayStringService = Mvx.Resolve<IDisplayStringService>();
                deviceTableService = Mvx.Resolve<IDeviceTableService>();
                // This virtual call runs in the base constructor, before any derived constructor
                // body. A GetCategory override must not depend on fields that the subclass sets,
                // such as dpi, documentSize or duplex, because they still hold their defaults
                // here.
                Category = GetCategory();
            }

            /// <summary>
            /// Implementations add a partner only after checking that partner's IsSet, so every
            /// item in the returned list is itself set.
            /// </summary>
            public abstract List<ValidationItemBase> GetConflictSettingList();

            protected abstract AdvancedScanSettingCategory GetCategory();
            protected abstract bool GetIsSet();
            protected abstract string GetDispText();
            protected abstract string GetForceUpdateDispText();

            /// <summary>
            /// Looks up the capability entry keyed by function1 and reports a conflict only when
            /// function2 is in its list. The table is directional, so the lookup key is the
            /// argument order, not the item doing the check. A missing entry means compatible, but
            /// the capability list itself must not be null.
            /// </summary>
            protected bool ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction function1, ScanAdvancedFunction function2) {
                // Worked case: if the CarrierSheet entry lists ADVANCEDFUNC_EDGE_CUT, the call
                // (CarrierSheet, ADVANCEDFUNC_EDGE_CUT) returns false. The reverse call
                // (ADVANCEDFUNC_EDGE_CUT, CarrierSheet) still returns true unless the EdgeCut
                // entry also lists CarrierSheet. CarrierSheet and EdgeCut both pass the same
                // order, so they agree.
                IList<ScanAdvancedFunction> list = validationSetting.UIScanDisplayCapability.ScanUnavailableFunctionsForAdvancedFunctionList.FirstOrDefault(e => e.AdvancedFunction == function1)?.AdvancedFunctionsList;
                return list == null || !list.Any(f => f == function2);
            }
        }
        #endregion

        #region ColorSetting Class

        /// <summary>
        /// Conflicts are the monochrome-only options plus error-diffusion tone. This mirrors
        /// MonochromeOnly and ErrorDiffusionToneAdjustment, so both sides must change together.
        /// </summary>
        class ColorAuto : ValidationItemBase {
            public ColorAuto(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.Basic;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                // Every check here reads only IsSet and no device table, so this color type
                // rejects these options on every device.
                if (IsSet) {
                    if (validationSetting.ThickText.IsSet) { result.Add(validationSetting.ThickText); }
                    if (validationSetting.ErrorDiffusionToneAdjustment.IsSet) { result.Add(validationSetting.ErrorDiffusionToneAdjustment); }
                    if (validationSetting.BlackWhiteInversion.IsSet) { result.Add(validationSetting.BlackWhiteInversion); }
                    if (validationSetting.NoiseReduction.IsSet) { result.Add(validationSetting.NoiseReduction); }
                    if (validationSetting.RuledLineRemoval.IsSet) { result.Add(validationSetting.RuledLineRemoval); }
                }

                return result;
            }

            protected override string GetDispText() {
                // The name comes from the base setting, not from this item. Because DispText is
                // shown only for set items, it always names this item's own color type.
                return displayStringService.GetString("SCN_COLOR_SETTING") + ": " + displayNameService.Get(validationSetting.BaseSetting.ScanColorType);
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ScanColorType == ScanColorType.COLORTYPE_AUTO;
            }
        }
        /// <summary>
        /// Color has the same conflicts as ColorAuto and TrueGray: thick text, error-diffusion tone
        /// and the three MonochromeOnly options. Only the ScanColorType value it matches differs.
        /// </summary>
        class Color : ValidationItemBase {
            public Color(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.Basic;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    if (validationSetting.ThickText.IsSet) { result.Add(validationSetting.ThickText); }
                    if (validationSetting.ErrorDiffusionToneAdjustment.IsSet) { result.Add(validationSetting.ErrorDiffusionToneAdjustment); }
                    if (validationSetting.BlackWhiteInversion.IsSet) { result.Add(validationSetting.BlackWhiteInversion); }
                    if (validationSetting.NoiseReduction.IsSet) { result.Add(validationSetting.NoiseReduction); }
                    if (validationSetting.RuledLineRemoval.IsSet) { result.Add(validationSetting.RuledLineRemoval); }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_COLOR_SETTING") + ": " + displayNameService.Get(validationSetting.BaseSetting.ScanColorType);
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ScanColorType == ScanColorType.COLORTYPE_COLOR;
            }
        }
        /// <summary>
        /// TrueGray follows the same rules as ColorAuto and Color. Error-diffusion tone is rejected
        /// here, so gray is the only non-monochrome type that accepts it.
        /// </summary>
        class TrueGray : ValidationItemBase {
            public TrueGray(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.Basic;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    if (validationSetting.ThickText.IsSet) { result.Add(validationSetting.ThickText); }
                    if (validationSetting.ErrorDiffusionToneAdjustment.IsSet) { result.Add(validationSetting.ErrorDiffusionToneAdjustment); }
                    if (validationSetting.BlackWhiteInversion.IsSet) { result.Add(validationSetting.BlackWhiteInversion); }
                    if (validationSetting.NoiseReduction.IsSet) { result.Add(validationSetting.NoiseReduction); }
                    if (validationSetting.RuledLineRemoval.IsSet) { result.Add(validationSetting.RuledLineRemoval); }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_COLOR_SETTING") + ": " + displayNameService.Get(validationSetting.BaseSetting.ScanColorType);
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ScanColorType == ScanColorType.COLORTYPE_TRUE_GRAY;
            }
        }
        class Gray : ValidationItemBase {
            public Gray(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.Basic;

            /// <summary>
            /// Gray also excludes edge enhancement, color tone and the moire filter, and it is the
            /// only color type that allows error-diffusion tone.
            /// </summary>
            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                // Thick text and the three MonochromeOnly options mirror MonochromeOnly. Edge
                // enhancement, color tone and the moire filter mirror rules on those items, so
                // both sides agree.
                if (IsSet) {
                    if (validationSetting.EdgeEnhancement.IsSet) { result.Add(validationSetting.EdgeEnhancement); }
                    if (validationSetting.ThickText.IsSet) { result.Add(validationSetting.ThickText); }
                    if (validationSetting.ColorToneAdjustment.IsSet) { result.Add(validationSetting.ColorToneAdjustment); }
                    if (validationSetting.MoireFilter.IsSet) { result.Add(validationSetting.MoireFilter); }
                    if (validationSetting.BlackWhiteInversion.IsSet) { result.Add(validationSetting.BlackWhiteInversion); }
                    if (validationSetting.NoiseReduction.IsSet) { result.Add(validationSetting.NoiseReduction); }
                    if (validationSetting.RuledLineRemoval.IsSet) { result.Add(validationSetting.RuledLineRemoval); }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_COLOR_SETTING") + ": " + displayNameService.Get(validationSetting.BaseSetting.ScanColorType);
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ScanColorType == ScanColorType.COLORTYPE_GRAY;
            }
        }
        class BlackAndWhite : ValidationItemBase {
            public BlackAndWhite(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.Basic;

            /// <summary>
            /// Black and white allows all monochrome-only options and excludes the gray and color
            /// adjustments listed here.
            /// </summary>
            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                // Each of these four is mirrored: EdgeEnhancement, ColorToneAdjustment,
                // ErrorDiffusionToneAdjustment and MoireFilter each list BlackAndWhite.
                if (IsSet) {
                    if (validationSetting.EdgeEnhancement.IsSet) { result.Add(validationSetting.EdgeEnhancement); }
                    if (validationSetting.ColorToneAdjustment.IsSet) { result.Add(validationSetting.ColorToneAdjustment); }
                    if (validationSetting.ErrorDiffusionToneAdjustment.IsSet) { result.Add(validationSetting.ErrorDiffusionToneAdjustment); }
                    if (validationSetting.MoireFilter.IsSet) { result.Add(validationSetting.MoireFilter); }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_COLOR_SETTING") + ": " + displayNameService.Get(validationSetting.BaseSetting.ScanColorType);
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ScanColorType == ScanColorType.COLORTYPE_BLACK_AND_WHITE;
            }
        }

        #endregion

        #region ResolutionSetting Class

        /// <summary>
        /// One square resolution. A conflict here is checked only against the device's
        /// unavailable-resolution tables.
        /// </summary>
        abstract class ResolutionBase : ValidationItemBase {
            /// <summary>
            /// Set after the base constructor returns, so it is still zero while GetCategory runs,
            /// which the fixed Basic category does not depend on.
            /// </summary>
            private int dpi;
            /// <summary>
            /// Stays null until a conflict that proposes 300x300 is found and the device offers
            /// 300x300. After that it keeps the text for the life of the item.
            /// </summary>
            private string forceUpdatedText;
            public ResolutionBase(ValidationScanSetting setting, IDisplayNameService service, int dpi) : base(setting, service) {
                this.dpi = dpi;
            }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.Basic;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                // Each check mirrors a rule on the partner item that uses the same table and key,
                // such as IsAutoDetection, AdfAutoDeskew, the moire items or LongPaperBase. So
                // both items report the conflict.
                if (IsSet) {
                    if (validationSetting.IsAutoDetection.IsSet
                        && !ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction.IsAutoDetection)) {
                        result.Add(validationSetting.IsAutoDetection);
                        // Auto-detection, auto-deskew and long-paper conflicts propose 300x300.
                        // The moire conflicts below are reported but leave the resolution
                        // unchanged.
                        SetForceUpdateSetting();
                    }
                    if (validationSetting.AdfAutoDeskew.IsSet
                        && !ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction.ADVANCEDFUNC_ADF_AUTO_DESKEW)) {
                        result.Add(validationSetting.AdfAutoDeskew);
                        SetForceUpdateSetting();
                    }
                    // The same table lookup is made in MoireRemoval under the same key, so the
                    // conflict shows on both items.
                    if (validationSetting.MoireRemoval.IsSet
                        && !ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction.ADVANCEDFUNC_MOIRE_REMOVAL)) {
                        // No resolution is proposed for this conflict.
                        result.Add(validationSetting.MoireRemoval);
                    }
                    if (validationSetting.MoireFilter.IsSet
                        && !ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction.ADVANCEDFUNC_MOIRE_FILTER)) {
                        result.Add(validationSetting.MoireFilter);
                    }
                    // These look up the table keyed by document size, not by function, because
                    // long paper is a paper size rather than an advanced function.
                    if (validationSetting.LongPaperNarrow.IsSet
                        && !ValidatesForDocumentSizeBasedOnDeviceCapability(DocumentSize.LONGPAPER_NARROW)) {
                        result.Add(validationSetting.LongPaperNarrow);
                        SetForceUpdateSetting();
                    }
                    if (validationSetting.LongPaperWide.IsSet
                        && !ValidatesForDocumentSizeBasedOnDeviceCapability(DocumentSize.LONGPAPER_WIDE)) {
                        result.Add(validationSetting.LongPaperWide);
                        SetForceUpdateSetting();
                    }
                }

                return result;
            }

            protected override string GetDispText() {
                return GetSettingValueText(validationSetting.BaseSetting.Resolution);
            }

            protected override string GetForceUpdateDispText()
                => forceUpdatedText;

            /// <summary>
            /// Both axes must match. For example, 600x600 sets Resolution600x600, while 600x300
            /// sets no resolution item.
            /// </summary>
            protected override bool GetIsSet() {
                // The base setting's resolution is read, not ValidSetting, so a written correction
                // never changes which resolution item counts as set.
                var resolution = validationSetting.BaseSetting.Resolution;
                return resolution.Xdpi == dpi && resolution.Ydpi == dpi;
            }

            /// <summary>
            /// The match uses Resolution's own equality against the base setting's resolution.
            /// </summary>
            bool ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction function) {
                // Worked case: if the IsAutoDetection entry lists 600x600 and the base resolution
                // is 600x600, Contains is true and this returns false. A missing entry returns
                // true.
                IList<Resolution> list = validationSetting.UIScanDisplayCapability.ScanUnavailableResolutionForAdvancedFunctionList.FirstOrDefault(e => e.AdvancedFunction == function)?.ResolutionList;
                return list == null || !list.Contains(validationSetting.BaseSetting.Resolution);
            }

            bool ValidatesForDocumentSizeBasedOnDeviceCapability(DocumentSize documentSize) {
                IList<Resolution> list = validationSetting.UIScanDisplayCapability.ScanUnavailableResolutionForDocumentSizeList.FirstOrDefault(e => e.DocumentSize == documentSize)?.ResolutionList;
                return list == null || !list.Contains(validationSetting.BaseSetting.Resolution);
            }

            /// <summary>
            /// The proposed resolution is always the device's 300x300 entry. If the device lists no
            /// such resolution, nothing is written, ForceUpdateDispText stays null and ValidSetting
            /// keeps the original resolution. Repeated calls write the same value.
            /// </summary>
            void SetForceUpdateSetting() {
                // FirstOrDefault takes the first 300x300 entry in the device's ResolutionList.
                // When several conflicts call this in one run, each write stores the same entry.
                var resolution = validationSetting.UIScanDisplayCapability.ResolutionList.FirstOrDefault(e => e.Xdpi == 300 && e.Ydpi == 300);
                if (resolution != null) {
                    validationSetting.ValidSetting.Resolution = resolution;
                    // Stores the display text of the proposed value, not the old one, so the
                    // summary shows what the resolution will become.
                    forceUpdatedText = GetSettingValueText(resolution);
                }
            }

            private string GetSettingValueText(Resolution resolution) {
                return displayStringService.GetString("SCN_RESOLUTION") + ": " + displayNameService.Get(resolution);
            }
        }
        /// <summary>
        /// The constant is passed to the base constructor and is used only through the dpi field
        /// there.
        /// </summary>
        class Resolution400x400 : ResolutionBase {
            private const int dpi = 400;
            public Resolution400x400(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service, dpi) { }
        }
        class Resolution600x600 : ResolutionBase {
            private const int dpi = 600;
            public Resolution600x600(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service, dpi) { }
        }
        class Resolution1200x1200 : ResolutionBase {
            private const int dpi = 1200;
            public Resolution1200x1200(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service, dpi) { }
        }

        #endregion

        #region BasicCategory Class

        /// <summary>
        /// Sits in the ImageCorrection category, so an edge-enhancement conflict turns that
        /// category false along with the category of its partner.
        /// </summary>
        class EdgeEnhancement : ValidationItemBase {
            public EdgeEnhancement(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.ImageCorrection;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                // The Gray and BlackAndWhite checks mirror those color items, the long-paper
                // checks mirror LongPaperBase, and the moire filter check mirrors MoireFilter.
                if (IsSet) {
                    if (validationSetting.Gray.IsSet) { result.Add(validationSetting.Gray); }
                    if (validationSetting.BlackAndWhite.IsSet) { result.Add(validationSetting.BlackAndWhite); }
                    if (validationSetting.LongPaperWide.IsSet) { result.Add(validationSetting.LongPaperWide); }
                    if (validationSetting.LongPaperNarrow.IsSet) { result.Add(validationSetting.LongPaperNarrow); }

                    if (validationSetting.MoireFilter.IsSet) { result.Add(validationSetting.MoireFilter); }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_EDGE_ENHANCEMENT") + ": " + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ShouldEdgeEnhancement;
            }
        }
        /// <summary>
        /// Counts under DocumentCorrection, and its only partners are the two long-paper items,
        /// which list it back.
        /// </summary>
        class DiscardBlankPage : ValidationItemBase {
            public DiscardBlankPage(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.DocumentCorrection;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    if (validationSetting.LongPaperWide.IsSet) { result.Add(validationSetting.LongPaperWide); }
                    if (validationSetting.LongPaperNarrow.IsSet) { result.Add(validationSetting.LongPaperNarrow); }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_AUTO_DISCARD_BLANK") + ": " + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ShouldDiscardBlankPage;
            }
        }

        #endregion

        #region DocumentCorrectionCategory Class

        /// <summary>
        /// Counts under ImageCorrection. With no device entry for ADVANCEDFUNC_MOIRE_REMOVAL, it
        /// never conflicts.
        /// </summary>
        class MoireRemoval : ValidationItemBase {
            public MoireRemoval(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.ImageCorrection;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                // The table check runs once, before any resolution item is consulted. The three
                // IsSet checks then pick whichever square resolution is selected, which is at most
                // one.
                if (IsSet
                    && ValidatesForResolutionBasedOnDeviceCapability() == false) {
                    if (validationSetting.Resolution400x400.IsSet) { result.Add(validationSetting.Resolution400x400); }
                    if (validationSetting.Resolution600x600.IsSet) { result.Add(validationSetting.Resolution600x600); }
                    if (validationSetting.Resolution1200x1200.IsSet) { result.Add(validationSetting.Resolution1200x1200); }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_MOIRE_REMOVAL") + ": " + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ShouldMoireRemoval;
            }

            private bool ValidatesForResolutionBasedOnDeviceCapability() {
                // This is the same lookup ResolutionBase makes under the same key, so a
                // MoireRemoval and resolution conflict is reported by both items.
                IList<Resolution> list = validationSetting.UIScanDisplayCapability.ScanUnavailableResolutionForAdvancedFunctionList.FirstOrDefault(e => e.AdvancedFunction == ScanAdvancedFunction.ADVANCEDFUNC_MOIRE_REMOVAL)?.ResolutionList;
                return list == null || !list.Contains(validationSetting.BaseSetting.Resolution);
            }
        }
        /// <summary>
        /// Counts under ImageCorrection, like MoireRemoval, but it also has rules on color type and
        /// edge enhancement that need no device table.
        /// </summary>
        class MoireFilter : ValidationItemBase {
            public MoireFilter(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.ImageCorrection;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    if (ValidatesForResolutionBasedOnDeviceCapability() == false) {
                        if (validationSetting.Resolution400x400.IsSet) { result.Add(validationSetting.Resolution400x400); }
                        if (validationSetting.Resolution600x600.IsSet) { result.Add(validationSetting.Resolution600x600); }
                        if (validationSetting.Resolution1200x1200.IsSet) { result.Add(validationSetting.Resolution1200x1200); }
                    }
                    if (validationSetting.EdgeEnhancement.IsSet) { result.Add(validationSetting.EdgeEnhancement); }
                    // Only one color type can be set, so the else-if reports at most one color
                    // partner. Any other color type leaves the moire filter valid.
                    if (validationSetting.BlackAndWhite.IsSet) { result.Add(validationSetting.BlackAndWhite); }
                    else if (validationSetting.Gray.IsSet) { result.Add(validationSetting.Gray); }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_MOIRE_REMOVAL") + ": " + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ShouldMoireFilter;
            }

            private bool ValidatesForResolutionBasedOnDeviceCapability() {
                IList<Resolution> list = validationSetting.UIScanDisplayCapability.ScanUnavailableResolutionForAdvancedFunctionList.FirstOrDefault(e => e.AdvancedFunction == ScanAdvancedFunction.ADVANCEDFUNC_MOIRE_FILTER)?.ResolutionList;
                return list == null || !list.Contains(validationSetting.BaseSetting.Resolution);
            }
        }

        #endregion

        #region ImageCorrectionCategory Class

        /// <summary>
        /// Category and conflicts come from MonochromeOnly. This class supplies only the display
        /// text and reads its flag from UITextEnhancement.
        /// </summary>
        class ThickText : MonochromeOnly {
            public ThickText(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_TEXT_BOLDFACE") + ": " + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.UITextEnhancement.ShouldTextEnhancement;
            }
        }
        class AdfAutoDeskew : ValidationItemBase {
            public AdfAutoDeskew(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.DocumentCorrection;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    if (validationSetting.CarrierSheet.IsSet) {
                        // The model-wide exclusion is checked first, and the || skips the table
                        // lookup when it is true. The same two-part test is used in CarrierSheet,
                        // so the two sides agree.
                        if (deviceTableService.ShouldExclusiveCarrierSheetAndSpecifiedFucntion(this.validationSetting.DeviceInfoCapability.ModelName) ||
                            ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction.CarrierSheet, ScanAdvancedFunction.ADVANCEDFUNC_ADF_AUTO_DESKEW) == false) {
                            result.Add(validationSetting.CarrierSheet);
                        }
                    }
                    // The long-paper conflicts are unconditional on both sides, because
                    // LongPaperBase lists AdfAutoDeskew without consulting any table.
                    if (validationSetting.LongPaperWide.IsSet) { result.Add(validationSetting.LongPaperWide); }
                    if (validationSetting.LongPaperNarrow.IsSet) { result.Add(validationSetting.LongPaperNarrow); }
                    if (ValidatesForResolutionBasedOnDeviceCapability() == false) {
                        if (validationSetting.Resolution400x400.IsSet) { result.Add(validationSetting.Resolution400x400); }
                        if (validationSetting.Resolution600x600.IsSet) { result.Add(validationSetting.Resolution600x600); }
                        if (validationSetting.Resolution1200x1200.IsSet) { result.Add(validationSetting.Resolution1200x1200); }
                    }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_AUTO_DESKEW") + ": " + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ShouldAdjustSkewedPage;
            }

            private bool ValidatesForResolutionBasedOnDeviceCapability() {
                // This is the same table and key ResolutionBase uses for auto-deskew, so a listed
                // square resolution is reported on both items.
                IList<Resolution> list = validationSetting.UIScanDisplayCapability.ScanUnavailableResolutionForAdvancedFunctionList.FirstOrDefault(e => e.AdvancedFunction == ScanAdvancedFunction.ADVANCEDFUNC_ADF_AUTO_DESKEW)?.ResolutionList;
                return list == null || !list.Contains(validationSetting.BaseSetting.Resolution);
            }
        }

        #endregion

        #region MonochromeImageAdjustmentCategory Class

        class DetectPageEnd : ValidationItemBase {
            public DetectPageEnd(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.DocumentCorrection;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                // This conflict needs no device table and mirrors the unconditional DetectPageEnd
                // check in CarrierSheet.
                if (IsSet) {
                    if (validationSetting.CarrierSheet.IsSet) { result.Add(validationSetting.CarrierSheet); }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_DETECT_PAGE_END") + ": " + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.DetectPageEnd;
            }
        }
        class MultiFeedDetection : ValidationItemBase {
            public MultiFeedDetection(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            /// <summary>
            /// Counts under Feed, so a carrier-sheet conflict with multi-feed detection turns only
            /// the Feed category false, since both items are in it.
            /// </summary>
            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.Feed;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    if (validationSetting.CarrierSheet.IsSet) { result.Add(validationSetting.CarrierSheet); }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_DOUBLE_FEED_DETECTION") + ": " + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ShouldMultiFeedDetection;
            }
        }
        class IsAutoDetection : ValidationItemBase {
            public IsAutoDetection(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.Basic;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    if (validationSetting.CarrierSheet.IsSet) {
                        // This uses the same key order, (CarrierSheet, IsAutoDetection), as
                        // CarrierSheet does, so either both items report the conflict or neither
                        // does.
                        if (deviceTableService.ShouldExclusiveCarrierSheetAndSpecifiedFucntion(this.validationSetting.DeviceInfoCapability.ModelName) ||
                            ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction.CarrierSheet, ScanAdvancedFunction.IsAutoDetection) == false) {
                            result.Add(validationSetting.CarrierSheet);
                        }
                    }
                    // The key order here, (ADVANCEDFUNC_EDGE_CUT, IsAutoDetection), matches the
                    // call in EdgeCut.
                    if (validationSetting.EdgeCut.IsSet 
                        && ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction.ADVANCEDFUNC_EDGE_CUT, ScanAdvancedFunction.IsAutoDetection) == false) {
                        result.Add(validationSetting.EdgeCut);
                    }
                    if (ValidatesForResolutionBasedOnDeviceCapability() == false) {
                        if (validationSetting.Resolution400x400.IsSet) { result.Add(validationSetting.Resolution400x400); }
                        if (validationSetting.Resolution600x600.IsSet) { result.Add(validationSetting.Resolution600x600); }
                        if (validationSetting.Resolution1200x1200.IsSet) { result.Add(validationSetting.Resolution1200x1200); }
                    }
                    // The duplex table lists functions, not flip modes. So when auto detection is
                    // listed, either flip mode conflicts, and DuplexBase makes the same check.
                    if (ValidatesForDuplexBasedOnDeviceCapability(ScanAdvancedFunction.IsAutoDetection) == false) {
                        if (validationSetting.FlipOnLongEdge.IsSet) { result.Add(validationSetting.FlipOnLongEdge); }
                        if (validationSetting.FlipOnShortEdge.IsSet) { result.Add(validationSetting.FlipOnShortEdge); }
                    }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_DOCUMENT_SIZE") + ": " + displayStringService.GetString("SCN_DOCUMENT_SIZE_AUTO");
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                // This flag is separate from UIDocumentSize.DocumentSize. With auto detection on,
                // one Document or long-paper item can also be set at the same time.
                return validationSetting.BaseSetting.UIDocumentSize.IsAutoDetection;
            }

            bool ValidatesForResolutionBasedOnDeviceCapability() {
                IList<Resolution> list = validationSetting.UIScanDisplayCapability.ScanUnavailableResolutionForAdvancedFunctionList.FirstOrDefault(e => e.AdvancedFunction == ScanAdvancedFunction.IsAutoDetection)?.ResolutionList;
                return list == null || !list.Contains(validationSetting.BaseSetting.Resolution);
            }

            bool ValidatesForDuplexBasedOnDeviceCapability(ScanAdvancedFunction function) {
                // A function missing from FunctionsNotSupportedDuplexList counts as compatible.
                // The list itself must not be null.
                return !validationSetting.UIScanDisplayCapability.FunctionsNotSupportedDuplexList.Contains(function);
            }
        }
        /// <summary>
        /// One fixed paper size. Its only rule is the device table of sizes where EdgeCut is
        /// unavailable.
        /// </summary>
        abstract class DocumentBase : ValidationItemBase {
            private DocumentSize documentSize;
            /// <summary>
            /// Field initializers run before the base constructor call, so this Mvx lookup happens
            /// before the ValidationItemBase constructor resolves its own services.
            /// </summary>
            private ILocalizeService localizeService = Mvx.Resolve<ILocalizeService>();

            protected DocumentBase(ValidationScanSetting setting, IDisplayNameService service, DocumentSize documentSize) : base(setting, service) {
                // Set after the base constructor, so the size is unknown while GetCategory runs,
                // which is why the category here is fixed.
                this.documentSize = documentSize;
            }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.Basic;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                // IsSet is virtual. When LongPaperBase calls this through base, the check resolves
                // to the LongPaperBase override, which compares the same size.
                if (IsSet) {
                    if (validationSetting.EdgeCut.IsSet
                        && ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction.ADVANCEDFUNC_EDGE_CUT) == false) {
                        result.Add(validationSetting.EdgeCut);
                    }
                }

                return result;
            }

            protected override string GetDispText() {
                // The display name is built from a standard size for this enum value, not from the
                // current setting.
                var documentSize = UIDocumentSize.CreateStandardSize(this.documentSize);
                return displayStringService.GetString("SCN_DOCUMENT_SIZE") + ": " + displayNameService.Get(documentSize, localizeService);
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.UIDocumentSize.DocumentSize == documentSize;
            }

            private bool ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction function) {
                IList<DocumentSize> list = validationSetting.UIScanDisplayCapability.ScanUnavailableDocumentSizeForAdvancedFunctionList.FirstOrDefault(e => e.AdvancedFunction == function)?.DocumentSizesList;
                // Worked case: if the ADVANCEDFUNC_EDGE_CUT entry lists this item's size and edge
                // cut is on, this returns false and EdgeCut is added. EdgeCut makes the matching
                // lookup for the current size, so both items report it.
                return list == null || !list.Contains(documentSize);
            }
        }
        /// <summary>
        /// Created by the constructor loop for every DocumentSize value except the two long-paper
        /// sizes.
        /// </summary>
        class Document : DocumentBase {
            public Document(ValidationScanSetting setting, IDisplayNameService service, DocumentSize documentSize) : base(setting, service, documentSize) { }
        }
        /// <summary>
        /// The size and localizer are stored again here because DocumentBase keeps its own copies
        /// private. Carrier sheet, edge enhancement, auto-deskew and blank-page discard always
        /// conflict with long paper, whatever the device.
        /// </summary>
        abstract class LongPaperBase : DocumentBase {
            /// <summary>
            /// A copy of the same size DocumentBase stores. The resolution and duplex lookups below
            /// read this one.
            /// </summary>
            private DocumentSize documentSize;
            private ILocalizeService localizeService = Mvx.Resolve<ILocalizeService>();

            protected LongPaperBase(ValidationScanSetting setting, IDisplayNameService service, DocumentSize documentSize) : base(setting, service, documentSize) {
                this.documentSize = documentSize;
            }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.Basic;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    // The carrier-sheet, edge-enhancement, auto-deskew and blank-page checks
                    // ignore the device tables. Each partner lists long paper back without a table
                    // as well.
                    if (validationSetting.CarrierSheet.IsSet) { result.Add(validationSetting.CarrierSheet); }
                    // This uses the same table and key as ResolutionBase's long-paper check, so a
                    // listed square resolution is reported by both items and triggers the 300x300
                    // proposal there.
                    if (ValidatesForResolutionBasedOnDeviceCapability() == false) {
                        if (validationSetting.Resolution400x400.IsSet) { result.Add(validationSetting.Resolution400x400); }
                        if (validationSetting.Resolution600x600.IsSet) { result.Add(validationSetting.Resolution600x600); }
                        if (validationSetting.Resolution1200x1200.IsSet) { result.Add(validationSetting.Resolution1200x1200); }
                    }
                    // This checks only this item's own size in the no-duplex list, while
                    // DuplexBase tests whether either long-paper size is listed.
                    if (ValidatesForDuplexBasedOnDeviceCapability() == false) {
                        if (validationSetting.FlipOnLongEdge.IsSet) { result.Add(validationSetting.FlipOnLongEdge); }
                        if (validationSetting.FlipOnShortEdge.IsSet) { result.Add(validationSetting.FlipOnShortEdge); }
                    }
                    if (validationSetting.EdgeEnhancement.IsSet) { result.Add(validationSetting.EdgeEnhancement); }
                    if (validationSetting.AdfAutoDeskew.IsSet) { result.Add(validationSetting.AdfAutoDeskew); }
                    if (validationSetting.DiscardBlankPage.IsSet) { result.Add(validationSetting.DiscardBlankPage); }
                    // The EdgeCut check for this paper size comes from DocumentBase. The
                    // long-paper rules above replace that list, so leaving out this call would
                    // drop the EdgeCut conflict for long paper.
                    result.AddRange(base.GetConflictSettingList());
                }

                return result;
            }

            protected override string GetDispText() {
                var documentSize = UIDocumentSize.CreateStandardSize(this.documentSize);
                return displayStringService.GetString("SCN_DOCUMENT_SIZE") + ": " + displayNameService.Get(documentSize, localizeService);
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.UIDocumentSize.DocumentSize == documentSize;
            }

            private bool ValidatesForResolutionBasedOnDeviceCapability() {
                // The table is keyed by this item's size. A missing entry means every resolution
                // is allowed with this size.
                IList<Resolution> list = validationSetting.UIScanDisplayCapability.ScanUnavailableResolutionForDocumentSizeList.FirstOrDefault(e => e.DocumentSize == documentSize)?.ResolutionList;
                return list == null || !list.Contains(validationSetting.BaseSetting.Resolution);
            }

            private bool ValidatesForDuplexBasedOnDeviceCapability() {
                return !validationSetting.UIScanDisplayCapability.DocumentSizeNotSupportedDuplexList.Contains(this.documentSize);
            }
        }
        class LongPaperNarrow : LongPaperBase {
            /// <summary>
            /// Fixes the size to LONGPAPER_NARROW. Its rules all come from LongPaperBase and
            /// DocumentBase.
            /// </summary>
            public LongPaperNarrow(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service, DocumentSize.LONGPAPER_NARROW) { }
        }
        class LongPaperWide : LongPaperBase {
            /// <summary>
            /// Fixes the size to LONGPAPER_WIDE. Apart from the size, this item behaves like
            /// LongPaperNarrow.
            /// </summary>
            public LongPaperWide(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service, DocumentSize.LONGPAPER_WIDE) { }
        }
        /// <summary>
        /// The conflict rules here must match those in IsAutoDetection, AdfAutoDeskew, EdgeCut,
        /// DetectPageEnd, MultiFeedDetection and LongPaperBase, so the conflict shows on both
        /// items.
        /// </summary>
        class CarrierSheet : ValidationItemBase {
            public CarrierSheet(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.Feed;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    if (validationSetting.IsAutoDetection.IsSet) {
                        // A model-wide exclusion from the device table wins. Otherwise only the
                        // capability table decides.
                        if (deviceTableService.ShouldExclusiveCarrierSheetAndSpecifiedFucntion(this.validationSetting.DeviceInfoCapability.ModelName) ||
                            ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction.CarrierSheet, ScanAdvancedFunction.IsAutoDetection) == false) {
                            result.Add(validationSetting.IsAutoDetection);
                        }
                    }
                    if (validationSetting.AdfAutoDeskew.IsSet) {
                        if (deviceTableService.ShouldExclusiveCarrierSheetAndSpecifiedFucntion(this.validationSetting.DeviceInfoCapability.ModelName) ||
                            ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction.CarrierSheet, ScanAdvancedFunction.ADVANCEDFUNC_ADF_AUTO_DESKEW) == false) {
                            result.Add(validationSetting.AdfAutoDeskew);
                        }
                    }
                    // Edge cut uses only the capability table, with no model-wide exclusion, and
                    // EdgeCut makes the same call.
                    if (validationSetting.EdgeCut.IsSet
                        && ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction.CarrierSheet, ScanAdvancedFunction.ADVANCEDFUNC_EDGE_CUT) == false) {
                        result.Add(validationSetting.EdgeCut);
                    }
                    // These four partners are rejected on every device, whatever the tables say.
                    if (validationSetting.LongPaperWide.IsSet) { result.Add(validationSetting.LongPaperWide); }
                    if (validationSetting.LongPaperNarrow.IsSet) { result.Add(validationSetting.LongPaperNarrow); }
                    if (validationSetting.DetectPageEnd.IsSet) { result.Add(validationSetting.DetectPageEnd); }
                    if (validationSetting.MultiFeedDetection.IsSet) { result.Add(validationSetting.MultiFeedDetection); }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_CARRIER_SHEET_MODE") + ": " + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override string GetForceUpdateDispText()
                => null;

            /// <summary>
            /// With letter/legal mix on, carrier sheet never counts as set and so never conflicts.
            /// </summary>
            protected override bool GetIsSet() {
                // Both flags come from the base setting. Any later change to ValidSetting does not
                // affect this result within the same run.
                return validationSetting.BaseSetting.ShouldCarrieSheet == true && validationSetting.BaseSetting.ShouldLetterLegalMix == false;
            }
        }
        class ColorToneAdjustment : ValidationItemBase {
            public ColorToneAdjustment(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.ImageCorrection;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    // Color tone is valid only with ColorAuto, Color or TrueGray.
                    if (validationSetting.BlackAndWhite.IsSet) { result.Add(validationSetting.BlackAndWhite); }
                    else if (validationSetting.Gray.IsSet) { result.Add(validationSetting.Gray); }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_COLORTONE") + ": " + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ShouldColorToneAdjustment;
            }
        }
        class ErrorDiffusionToneAdjustment : ValidationItemBase {
            public ErrorDiffusionToneAdjustment(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.ImageCorrection;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    // Only one color type can be set, so the else-if chain reports the single one
                    // in force. Error diffusion is therefore valid only with Gray.
                    if (validationSetting.BlackAndWhite.IsSet) { result.Add(validationSetting.BlackAndWhite); }
                    else if (validationSetting.ColorAuto.IsSet) { result.Add(validationSetting.ColorAuto); }
                    else if (validationSetting.Color.IsSet) { result.Add(validationSetting.Color); }
                    else if (validationSetting.TrueGray.IsSet) { result.Add(validationSetting.TrueGray); }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_ERRORDIFFUSION_TONE") + ": " + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ShouldErrorDiffusionToneAdjustment;
            }
        }
        class EdgeCut : ValidationItemBase {
            public EdgeCut(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.DocumentCorrection;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    // The EdgeCut table is keyed by the current DocumentSize and DocumentBase uses
                    // the same table, so the paper size item and EdgeCut report each other.
                    if (ValidatesForAdvancedFunctionBasedOnDeviceCapability() == false) {
                        // The device table is keyed by the base setting's DocumentSize, and the
                        // item reported is the matching size item. This is null only if no item
                        // has that size.
                        ValidationItemBase document = this.validationSetting.DocumentSizeList.Where(d => d.IsSet)?.FirstOrDefault();
                        if (document != null) {
                            result.Add(document);
                        }
                    }
                    // The key order (ADVANCEDFUNC_EDGE_CUT, IsAutoDetection) matches the one
                    // IsAutoDetection uses, so both sides agree.
                    if (validationSetting.IsAutoDetection.IsSet
                        && ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction.ADVANCEDFUNC_EDGE_CUT, ScanAdvancedFunction.IsAutoDetection) == false) {
                        result.Add(validationSetting.IsAutoDetection);
                    }
                    // The key order (CarrierSheet, ADVANCEDFUNC_EDGE_CUT) matches CarrierSheet's
                    // own call.
                    if (validationSetting.CarrierSheet.IsSet
                        && ValidatesForAdvancedFunctionBasedOnDeviceCapability(ScanAdvancedFunction.CarrierSheet, ScanAdvancedFunction.ADVANCEDFUNC_EDGE_CUT) == false) {
                        result.Add(validationSetting.CarrierSheet);
                    }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_EDGE_CUT") + ": " + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.EdgeCutFlag;
            }

            bool ValidatesForAdvancedFunctionBasedOnDeviceCapability() {
                IList<DocumentSize> list = validationSetting.UIScanDisplayCapability.ScanUnavailableDocumentSizeForAdvancedFunctionList.FirstOrDefault(e => e.AdvancedFunction == ScanAdvancedFunction.ADVANCEDFUNC_EDGE_CUT)?.DocumentSizesList;
                // Any compares the current size with each listed size. A missing entry means every
                // size allows edge cut.
                return list == null || !list.Any(d => d == validationSetting.BaseSetting.UIDocumentSize.DocumentSize);
            }
        }

        #endregion

        #region FeedCategory Class

        class ElravoTwoinone : ValidationItemBase {
            public ElravoTwoinone(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.Feed;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    // This conflict is mirrored in AutoContinuousScanning, and both sides test
                    // plastic-card mode the same way.
                    if (validationSetting.AutoContinuousScanning.IsSet) {
                        // Plastic-card mode lifts this conflict. A null ShouldPlasticCard counts
                        // as off.
                        if (validationSetting.BaseSetting.ShouldPlasticCard.GetValueOrDefault() == false) {
                            result.Add(validationSetting.AutoContinuousScanning);
                        }
                    }
                    // This repeats SeparationSetting's IsSet condition directly rather than
                    // reading that item, so the two tests must stay identical for the pair to show
                    // on both items.
                    if (validationSetting.BaseSetting.SeparationSetting.Type == SeparationType.SeparateByDocument
                        && validationSetting.BaseSetting.SeparationSetting.PageNumberSplitSetting.Type == FileSaveSplit.Types.SplitType.ByNumberOfFile) {
                        if (validationSetting.BaseSetting.ShouldPlasticCard.GetValueOrDefault() == false) {
                            result.Add(validationSetting.SeparationSetting);
                        }
                    }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_TWO_IN_ONE") + ": " + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ShouldElravoTwoInOneScan;
            }
        }
        class SeparationSetting : ValidationItemBase {
            public SeparationSetting(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.Separation;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    // Mirrors the second check in ElravoTwoinone, with the same plastic-card
                    // exemption.
                    if (validationSetting.ElravoTwoinone.IsSet) {
                        if (validationSetting.BaseSetting.ShouldPlasticCard.GetValueOrDefault() == false) {
                            result.Add(validationSetting.ElravoTwoinone);
                        }
                    }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_SPLIT_DOCUMENT") + ": " + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override string GetForceUpdateDispText()
                => null;

            /// <summary>
            /// Only separation by document combined with splitting by number of files counts. Other
            /// separation modes never conflict.
            /// </summary>
            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.SeparationSetting.Type == SeparationType.SeparateByDocument
                    && validationSetting.BaseSetting.SeparationSetting.PageNumberSplitSetting.Type == FileSaveSplit.Types.SplitType.ByNumberOfFile;
            }
        }
        /// <summary>
        /// Counts under Feed, like ElravoTwoinone, so their conflict turns only the Feed category
        /// false.
        /// </summary>
        class AutoContinuousScanning : ValidationItemBase {
            public AutoContinuousScanning(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.Feed;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    // Mirrors the continuous-scanning check in ElravoTwoinone, with the same
                    // plastic-card exemption.
                    if (validationSetting.ElravoTwoinone.IsSet) {
                        if (validationSetting.BaseSetting.ShouldPlasticCard.GetValueOrDefault() == false) {
                            result.Add(validationSetting.ElravoTwoinone);
                        }
                    }
                }

                return result;
            }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_CONTINUOUS_SCANNING_MODE") + ": " + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override string GetForceUpdateDispText()
                => null;

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ShouldContinuousScan;
            }
        }

        #endregion

        #region DuplexSetting Class

        /// <summary>
        /// One flip mode. It conflicts with long paper the device cannot duplex, and with auto size
        /// detection when the device lists auto detection as unable to duplex.
        /// </summary>
        abstract class DuplexBase : ValidationItemBase {
            /// <summary>
            /// Set after the base constructor, like the dpi field in ResolutionBase, so GetCategory
            /// returns a fixed value.
            /// </summary>
            private Duplex duplex;
            /// <summary>
            /// Written only when a long-paper size is set and the device offers simplex. Once set,
            /// it is not cleared.
            /// </summary>
            private string forceUpdatedText;

            protected DuplexBase(ValidationScanSetting setting, IDisplayNameService service, Duplex duplex) : base(setting, service) {
                this.duplex = duplex;
            }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.Basic;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                if (IsSet) {
                    // The test is device-wide. If either long-paper size is listed, both sizes
                    // conflict with duplex here, whichever one is selected.
                    if (ValidatesForLongPaperBasedOnDeviceCapability() == false) {
                        if (validationSetting.LongPaperNarrow.IsSet) { result.Add(validationSetting.LongPaperNarrow); }
                        if (validationSetting.LongPaperWide.IsSet) { result.Add(validationSetting.LongPaperWide); }
                        // Duplex.SIMPLEX is proposed only when a long-paper size is set and the
                        // device offers None. Otherwise the conflict is reported without any
                        // correction.
                        if (validationSetting.LongPaperNarrow.IsSet || validationSetting.LongPaperWide.IsSet) {
                            if (validationSetting.UIScanDisplayCapability.DuplexList.Contains(Duplex.SIMPLEX)) {
                                // The correction goes to ValidSetting only. BaseSetting still
                                // holds the flip mode, so this item stays set and invalid for the
                                // rest of the run.
                                validationSetting.ValidSetting.Duplex = Duplex.SIMPLEX;
                                forceUpdatedText = GetSettingValueText(Duplex.SIMPLEX);
                            }
                        }
                    }
                    // The same FunctionsNotSupportedDuplexList check is made in IsAutoDetection,
                    // so both sides report it.
                    if (validationSetting.IsAutoDetection.IsSet
                        && ValidatesForDuplexBasedOnDeviceCapability(ScanAdvancedFunction.IsAutoDetection) == false) {
                        result.Add(validationSetting.IsAutoDetection);
                    }
                }

                return result;
            }

            protected override string GetDispText() {
                return GetSettingValueText(duplex);
            }

            protected override string GetForceUpdateDispText()
                => forceUpdatedText;

            protected override bool GetIsSet() {
                // The base setting is compared, so SIMPLEX never matches either flip item, and a
                // written correction does not change this result.
                return validationSetting.BaseSetting.Duplex == duplex;
            }

            private string GetSettingValueText(Duplex duplex) {
                return displayStringService.GetString("SCN_DUPLEX") + ": " + displayNameService.Get(duplex);
            }

            /// <summary>
            /// If either long-paper size is on the device's no-duplex list, both long-paper sizes
            /// are treated as unable to use duplex here.
            /// </summary>
            private bool ValidatesForLongPaperBasedOnDeviceCapability() {
                if (validationSetting.UIScanDisplayCapability.DocumentSizeNotSupportedDuplexList.Contains(DocumentSize.LONGPAPER_NARROW)
                    || validationSetting.UIScanDisplayCapability.DocumentSizeNotSupportedDuplexList.Contains(DocumentSize.LONGPAPER_WIDE)) {
                    return false;
                }

                return true;
            }

            private bool ValidatesForDuplexBasedOnDeviceCapability(ScanAdvancedFunction function) {
                // A function missing from FunctionsNotSupportedDuplexList counts as compatible.
                // The list itself must not be null.
                return !validationSetting.UIScanDisplayCapability.FunctionsNotSupportedDuplexList.Contains(function);
            }
        }
        class FlipOnLongEdge : DuplexBase {
            /// <summary>
            /// Passes Duplex.FLIP_ON_LONG_EDGE. Every rule comes from DuplexBase.
            /// </summary>
            public FlipOnLongEdge(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service, Duplex.FLIP_ON_LONG_EDGE) { }
        }
        class FlipOnShortEdge : DuplexBase {
            public FlipOnShortEdge(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service, Duplex.FLIP_ON_SHORT_EDGE) { }
        }

        #endregion

        #region MonochromeOnly Class

        /// <summary>
        /// Options valid only with black and white; any other color type is a conflict.
        /// </summary>
        abstract class MonochromeOnly : ValidationItemBase {
            /// <summary>
            /// Subclasses supply only GetDispText and GetIsSet. Category and conflicts are shared.
            /// </summary>
            protected MonochromeOnly(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override AdvancedScanSettingCategory GetCategory()
                => AdvancedScanSettingCategory.MonochromeImageAdjustment;

            public override List<ValidationItemBase> GetConflictSettingList() {
                var result = new List<ValidationItemBase>();

                // Each check is mirrored in ColorAuto, Color, TrueGray and Gray, which each list
                // these options. Black and white is missing from this list, so it is the only
                // color type that never conflicts.
                if (IsSet) {
                    if (validationSetting.ColorAuto.IsSet) { result.Add(validationSetting.ColorAuto); }
                    if (validationSetting.Color.IsSet) { result.Add(validationSetting.Color); }
                    if (validationSetting.TrueGray.IsSet) { result.Add(validationSetting.TrueGray); }
                    if (validationSetting.Gray.IsSet) { result.Add(validationSetting.Gray); }
                }

                return result;
            }

            protected override string GetForceUpdateDispText()
                => null;
        }
        class BlackWhiteInversion : MonochromeOnly {
            /// <summary>
            /// Reads ShouldBlackWhiteInversion from the base setting. The rules come from
            /// MonochromeOnly.
            /// </summary>
            public BlackWhiteInversion(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_BLACK_WHITE_INVERSION") + ":" + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ShouldBlackWhiteInversion;
            }
        }
        class NoiseReduction : MonochromeOnly {
            /// <summary>
            /// Reads ShouldNoiseReduction from the base setting. The rules come from
            /// MonochromeOnly.
            /// </summary>
            public NoiseReduction(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_NOISE_REDUCTION") + ":" + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ShouldNoiseReduction;
            }
        }
        class RuledLineRemoval : MonochromeOnly {
            /// <summary>
            /// Reads ShouldRuledLineRemoval from the base setting. The rules come from
            /// MonochromeOnly.
            /// </summary>
            public RuledLineRemoval(ValidationScanSetting setting, IDisplayNameService service) : base(setting, service) { }

            protected override string GetDispText() {
                return displayStringService.GetString("SCN_RULED_LINE_REMOVAL") + ":" + displayStringService.GetString("WFL_SETTING_ON");
            }

            protected override bool GetIsSet() {
                return validationSetting.BaseSetting.ShouldRuledLineRemoval;
            }
        }

        #endregion

        #endregion
    }
}
