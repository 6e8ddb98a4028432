/*
 * Decides which setting types a settings screen offers for print, scan or copy, based on the
 * option lists in the given capability. Each Filtering overload is a lazy iterator, so nothing is
 * checked until the caller enumerates it, and setting types always come out in a fixed order. A
 * list with zero entries hides its setting. Some settings appear once their list has one entry;
 * others appear only when it has two or more, so a single fixed choice is not offered.
 */
using System.Collections.Generic;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services {
    public class SettingTypeFilteringService : ISettingTypeFilteringService {
        /// <summary>
        /// Perform filtering of setting Types.
        /// </summary>
        /// <param name="capability">UIPrintCapability</param>
        /// <param name="printSource">printSource</param>
        /// <returns>Types that can be displayed</returns>
        public IEnumerable<SettingType> Filtering(UIPrintCapability capability, PrintSource printSource) {
            // Document and Web share the document rules and Photo uses the photo rules; any other
            // print source falls through the switch and yields an empty sequence.
            switch (printSource) {
                case PrintSource.Document:
                case PrintSource.Web:
                    foreach (var value in DocumentFiltering(capability)) {
                        yield return value;
                    }

                    break;
                case PrintSource.Photo:
                    foreach (var value in PhotoFiltering(capability)) {
                        yield return value;
                    }

                    break;
            }
        }

        /// <summary>
        /// Example: one media type, three media sizes, one borderless option and two color types
        /// yield MediaType, MediaSize and PrintColorType, leaving out Borderless.
        /// </summary>
        private IEnumerable<SettingType> PhotoFiltering(UIPrintCapability capability) {
            if (capability.MediaTypeList.Count > 0) {
                yield return SettingType.MediaType;
            }

            if (capability.MediaSizeList.Count > 0) {
                yield return SettingType.MediaSize;
            }

            if (capability.BorderlessList.Count > 1) {
                yield return SettingType.Borderless;
            }

            if (capability.PrintColorTypeList.Count > 1) {
                yield return SettingType.PrintColorType;
            }
        }

        /// <summary>
        /// Media size and layout need at least one entry; duplex and print color type need at least
        /// two.
        /// </summary>
        private IEnumerable<SettingType> DocumentFiltering(UIPrintCapability capability) {
            if (capability.MediaSizeList.Count > 0) {
                yield return SettingType.MediaSize;
            }

            if (capability.LayoutTypeList.Count > 0) {
                yield return SettingType.LayoutType;
            }

            if (capability.DuplexList.Count > 1) {
                yield return SettingType.Duplex;
            }

            if (capability.PrintColorTypeList.Count > 1) {
                yield return SettingType.PrintColorType;
            }
        }

        /// <summary>
        /// Perform filtering of setting Types.
        /// </summary>
        /// <param name="capability">ScanCapability</param>
        /// <returns>Types that can be displayed</returns>
        public IEnumerable<SettingType> Filtering(UIScanDisplayCapability capability) {
            // Document size is offered with a single entry; color type, resolution and duplex each
            // need two or more, and are reported as ScanColorType, Resolution and ScanDuplex.
            if (capability.UIDocumentSizeList.Count > 0) {
                yield return SettingType.DocumentSize;
            }

            if (capability.ScanColorTypeList.Count > 1) {
                yield return SettingType.ScanColorType;
            }

            if (capability.ResolutionList.Count > 1) {
                yield return SettingType.Resolution;
            }

            if (capability.DuplexList.Count > 1) {
                yield return SettingType.ScanDuplex;
            }
        }

        /// <summary>
        /// Perform filtering of setting Types.
        /// </summary>
        /// <param name="capability">CopyCapability</param>
        /// <returns>Types that can be displayed</returns>
        public IEnumerable<SettingType> Filtering(UICopyCapability capability) {
            // Only the color mode list needs just one entry; all eight other lists need at least
            // two, and each maps to its copy-specific setting type.
            if (capability.ColorModeList.Count > 0) {
                yield return SettingType.ColorMode;
            }

            if (capability.PaperSizeScaleList.Count > 1) {
                yield return SettingType.PaperSizeScale;
            }

            if (capability.DensityList.Count > 1) {
                yield return SettingType.CopyDensity;
            }

            if (capability.PaperSizeList.Count > 1) {
                yield return SettingType.CopyPaperSize;
            }

            if (capability.LayoutList.Count > 1) {
                yield return SettingType.CopyLayout;
            }

            if (capability.QualityList.Count > 1) {
                yield return SettingType.CopyQuality;
            }

            if (capability.PaperTypeList.Count > 1) {
                yield return SettingType.CopyPaperType;
            }

            if (capability.RemoveBackgroundColorList.Count > 1) {
                yield return SettingType.CopyRemoveBackgroundColor;
            }

            if (capability.RemoveBackgroundMonoList.Count > 1) {
                yield return SettingType.CopyRemoveBackgroundMono;
            }
        }
    }
}
