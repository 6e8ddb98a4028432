// Device kit scan-command client (written from the kit's calls): the values that scan commands carry.
using System.Runtime.Serialization;
using Norvirex.Common.Device;

namespace Norvirex.Common.DeviceControl
{
    public static class BrScanCommandParameters
    {
        public enum BrScanMode
        {
            Binarization,
            Dither,
            Gray,
            Color24bit,
        }

        public enum BrScanPaperSource
        {
            Default,
            AutoSelect,
            ADF,
            F_B,
        }

        public enum BrScanSpecialMode
        {
            None,
            Auto,
            Copy,
            LabelCopy,
        }

        public enum BrScanErrorDetect
        {
            DoubleFeed,
        }

        /// <summary>
        /// Later generations have higher values (the kit compares with >=).
        /// </summary>
        public enum BrScanProtocolGeneration
        {
            Basic,
            EBi,
        }

        public enum BrScannerModelSize
        {
            Unknown,
            A4,
            A3,
            A4Series,
            B4Series,
        }

        public enum BrScanDPIType
        {
            UseOpticalResolution,
            DpiType100_200_300,
            DpiType200,
            DpiType200_300,
        }

        public enum BrScanDataCompression
        {
            NoCompression,
            Jpeg,
        }

        public enum BrScanJpegQuality
        {
            Normal,
            Fine,
        }

        public enum BrScanImageDataFormat
        {
            Binary,
            DitheredGray,
            Gray_8bit,
            RGB_24bit,
            BGR_24bit,
            Jpeg,
            JpegRGB_24bit,
        }

        [DataContract]
        public class BrScanResolution
        {
            public BrScanResolution()
            {
            }

            public BrScanResolution(int width, int height)
            {
                Width = width;
                Height = height;
            }

            [DataMember] public int Width { get; set; }
            [DataMember] public int Height { get; set; }
        }

        /// <summary>
        /// A size in pixels.
        /// </summary>
        public class BrScanSize
        {
            public int Width { get; set; }
            public int Height { get; set; }
        }

        /// <summary>
        /// An area in pixels; the end is exclusive.
        /// </summary>
        public class BrScanArea
        {
            public int XStart { get; set; }
            public int YStart { get; set; }
            public int XEnd { get; set; }
            public int YEnd { get; set; }
        }

        /// <summary>
        /// The margin the device leaves on each side, in millimetres.
        /// </summary>
        [DataContract]
        public class BrScanDocumentSideMargin
        {
            [DataMember] public double Width { get; set; }
            [DataMember] public double Height { get; set; }
        }

        /// <summary>
        /// The answer to GetScannerInformation: the resolution and source the device will use and its widest line.
        /// </summary>
        public class BrScannerInformation
        {
            public BrScanResolution mResolution;
            public BrScanPaperSource mSource;
            public int mMaxWidthPixel;
            public int mMaxHeightPixel;
            public int mMaxWidthMM;
        }

        /// <summary>
        /// The settings made on the device's panel for a push scan (GetScanKeyInformation).
        /// </summary>
        public class BrScanKeyInformation
        {
            public enum BrScanKeyFileType
            {
                BMP,
                JPG,
                PNG,
                TIFF,
                PDF,
                MultipageTIFF,
                HTML,
                RTF,
                TXT,
                XPS,
            }

            public enum BrScanKeyPaperOrientation
            {
                Auto,
                Portrait,
                Landscape,
            }

            public bool UseDeviceParameter { get; set; }
            public BrMediaSize DocumentSize { get; set; }
            public BrScanKeyFileType FileType { get; set; }
            public bool BlankPageRemoval { get; set; }
            public bool AutoCrop { get; set; }
            public bool BackNoiseRemoval { get; set; }
            public BrScanKeyPaperOrientation DocumentOrientation { get; set; }
            public BrScanResolution Resolution { get; set; }
            public BrScanMode Mode { get; set; }
            public BrDuplex Duplex { get; set; }
        }
    }
}
