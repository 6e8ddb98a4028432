// Device kit scan-command client (written from the kit's calls): the settings of one scan job, sent with the I, E and X commands.
using System;
using System.Collections.Generic;
using Norvirex.Common.Device;

namespace Norvirex.Common.DeviceControl
{
    public class BrScanCommandContext
    {
        public BrScanCommandParameters.BrScanProtocolGeneration scanProtocol;
        public BrCountrySpec Region = BrCountrySpec.WorldwideEnglish;
        public BrScanCommandParameters.BrScannerModelSize modelSize;
        public BrScannerModelType modelType = BrScannerModelType.FlatbedDevice;

        /// <summary>
        /// Where the document lies across the scan line: 0 left, 1 centre, 2 right (device's value).
        /// </summary>
        public int hFBAlignment;
        public int vFBAlignment;
        public int hADFAlignment;
        public int vADFAlignment;

        public int brightness = 50;
        public int contrast = 50;
        public BrDuplex duplex = BrDuplex.Simplex;
        public BrScanCommandParameters.BrScanPaperSource paperSource = BrScanCommandParameters.BrScanPaperSource.Default;
        public BrScanCommandParameters.BrScanResolution resolution = new BrScanCommandParameters.BrScanResolution(300, 300);
        public BrScanCommandParameters.BrScanMode Mode = BrScanCommandParameters.BrScanMode.Color24bit;
        public BrScanCommandParameters.BrScanDataCompression Compression = BrScanCommandParameters.BrScanDataCompression.NoCompression;
        public BrScanCommandParameters.BrScanJpegQuality Jpeg = BrScanCommandParameters.BrScanJpegQuality.Normal;
        public BrScanCommandParameters.BrScanSpecialMode Special = BrScanCommandParameters.BrScanSpecialMode.None;
        public bool AutoDocumentSizeScan;
        public List<BrScanCommandParameters.BrScanErrorDetect> detectErrors = new List<BrScanCommandParameters.BrScanErrorDetect>();
        public BrMediaSize documentSize = BrMediaSize.Custom;
        public BrScanCommandParameters.BrScanDocumentSideMargin sideMargin = new BrScanCommandParameters.BrScanDocumentSideMargin();
        public BrScanCommandParameters.BrScanSize realScanSize;
        public BrScanCommandParameters.BrScanArea Area;

        /// <summary>
        /// Takes the settings made on the device's panel for a push scan.
        /// </summary>
        public void UpdateWithScanKeyInformation(BrScanCommandParameters.BrScanKeyInformation keyInformation, BrScanCommandDeviceConfiguration config)
        {
            if (keyInformation.Resolution != null)
            {
                resolution = keyInformation.Resolution;
            }
            Mode = keyInformation.Mode;
            duplex = keyInformation.Duplex;
            documentSize = keyInformation.DocumentSize;
            config?.validate(this);
        }

        /// <summary>
        /// The area of a document of the given size (pixels) within the widest line the device scans, placed by
        /// the alignment of the selected source.
        /// </summary>
        public static BrScanCommandParameters.BrScanArea CalculateScanArea(BrScanCommandContext context, BrScanCommandParameters.BrScanSize size, BrScanCommandParameters.BrScannerInformation information)
        {
            int maxWidth = information.mMaxWidthPixel > 0 ? information.mMaxWidthPixel : size.Width;
            int maxHeight = information.mMaxHeightPixel > 0 ? information.mMaxHeightPixel : size.Height;
            int width = Math.Min(size.Width, maxWidth);
            int height = Math.Min(size.Height, maxHeight);
            int alignment = context.paperSource == BrScanCommandParameters.BrScanPaperSource.ADF ? context.hADFAlignment : context.hFBAlignment;
            int xStart = alignment == 1 ? (maxWidth - width) / 2 : (alignment == 2 ? maxWidth - width : 0);
            return new BrScanCommandParameters.BrScanArea() { XStart = xStart, XEnd = xStart + width, YStart = 0, YEnd = height };
        }

        /// <summary>
        /// The size that the device sends for an area, and the area itself.
        /// </summary>
        public static Tuple<BrScanCommandParameters.BrScanSize, BrScanCommandParameters.BrScanArea> CalculateFinalScanInfo(BrScanCommandParameters.BrScanArea area)
        {
            var size = new BrScanCommandParameters.BrScanSize()
            {
                Width = Math.Max(0, area.XEnd - area.XStart),
                Height = Math.Max(0, area.YEnd - area.YStart),
            };
            return new Tuple<BrScanCommandParameters.BrScanSize, BrScanCommandParameters.BrScanArea>(size, area);
        }
    }
}
