/*
 * Narrows a scanner's reported capabilities to the options a scan-settings UI offers. Document
 * sizes, color types and resolutions are matched against fixed static template arrays, so a value
 * appears only if both the device and the template include it. Document sizes are further filtered
 * by the current region from ILocalizeService. Duplex is all-or-nothing on the DuplexSupport flag.
 * The remaining getters copy the capability's lists unchanged into new lists that callers can
 * modify without touching the capability.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.ValueObjects;
using FileType = Elravo.Common.Descriptor.Element.FileType;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// 掃描功能設定的過濾服務
    /// </summary>
    public class ScanSettingFilteringService : IScanSettingFilteringService
    {
        #region DataTemplate

        /// <summary>
        /// This template also fixes the display order. Intersect yields items in this array's order
        /// and drops duplicates, so the device list only decides which sizes are included.
        /// </summary>
        private static readonly DocumentSize[] documentSizeTemplate
            = new DocumentSize[]
            {
                DocumentSize.Automatic,
                DocumentSize.LongSizeDocument,
                DocumentSize.Inch8AndHalfX11AndHalf,
                DocumentSize.Inch8AndHalfX14,
                DocumentSize.Inch11X17,
                DocumentSize.Inch14X17,
                DocumentSize.A5,
                DocumentSize.A5Rotated,
                DocumentSize.A4,
                DocumentSize.A4_APAISEE,
                DocumentSize.A3,
                DocumentSize.CUSTOM,
            };

        /// <summary>
        /// Color types come out in this order, black and white then gray then color, whatever order
        /// the device reports them in.
        /// </summary>
        private static readonly ScanColorType[] scanColorTypeTemplate
            = new ScanColorType[]
            {
                ScanColorType.COLORTYPE_BLACK_AND_WHITE,
                ScanColorType.COLORTYPE_GRAY,
                ScanColorType.COLORTYPE_COLOR,
            };

        /// <summary>
        /// The whole array is offered when the device reports duplex support; the capability's own
        /// duplex values are not consulted.
        /// </summary>
        private static readonly Duplex[] duplexTemplate
            = new Duplex[]
            {
                Duplex.SIMPLEX,
                Duplex.FLIP_ON_LONG_EDGE,
            };

        /// <summary>
        /// Pairs are compared by value because Tuple&lt;int,int&gt; equality is structural, so a
        /// freshly built (300, 300) matches the entry here. Only square resolutions are listed, so
        /// a device resolution such as 300x600 is dropped.
        /// </summary>
        private static readonly Tuple<int, int>[] resolutionTemplate
            = new Tuple<int, int>[]
            {
                new Tuple<int, int>(100, 100),
                new Tuple<int, int>(200, 200),
                new Tuple<int, int>(300, 300),
                new Tuple<int, int>(400, 400),
                new Tuple<int, int>(600, 600),
            };

        #endregion

        public List<DocumentSize> GetDocumentSize(ScanCapability capability, ILocalizeService localizeService)
        {
            var fbList = GetDocumentSizeFB(capability, localizeService);
            var adfList = GetDocumentSizeADF(capability, localizeService);

            // Union keeps the flatbed entries first in their order, then appends ADF entries not
            // already present. For example, FB [A4, A3] and ADF [Automatic, A4] give [A4, A3,
            // Automatic], so the merged list is not necessarily in template order.
            return fbList.Union(adfList).ToList();
        }

        public List<DocumentSize> GetDocumentSizeFB(ScanCapability capability, ILocalizeService localizeService)
        {
            // This takes the template intersected with the device list, then applies the region
            // filter. For example, device FB sizes {A3, LongSizeDocument, A4} in a non-Japan
            // region: Intersect gives [LongSizeDocument, A4, A3], and ShouldShowDocumentSize drops
            // LongSizeDocument, leaving [A4, A3].
            return new List<DocumentSize>(Enumerable.Where<DocumentSize>(documentSizeTemplate.Intersect<DocumentSize>(capability.AvailableDocumentSizesFBList), size => ShouldShowDocumentSize(size, localizeService)));
        }

        public List<DocumentSize> GetDocumentSizeADF(ScanCapability capability, ILocalizeService localizeService)
        {
            return new List<DocumentSize>(Enumerable.Where<DocumentSize>(documentSizeTemplate.Intersect<DocumentSize>(capability.AvailableDocumentSizesADFList), size => ShouldShowDocumentSize(size, localizeService)));
        }

        public List<ScanColorType> GetScanColorTypeList(ScanCapability capability, ILocalizeService localizeService)
        {
            // Color types are filtered only by template membership, not by region.
            return new List<ScanColorType>(scanColorTypeTemplate.Intersect<ScanColorType>(capability.ScanColorTypesList));
        }

        public List<Duplex> GetDuplexList(ScanCapability capability, ILocalizeService localizeService)
        {
            if (capability.DuplexSupport)
                return new List<Duplex>(duplexTemplate);
            else
                return new List<Duplex>();
        }

        public List<ScanDataTransferMode> GetScanDataTransferModeList(ScanCapability capability, ILocalizeService localizeService)
        {
            // This and the following getters pass the capability's lists through unfiltered; a
            // null list makes the List constructor throw ArgumentNullException.
            return new List<ScanDataTransferMode>(capability.DataTransferModesList);
        }

        public List<ScanPaperSource> GetScanPaperSourceList(ScanCapability capability, ILocalizeService localizeService)
        {
            return new List<ScanPaperSource>(capability.AvailableCheckDocumentPaperSourcesList);
        }

        public List<FileType> GetFileTypeList(ScanCapability capability, ILocalizeService localizeService)
        {
            return new List<FileType>(capability.SaveFileTypesList);
        }

        public List<ScanAdvancedFunction> GetScanAdvancedFunctionList(ScanCapability capability, ILocalizeService localizeService)
        {
            return new List<ScanAdvancedFunction>(capability.AdvancedFunctionsList);
        }

        public List<ScanImageQualityFunction> GetScanImageQualityFunctionList(ScanCapability capability, ILocalizeService localizeService)
        {
            return new List<ScanImageQualityFunction>(capability.ImageQualityFunctionsList);
        }

        public List<Resolution> GetResolutionElementList(ScanCapability capability, ILocalizeService localizeService)
        {
            // Unlike the template-based getters, order and any duplicates come from the device's
            // list; the template only decides which entries survive.
            return new List<Resolution>(Enumerable.Where<Resolution>(capability.ResolutionsList, e => Enumerable.Contains<Tuple<int, int>>(resolutionTemplate, new Tuple<int, int>(e.Xdpi, e.Ydpi))));
        }

        public List<string> GetAvaliableLanguagesForImageProcessingList(ScanCapability capability)
        {
            return new List<string>(capability.AvaliableLanguagesForImageProcessingList);
        }

        private bool ShouldShowDocumentSize(DocumentSize size, ILocalizeService localizeService)
        {
            bool shouldShow = false;
            // The region is looked up once for each size tested, so a region change between calls
            // affects later results.
            string langRegion = localizeService.GetCurrentRegion();

            switch (size)
            {
                // These three inch sizes are shown only when the localize service classes the
                // current region as East Asia.
                case DocumentSize.Inch8AndHalfX14:
                case DocumentSize.Inch11X17:
                case DocumentSize.Inch14X17:
                    {
                        if (localizeService.IsEastAsia(langRegion))
                        {
                            shouldShow = true;
                        }

                        break;
                    }
                case DocumentSize.LongSizeDocument:
                    {
                        // Long documents are offered only in the Japan region, and the comparison
                        // ignores case.
                        if (String.Equals(langRegion, Region.Japan, StringComparison.OrdinalIgnoreCase))
                        {
                            shouldShow = true;
                        }

                        break;
                    }
                // Every other size, including Automatic and CUSTOM, is always shown.
                default:
                    shouldShow = true;
                    break;
            }

            return shouldShow;
        }

    }
}
