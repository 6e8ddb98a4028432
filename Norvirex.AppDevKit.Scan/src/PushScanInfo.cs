/*
 * Holds the settings for one push scan as a plain mutable bag: output file format and its options,
 * duplex, colour mode, moiré removal and margin adjustment. Nested classes group related options,
 * and nested enums supply their values. Nothing here checks or applies the values. Several enums
 * add members that reuse an existing value, so two names compare equal, and Enum.ToString may
 * return either name for that value.
 */
using System;

namespace Norvirex.AppDevKit.Scan
{
    public class PushScanInfo
    {
        public bool ScanWithDeviceParameters { get; set; } // 機器パラメータを使ってスキャンする
        public bool HasUnsupportedParameters { get; set; } // サポートしていないパラメータを持っていたかどうか

        /// <summary>
        /// FileSettings and adjustMargin are references that start null, so a reader must check
        /// them before reaching into the nested options.
        /// </summary>
        public OutputFileSettings FileSettings { get; set; } // 出力ファイル設定
        public bool IsDuplex { get; set; } // 両面スキャン
        /// <summary>
        /// A new instance starts with ColorType set to AutoColor, because that is the colorType
        /// member with value 0.
        /// </summary>
        public colorType ColorType { get; set; } // 色設定

        public bool moireRemoval { get; set; } // モアレ除去を行うかどうか

        public AdjustMargin adjustMargin { get; set; } // 余白調整情報

        public class FileSplitOption
        {
            public FileSplitType FileSplit { get; set; }
            public int SplitPageNum { get; set; } // FileSplitにPageNumSpecifiedが設定された場合に利用

            public FileSplitOption()
            {
                FileSplit = FileSplitType.NoSplit; // ファイル分割を行わない
                SplitPageNum = 0; // 分割ページ数指定なし
            }
        }

        public class AdjustMargin
        {
            public bool changed; // 余白調整を行うかどうか
            public MarginSize margin; // 余白調整量

            /// <summary>
            /// The constructor leaves changed false and margin null, so a MarginSize must be
            /// assigned before its fields can be read.
            /// </summary>
            public AdjustMargin()
            {

            }
        }

        public class MarginSize
        {
            public int left; // Left指定
            public int right; // Right指定
            public int top; // Top指定
            public int bottom; // Bottom指定
            public UnitType unit; // 単位

            /// <summary>
            /// All four sides start at zero, and unit starts at Inch, the UnitType member with
            /// value 0.
            /// </summary>
            public MarginSize()
            {

            }
        }

        public class PDFOption
        {
            public bool Image { get; set; } // True="Save as image-only PDF"
            public bool Secure { get; set; } // True="Save secure PDF"
            public bool HighCompression { get; set; } // true="High Compression"
            public bool Searchable { get; set; } // true="Use OCR(file will be searchable)"

            public PDFOption()
            {
                Image = false;
                Secure = false;
                HighCompression = false;
                Searchable = false;
            }
        }

        /// <summary>
        /// There is no constructor, so SplitOption and PDFOption start null and JpegSizeLevel and
        /// TiffCompress start without a value; each must be set or checked before use.
        /// </summary>
        public class OutputFileSettings
        {
            public OutputFileType FileType { get; set; }
            public Nullable<int> JpegSizeLevel { get; set; }
            public FileSplitOption SplitOption { get; set; }
            public PDFOption PDFOption { get; set; }
            public Nullable<bool> TiffCompress { get; set; }
            public TiffCompressOption TiffCompressOption { get; set; }
        }

        public enum FileSplitType
        {
            NoSplit = 0,
            PageNumSpecified = 1,
            BlankPage = 2,
            // Named by Elravo.ADK (037/048) and not held above
            NO_SPLIT = NoSplit,
            /// <summary>
            /// Values continue explicitly from 3 because NO_SPLIT above reuses NoSplit's 0 and
            /// therefore compares equal to it.
            /// </summary>
            SPLIT_PER_MANY_OF_PAGES = 3,
            SPLIT_PER_PAGE = 4,
            // Named by Elravo.ADK (037/048) and not held above
            FILE = 5,
            OFF = 6,
            PAGE = 7,


        }

        public enum OutputFileType
        {
            Bitmap = 0,
            HTML = 1,
            Jpeg = 2,
            PDF = 3,
            Png = 4,
            RTF = 5,
            Tiff = 6,
            Txt = 7,
            XPS = 8,
            // Named by Elravo.ADK (037/048) and not held above
            Bmp = 9,
            Dcf = 10,
            LtrOffice = 11,
            LtrTiffColor = 12,
            /// <summary>
            /// LtrXps is 14 and OfficeOoxml is 13, so the members are not in value order, and
            /// MULTI_JPEG then takes 15.
            /// </summary>
            LtrXps = 14,
            OfficeOoxml = 13,
            /// <summary>
            /// Pdf, BMP, JPEG, PNG, TIFF and TXT reuse earlier values, so for example
            /// OutputFileType.Pdf == OutputFileType.PDF, both being 3.
            /// </summary>
            Pdf = PDF,
            // Named by Elravo.ADK (037/048) and not held above
            BMP = Bmp,
            JPEG = Jpeg,
            MULTI_JPEG = 15,
            MULTI_TIFF = 16,
            PNG = Png,
            TIFF = Tiff,
            TXT = Txt,


        }

        public enum TiffCompressOption
        {
            None = 0,
            CCITT3 = 1,
            CCITT4 = 2,
            LZW = 3,
            // Named by Elravo.ADK (037/048) and not held above
            BI_BLEVEL = 4,
            CCITT_MH = 5,
            NO_COMPRESS = 6,
            PACKBITS = 7,

        }

        public enum UnitType
        {
            Inch = 0,
            MM = 1,
            Pixel = 2,
        }

        public enum colorType
        {
            /// <summary>
            /// The implicit values run from AutoColor 0 to Color24Bit 5, which is why AUTODETECT
            /// below is set to 6. COLOR and GRAY reuse 0 and 3.
            /// </summary>
            AutoColor,
            BlackWhite,
            ErrDiffusion,
            TrueGray,
            Color256,
            Color24Bit,
            // Named by Elravo.ADK (037/048) and not held above
            AUTODETECT = 6,
            COLOR = AutoColor,
            GRAY = TrueGray,
            KCMY2 = 7,
            KRS = 8,
            MONOCHROME = 9,

        }
    }
}
