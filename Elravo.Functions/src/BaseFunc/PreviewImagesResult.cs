/*
 * Holds the outcome of a request that yields several preview images. It carries a state, an
 * optional error and an optional list of image descriptions. ToString writes a heading per field
 * and then one entry per image.
 */
using System.Collections.Generic;
using System.Text;

namespace Elravo.Functions.BaseFunc
{
    public class PreviewImagesResult
    {
        public BaseFuncState BaseFuncState { get; private set; }
        public Common.Error.ElravoErrorInfo ElravoErrorInfo { get; private set; }
        public List<PrintPreveiwImage> PrintPreveiwImages { get; set; }

        /// <summary>
        /// The list is stored as passed and may be null, so anyone reading PrintPreveiwImages must
        /// allow for that.
        /// </summary>
        public PreviewImagesResult(BaseFuncState BaseFuncState, List<PrintPreveiwImage> PrintPreveiwImages = null, Common.Error.ElravoErrorInfo ElravoErrorInfo = null)
        {
            this.BaseFuncState = BaseFuncState;
            this.ElravoErrorInfo = ElravoErrorInfo;
            this.PrintPreveiwImages = PrintPreveiwImages;
        }

        public override string ToString()
        {
            var bldr = new StringBuilder();

            bldr.AppendLine("BaseFuncState: " + BaseFuncState.ToString());
            bldr.AppendLine("ElravoErrorInfo: ");
            // A null error leaves only its heading line; a null or empty image list below does the
            // same.
            if (ElravoErrorInfo != null)
            {
                bldr.AppendLine(ElravoErrorInfo.ToString());
            }
            bldr.AppendLine("PrintPreveiwImages: ");
            if (PrintPreveiwImages != null)
            {
                foreach (var image in PrintPreveiwImages)
                {
                    // Each image's ToString already ends with a newline, so AppendLine adds a
                    // blank line after every entry.
                    bldr.AppendLine(image.ToString());
                }
            }
            
            return bldr.ToString();
        }
    }
}
