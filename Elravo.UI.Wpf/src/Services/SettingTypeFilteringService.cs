/*
 * Decides which setting types a print, scan or copy screen offers, from what the device capability
 * lists hold. Each method is a lazy iterator that checks the lists in a fixed order and yields a
 * SettingType for each check that passes, so results follow that order. The print path first picks
 * a photo or a document rule set from the print source.
 */
using System.Collections.Generic;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Wpf.Services
{
    public class SettingTypeFilteringService : ISettingTypeFilteringService
    {
        /// <summary>
        /// Photo uses the photo rules, Document and CloudFile share the document rules, and any
        /// other source yields nothing. Because of yield, capability is first read when the result
        /// is enumerated, not when Filtering is called.
        /// </summary>
        public IEnumerable<SettingType> Filtering(UIPrintCapability capability, PrintSource printSource)
        {
            switch (printSource)
            {
                case PrintSource.Photo:
                    foreach (SettingType type in PhotoFiltering(capability))
                    {
                        yield return type;
                    }
                    break;
                case PrintSource.Document:
                case PrintSource.CloudFile:
                    foreach (SettingType type in DocumentFiltering(capability))
                    {
                        yield return type;
                    }
                    break;
            }
        }

        private IEnumerable<SettingType> PhotoFiltering(UIPrintCapability capability)
        {
            // Media type and size need one entry, while Borderless and PrintColorType need at
            // least two: a BorderlessList with one value yields no Borderless setting, and with
            // two it does.
            if (capability.MediaTypeList.Count > 0)
            {
                yield return SettingType.MediaType;
            }
            if (capability.MediaSizeList.Count > 0)
            {
                yield return SettingType.MediaSize;
            }
            if (capability.BorderlessList.Count > 1)
            {
                yield return SettingType.Borderless;
            }
            if (capability.PrintColorTypeList.Count > 1)
            {
                yield return SettingType.PrintColorType;
            }
        }

        private IEnumerable<SettingType> DocumentFiltering(UIPrintCapability capability)
        {
            // MediaSize and LayoutType appear with one entry, Duplex and PrintColorType only with
            // two or more; MediaType is not offered for documents.
            if (capability.MediaSizeList.Count > 0)
            {
                yield return SettingType.MediaSize;
            }
            if (capability.LayoutTypeList.Count > 0)
            {
                yield return SettingType.LayoutType;
            }
            if (capability.DuplexList.Count > 1)
            {
                yield return SettingType.Duplex;
            }
            if (capability.PrintColorTypeList.Count > 1)
            {
                yield return SettingType.PrintColorType;
            }
        }

        /// <summary>
        /// DocumentSize needs one entry, while color type, resolution and duplex need two or more.
        /// Example: a ResolutionList of {300} yields no Resolution setting.
        /// </summary>
        public IEnumerable<SettingType> Filtering(UIScanDisplayCapability capability)
        {
            if (capability.UIDocumentSizeList.Count > 0)
            {
                yield return SettingType.DocumentSize;
            }
            if (capability.ScanColorTypeList.Count > 1)
            {
                yield return SettingType.ScanColorType;
            }
            if (capability.ResolutionList.Count > 1)
            {
                yield return SettingType.Resolution;
            }
            if (capability.DuplexList.Count > 1)
            {
                yield return SettingType.ScanDuplex;
            }
        }


        public IEnumerable<SettingType> Filtering(UICopyCapability capability)
        {
            // ColorMode is the only copy setting shown with a single entry; the eight others need
            // at least two.
            if(capability.ColorModeList.Count>0)
            {
                yield return SettingType.ColorMode;
            }
            if (capability.PaperSizeScaleList.Count > 1)
            {
                yield return SettingType.PaperSizeScale;
            }
            if (capability.DensityList.Count > 1)
            {
                yield return SettingType.CopyDensity;
            }
            if (capability.PaperSizeList.Count > 1)
            {
                yield return SettingType.CopyPaperSize;
            }
            if (capability.LayoutList.Count > 1)
            {
                yield return SettingType.CopyLayout;
            }
            if (capability.QualityList.Count > 1)
            {
                yield return SettingType.CopyQuality;
            }
            if (capability.PaperTypeList.Count > 1)
            {
                yield return SettingType.CopyPaperType;
            }
            if (capability.RemoveBackgroundColorList.Count > 1)
            {
                yield return SettingType.CopyRemoveBackgroundColor;
            }
            if (capability.RemoveBackgroundMonoList.Count > 1)
            {
                yield return SettingType.CopyRemoveBackgroundMono;
            }
        }
    }
}
