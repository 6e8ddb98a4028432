using Elravo.Common.Descriptor.Element;
using Elravo.Functions.ADK;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elravo.Functions.BaseFunc
{
    /// <summary>
    ///  Scan callback result structure returned to application
    /// </summary>
    public class ScanCallbackResult
    {
        /// <summary>
        /// Page index being scanned
        /// </summary>
        public int PageIndex { get; private set; }
        /// <summary>
        /// Image path
        /// </summary>
        public String ImagePath { get; private set; }
        /// <summary>
        /// Count of scanned image
        /// </summary>
        public int Count { get; private set; }

        /// <summary>
        /// To specify whether the scaned image is a blank page
        /// </summary>
        public bool IsBlankPage { get; }

        /// <summary>
        /// Scanner's push scan information
        /// </summary>
        public ElravoPushScanInfo PushScanInformation { get; private set; }

        /// <summary>
        /// To specify whether the scaned image is a two in one rest page
        /// </summary>
        public bool IsTwoinoneRestPage { get; }

        /// <summary>
        /// Color depth of the scanned image
        /// </summary>
        public int ImageColorDepth { get; private set; }

        /// <summary>
        /// Collection of barcode areaSetting returned from ScanJob
        /// </summary>
        public List<MetadataAreaSetting> BarcodeList { get; set; }

        /// <summary>
        /// Collection of barcode result returned from ScanJob
        /// </summary>
        public List<MetadataAreaSetting> BarcodeResultList { get; set; }

        /// <summary>
        /// Collection of zonal OCR result returned from ScanJob
        /// </summary>
        public List<MetadataAreaSetting> ZonalOcrResultList { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pageIndex">Page index being scanned</param>
        /// <param name="imagePath">Image path</param>
        /// <param name="count">Count of scanned image</param>
        public ScanCallbackResult(int pageIndex, String imagePath, int count, Boolean isBlankPage = false, ElravoPushScanInfo pushScanInfo = null, Boolean isTwoinoneRestPage = false, int imageColorDepth = 24, List<MetadataAreaSetting> barcodeList = null, List<MetadataAreaSetting> barcodeResultList = null
            , List<MetadataAreaSetting> zonalOcrResultList = null)
        {
            // Only pageIndex, imagePath and count are required. By default the page is not blank
            // and not a two-in-one rest page, has 24-bit color depth, and carries no push scan,
            // barcode or zonal OCR data.
            PageIndex = pageIndex;
            ImagePath = imagePath;
            Count = count;
            // IsBlankPage and IsTwoinoneRestPage have no setter, so the values given here hold for
            // the life of the object.
            IsBlankPage = isBlankPage;
            PushScanInformation = pushScanInfo;
            IsTwoinoneRestPage = isTwoinoneRestPage;
            ImageColorDepth = imageColorDepth;
            // The three metadata lists are stored as passed and stay publicly settable; null means
            // none was supplied.
            BarcodeList = barcodeList;
            BarcodeResultList = barcodeResultList;
            ZonalOcrResultList = zonalOcrResultList;
        }
    }
}
