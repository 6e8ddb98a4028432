using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.FaxTx
{
    /// <summary>
    ///  Fax transmission image properties
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1034", Justification = "nested types only used as parameters/results")]
    public class FaxTxImageParams
    {
        /// <summary>
        /// CacheDir
        /// </summary>
        internal DirectoryInfo CacheDir {get; private set; }

        /// <summary>
        /// Custom header
        /// </summary>
        public HeaderInfo CustomHeader { get; set; }

        /// <summary>
        /// Size of a document that service can accept as input
        /// </summary>
        public DocumentSize SizeType { get; set; }

        /// <summary>
        /// Page scaling pattern
        /// </summary>
        public FaxTxPageScaling ScalingType { get; set; }

        /// <summary>
        /// Resolution
        /// </summary>
        public FaxTxResolution Resolution { get; set; }

        /// <summary>
        /// Parameter for converting grayscale to black&amp;white
        /// </summary>
        public int BWThreshold { get; set; }

        /// <summary>
        /// Binarization pattern for translation from grayscale to black&amp;white
        /// </summary>
        public FaxImageBinarizationPattern BinarizationPattern { get; set; }

        /// <summary>
        /// CacheDir can be set only here, and a null cache is stored as given. The other properties
        /// start as Letter portrait, fit to page, fine resolution and halftone binarization.
        /// </summary>
        public FaxTxImageParams(DirectoryInfo cache)
        {
            CacheDir = cache;
            CustomHeader = new HeaderInfo();
            SizeType = DocumentSize.LetterPortrait;
            ScalingType = FaxTxPageScaling.FitToPage;
            Resolution = FaxTxResolution.Fine;
            // Works together with BinarizationPattern when grayscale images are reduced to black
            // and white.
            BWThreshold = 160;
            BinarizationPattern = FaxImageBinarizationPattern.Halftone;

        }

        /// <summary>
        ///  Header information for transmittion
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034", Justification = "nested types only used as parameters/results")]
        public class HeaderInfo
        {
            /// <summary>
            ///  Date format
            /// </summary>
            public DateTimeFormatInfo DateFormat { get; set; }

            /// <summary>
            /// Sender address
            /// </summary>
            public string SenderAddress { get; set; }

            /// <summary>
            /// Sender name
            /// </summary>
            public string SenderName { get; set; }

            /// <summary>
            /// Page number format
            /// </summary>
            public PageNumberFormat PageNumberForm { get; set; }


            /// <ignore_for_publication />
            public HeaderInfo()
            {
                // The parameterless DateTimeFormatInfo constructor gives a culture-independent
                // format that can still be changed.
                DateFormat = new System.Globalization.DateTimeFormatInfo();
                SenderAddress = "";
                SenderName = "";
                PageNumberForm = new PageNumberFormat();
            }

            /// <summary>
            /// page number format
            /// </summary>
            [SuppressMessage("Microsoft.Design", "CA1034", Justification = "nested types only used as parameters/results")]
            public class PageNumberFormat
            {
                /// <summary>
                /// Page number symbol
                /// </summary>
                public const string PageNumberSymbol = "_n_";

                /// <summary>
                /// Total number of page symbol
                /// </summary>
                public const string TotalNumberSymbol = "_N_";

                /// <summary>
                /// Page format with page and total number symbol
                /// </summary>
                public string PageFormat { get; set; }

                /// <ignore_for_publication />
                public PageNumberFormat()
                {
                    // Gives "PAGE _n_/_N_", where the two symbols mark the places for the page
                    // number and the total. Page 2 of 5 would read "PAGE 2/5".
                    PageFormat = string.Format("PAGE {0}/{1}", PageNumberSymbol, TotalNumberSymbol);
                }
            }
        }

    }

    /// <summary>
    ///  Fax transmission job
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1034", Justification = "nested types only used as parameters/results")]

    public class FaxTxJob
    {
        /// <summary>
        /// List of addresses
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720", Justification = "Addresses are intentionally Phone number.")]
        public List<string> Addresses { get; set; }
        
        /// <summary>
        /// Dial prefix mode
        /// </summary>
        public DialPrefixMode Prefix { get; set; }

        /// <summary>
        /// List of Image file
        /// </summary>
        public List<FileInfo> SourceImages { get; set; }
        
        /// <summary>
        /// Image(file) conversion properties
        /// </summary>
        public FaxTxImageParams ImageParams { get; set; }

        public FaxTxJob(DirectoryInfo cache)
        {
            // Both lists start empty rather than null, so callers can add to them directly.
            Addresses = new List<string>();
            SourceImages = new List<FileInfo>();
            ImageParams = new FaxTxImageParams(cache);
        }
    }


    /// <summary>
    /// Preview image
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1034", Justification = "nested types only used as parameters/results")]
    public class FaxTxPreviewImage
    {
        /// <summary>
        /// File path of source image
        /// </summary>
        public FileInfo SourceImage { get; set; }

        /// <summary>
        /// File path of image for preview
        /// </summary>
        public FileInfo PreviewImage { get; set; }

        /// <summary>
        /// Page number
        /// </summary>
        public int PageIndex { get; set; }

        public FaxTxPreviewImage(FileInfo source)
        {
            // PreviewImage stays null until a caller assigns one.
            PageIndex = 0;
            SourceImage = source;
            PreviewImage = null;
        }
    }
}
