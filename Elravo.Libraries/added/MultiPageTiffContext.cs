// Missing half of ImageConverter.MultiPageTiffContext (ImageConverter.Contexts.cs): the state that ConvertToMultipageTiffImage
// hands to SaveAsMultiPageTiff for each multi-page TIFF it writes.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Element;

namespace Elravo.Libraries.Converter
{
    public partial class ImageConverter
    {
        private sealed partial class MultiPageTiffContext
        {
            public ImageConverter rg;
            public ImageFormatConvertParam param;
            /// <summary>
            /// Cancellation token of the conversion this context belongs to.
            /// </summary>
            public CancellationToken token;
            public FileNameRule fileNameRule;
            public DateTime dateTime;
            /// <summary>
            /// Starts at 0 in each new context.
            /// </summary>
            public int savedPageCount;
            /// <summary>
            /// Starts as an empty string, not null.
            /// </summary>
            public string dist = "";
            public Image tiffImage;
            /// <summary>
            /// False unless set.
            /// </summary>
            public bool binarizeImage;
            public ImageCodecInfo imageCodecInfo;
            /// <summary>
            /// Three encoder parameter sets are held side by side, one each for the first page, the
            /// other pages and the end of the file, and they are set independently.
            /// </summary>
            public EncoderParameters epsFor1stPage;
            public EncoderParameters epsForOtherPages;
            public EncoderParameters epsForEndofFile;
        }
    }
}
