/*
 * Holds the image settings for one fax: paper size, scaling, resolution, black-and-white
 * threshold, binarization pattern and header content, plus the cache directory given at
 * construction. The constructor sets a default for every setting. The nested HeaderInfo groups the
 * header's date format, sender fields and page-number template, and PageNumberFormat holds that
 * template.
 */
using System.Globalization;
using System.IO;

namespace Norvirex.AppDevKit.FaxTx
{
    public class FaxTxImageParams
    {
        /// <summary>
        /// Can only be set through the constructor.
        /// </summary>
        internal DirectoryInfo CacheDir { get; private set; }

        public HeaderInfo CustomHeader { get; set; }

        public Common.DocumentSize SizeType { get; set; }

        public FaxTxPageScaling ScalingType { get; set; }

        public FaxTxResolution Resolution { get; set; }

        public int BWThreshold { get; set; }

        public FaxImageBinarizationPattern BinarizationPattern { get; set; }

        public FaxTxImageParams(DirectoryInfo cache)
        {
            CacheDir = cache;
            CustomHeader = new HeaderInfo();
            SizeType = Common.DocumentSize.USLetter;
            ScalingType = FaxTxPageScaling.FitToPage;
            Resolution = FaxTxResolution.Fine;
            // Default threshold of 160; no range is enforced by this class.
            BWThreshold = 160;
            BinarizationPattern = FaxImageBinarizationPattern.Halftone;
        }

        public class HeaderInfo
        {
            public DateTimeFormatInfo DateFormat { get; set; }
            public string SenderAddress { get; set; }
            public string SenderName { get; set; }

            public PageNumberFormat PageNumberForm { get; set; }

            public HeaderInfo()
            {
                // A DateTimeFormatInfo built with no arguments is writable and culture-independent
                // (invariant).
                DateFormat = new DateTimeFormatInfo();
                SenderAddress = "";
                SenderName = "";
                PageNumberForm = new PageNumberFormat();
            }

            public class PageNumberFormat
            {
                /// <summary>
                /// Placeholder tokens that can appear inside PageFormat, one for the current page
                /// number and one for the total page count.
                /// </summary>
                public const string PageNumberSymbol = "_n_";
                public const string TotalNumberSymbol = "_N_";
                public string PageFormat { get; set; }

                public PageNumberFormat()
                {
                    // The default template is "PAGE _n_/_N_".
                    PageFormat = $"PAGE {PageNumberSymbol}/{TotalNumberSymbol}";
                }
            }
        }
    }
}
