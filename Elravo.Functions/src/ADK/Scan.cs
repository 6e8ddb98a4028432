using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Functions.BaseFunc;
using System;
using System.Collections.Generic;
namespace Elravo.Functions.ADK
{
    /// <summary>
    /// ADK scan 回傳結果
    /// </summary>
    public class ADKScanResult
    {
        /// <summary>
        /// ADK scan函數操作正在操作的Status
        /// </summary>
        public ADKScanStatus ADKScanStatus;
        /// <summary>
        /// 掃描圖檔路徑陣列
        /// </summary>
        public List<string> imagePathList;
        /// <summary>
        /// Operation statues of Event
        /// </summary>
        public BaseFuncState State { get; set; }
        /// <summary>
        /// Details of  Event
        /// </summary>
        public String Detail { get; set; }

        /// <summary>
        /// Quantity Of Scanned Documents
        /// </summary>
        public int ImageCount
        {
            get
            {
                // A null path list counts as zero images, so ImageCount never throws.
                if (imagePathList == null)
                {
                    return 0;
                }
                return imagePathList.Count;
            }
        }

        /// <summary>
        /// ADK scan 回傳結果建構子
        /// </summary>
        public ADKScanResult()
        {
        }
    }

    /// <summary>
    /// Push scan information used for database search
    /// </summary>
    public class ElravoPushScanInfo
    {
        /// <summary>
        /// Specify whether the setting of device parameters is applied
        /// </summary>
        public bool ScanWithDeviceParameters { get; set; }

        /// <summary>
        ///  Specify whether some parameters of last scan job are not supported
        /// </summary>
        public bool HasUnsupportedParameters { get; set; }

        /// <summary>
        /// Specify the settings of OriginalImage that need to be saved on the MFP
        /// </summary>
        public PushScanOutputFileSettings OutputFileSettings { get; set; }

        /// <summary>
        /// Specify whether or not to scan front and back sides of the document
        /// </summary>
        public bool IsDuplex { get; set; }

        /// <summary>
        ///  Specify the color mode to use when scanning
        /// </summary>
        public ScanColorType ColorType { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ElravoPushScanInfo()
        {
            // By default this describes a simplex color scan without device parameters and with no
            // unsupported parameters. OutputFileSettings is null, so readers must check it before
            // use.
            this.ScanWithDeviceParameters = false;
            this.HasUnsupportedParameters = false;
            this.IsDuplex = false;
            this.ColorType = ScanColorType.COLORTYPE_COLOR;
            this.OutputFileSettings = null;
        }
    }

    /// <summary>
    /// ADKScanStatus
    /// </summary>
    public struct ADKScanStatus
    {
        /// <summary>
        /// Operation statues of Event
        /// </summary>
        public BaseFuncState State { get; set; }

        /// <summary>
        ///  Details of  Event
        /// </summary>
        public String Detail { get; set; }
        /// <summary>
        /// To describe the reason why an error occur
        /// </summary>
        public ElravoErrorInfo ErrorInfo { get; set; }
        /// <summary>
        /// Scanner's push scan information
        /// </summary>
        public ElravoPushScanInfo PushScanInformation { get; set; }
    }
}
