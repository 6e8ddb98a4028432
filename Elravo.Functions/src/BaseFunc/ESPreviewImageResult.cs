/*
 * Holds the outcome of preview-image requests: a state, an optional error and either a list of
 * preview images or one image with a progress value. State and error can only be set through the
 * constructors, while the images and progress stay publicly settable afterwards. Each result type
 * renders itself as multi-line text, and both tolerate null error and image members.
 */
using Elravo.Common.Error;
using System.Collections.Generic;
using System.Text;

namespace Elravo.Functions.BaseFunc
{
    public class ESPreviewImagesResult
    {
        public BaseFuncState BaseFuncState { get; private set; }
        public ElravoErrorInfo ElravoErrorInfo { get; private set; }
        public List<ESPrintPreveiwImage> PrintPreveiwImages { get; set; }

        /// <summary>
        /// Only the state is required; the image list and the error default to null.
        /// </summary>
        public ESPreviewImagesResult(BaseFuncState BaseFuncState, List<ESPrintPreveiwImage> PrintPreveiwImages = null, ElravoErrorInfo ElravoErrorInfo = null)
        {
            this.BaseFuncState = BaseFuncState;
            this.ElravoErrorInfo = ElravoErrorInfo;
            this.PrintPreveiwImages = PrintPreveiwImages;
        }

        public override string ToString()
        {
            var str = new StringBuilder();
            str.AppendLine("BaseFuncState: " + this.BaseFuncState.ToString());
            str.AppendLine("ElravoErrorInfo: ");
            // A null error leaves the "ElravoErrorInfo: " heading with nothing under it, so the
            // images heading follows directly.
            if (ElravoErrorInfo != null)
                str.AppendLine(ElravoErrorInfo.ToString());

            str.AppendLine("PrintPreveiwImages: ");
            // A null list and an empty list print the same way, as just the heading.
            if (PrintPreveiwImages != null)
                foreach (var item in PrintPreveiwImages)
                {
                    str.AppendLine(item.ToString());
                }

            return str.ToString();
        }
    }

    public class ESPreviewImageResult
    {
        public BaseFuncState BaseFuncState { get; private set; }
        public ElravoErrorInfo ElravoErrorInfo { get; private set; }
        public ESPrintPreveiwImage PrintPreveiwImage { get; set; }
        public int Progress { get; set; }

        /// <summary>
        /// Progress is stored exactly as passed, with no range check and no link to the image.
        /// </summary>
        public ESPreviewImageResult(BaseFuncState BaseFuncState, int Progress, ESPrintPreveiwImage PrintPreveiwImage = null, ElravoErrorInfo ElravoErrorInfo = null)
        {
            this.BaseFuncState = BaseFuncState;
            this.ElravoErrorInfo = ElravoErrorInfo;
            this.PrintPreveiwImage = PrintPreveiwImage;
            this.Progress = Progress;
        }

        public override string ToString()
        {
            var str = "PreviewImage: " + System.Environment.NewLine;
            str += $"\tState: {BaseFuncState.ToString()}" + System.Environment.NewLine;
            str += "\tElravoErrorInfo: " + System.Environment.NewLine;
            if (ElravoErrorInfo != null)
            {
                // Only the core error code is printed here, not the error's full ToString text
                // that the list result uses.
                str += $"\t\tElravoCoreErrorCode: {ElravoErrorInfo.ElravoCoreErrorCode.ToString()}" + System.Environment.NewLine;
            }
            else
                str += "\t\tnull" + System.Environment.NewLine;

            str += $"\tPrintPreveiwImage: " + System.Environment.NewLine;
            if (PrintPreveiwImage != null)
                str += PrintPreveiwImage.ToString();
            else
                str += "\t\tnull";

            return str;
        }
    }

    public class ESPrintPreveiwImage : PrintPreveiwImage
    {
        public ESPrintPreveiwImage()
        { }

    }
}
