/*
 * Result of one scanned page: its saved file, the raw image and its geometry, an optional ICC
 * profile, a blank flag and barcode and OCR area lists. ReadImage fills it from the core and sets
 * ImagePath to null for blank pages. ScanImageMemoryFormat defines equality over geometry and
 * pixel bytes, and its hash code uses only fields that Equals compares.
 */
using System.IO;

namespace Norvirex.AppDevKit.Scan
{
    public class ScannedImage
    {
        // page index;
        public int PageIndex { get; set; }

        // urled image path
        public FileInfo ImagePath { get; set; }

        // memory format image data
        public ScanImageMemoryFormat OriginalMemory { get; set; }

        // icc profile
        public byte[] ColorProfile { get; set; }

        /// <summary>
        /// returns a value indicating whether image is blank, no has image area or not.
        /// </summary>
        public bool IsBlank { get; set; }

        // barcode areas to read, and the barcode and zonal OCR values read from this page
        public System.Collections.Generic.List<ZenroTix.Shared.ScanMetadataAreaSetting> BarcodeList { get; set; }
        public System.Collections.Generic.List<ZenroTix.Shared.ScanMetadataAreaSetting> BarcodeResultList { get; set; }
        public System.Collections.Generic.List<ZenroTix.Shared.ScanMetadataAreaSetting> ZonalOCRResultList { get; set; }

        // memory format image data
        public class ScanImageMemoryFormat
        {
            public int BytesPerRow { get; set; }
            public int WidthPixel { get; set; }
            public int HeightPixel { get; set; }
            public int BitDepth { get; set; }
            public int XOffsetPixel { get; set; }
            public int YOffsetPixel { get; set; }
            public int XResolution { get; set; }
            public int YResolution { get; set; }
            public byte[] Data { get; set; }

            /// <summary>
            /// Resolutions are not compared. Example: two 100×50 images with the same offsets and
            /// bytes are equal even if one is 300 dpi and the other 600 dpi.
            /// </summary>
            public override bool Equals(object obj)
            {
                // The == operator is not overloaded here, so this is a reference check that
                // short-circuits the byte comparison for the same instance.
                if (this == obj)
                {
                    return true;
                }
                if (!(obj is ScanImageMemoryFormat))
                {
                    return false;
                }
                var image = obj as ScanImageMemoryFormat;
                if (BytesPerRow != image.BytesPerRow)
                {
                    return false;
                }
                if (WidthPixel != image.WidthPixel)
                {
                    return false;
                }
                if (HeightPixel != image.HeightPixel)
                {
                    return false;
                }
                if (BitDepth != image.BitDepth)
                {
                    return false;
                }
                if (XOffsetPixel != image.XOffsetPixel)
                {
                    return false;
                }
                if (YOffsetPixel != image.YOffsetPixel)
                {
                    return false;
                }
                // Reached only after all six geometry fields match; two images that both have no
                // data count as equal.
                if (Data == null && image.Data == null)
                {
                    return true;
                }
                if (Data == null || image.Data == null)
                {
                    return false;
                }
                if (Data.Length != image.Data.Length)
                {
                    return false;
                }
                // Compares byte by byte, so the cost grows with the size of the image.
                for (int i = 0; i < Data.Length; i++)
                {
                    if (Data[i] != image.Data[i])
                    {
                        return false;
                    }
                }
                return true;
            }

            public override int GetHashCode()
            {
                // Uses only fields that Equals also compares, and the data length rather than its
                // contents, so equal objects always hash alike.
                return (BytesPerRow ^ WidthPixel ^ HeightPixel ^ BitDepth ^ XOffsetPixel ^ YOffsetPixel ^ (Data != null ? Data.Length : 0));
            }
        }
    }
}
