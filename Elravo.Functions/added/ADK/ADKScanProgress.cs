// Written from its callers (ScanProvider, 037's ADKScan): the per-page reports of an ADK scan.
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;

namespace Elravo.Functions.ADK
{
    /// <summary>One scanned page handed on by IADKScan.StartScan.</summary>
    public class ADKScanProgress
    {
        public string ImagePath { get; set; }
        public int PageIndex { get; set; }
        public int Count { get; set; }
        public bool IsBlankPage { get; set; }
        public ElravoPushScanInfo PushScanInformation { get; set; }
        public int ImageColorDepth { get; set; }
        public List<MetadataAreaSetting> BarcodeList { get; set; }
        public List<MetadataAreaSetting> BarcodeResultList { get; set; }
        public List<MetadataAreaSetting> ZonalOCRResultList { get; set; }
    }

    /// <summary>Progress (percent) of the page being scanned.</summary>
    public class ADKScanPageProgress
    {
        public int PageIndex { get; set; }
        public int Progress { get; set; }
    }
}
