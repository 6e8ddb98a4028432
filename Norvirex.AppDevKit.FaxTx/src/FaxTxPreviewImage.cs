/*
 * Pairs a source image file with its generated preview file and a page index. A new instance
 * starts at page 0 with no preview file.
 */
using System.IO;

namespace Norvirex.AppDevKit.FaxTx
{
    public class FaxTxPreviewImage
    {
        public FileInfo SourceImage { get; set; }

        public FileInfo PreviewImage { get; set; }

        public int PageIndex { get; set; }

        public FaxTxPreviewImage(FileInfo source)
        {
            PageIndex = 0;
            SourceImage = source;
            PreviewImage = null;
        }
    }
}
