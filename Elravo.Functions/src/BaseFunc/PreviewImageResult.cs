/*
 * Carries the outcome of producing one print preview image. It holds a state, an optional error,
 * an optional image description and a progress value that the caller sets directly. ToString turns
 * these into a tab-indented text block for logging.
 */
using System;
using Elravo.Common.Error;

namespace Elravo.Functions.BaseFunc
{
    public class PreviewImageResult
    {
        public BaseFuncState BaseFuncState { get; private set; }
        public Common.Error.ElravoErrorInfo ElravoErrorInfo { get; private set; }
        public PrintPreveiwImage PrintPreveiwImage { get; set; }
        public int Progress { get; set; }

        /// <summary>
        /// Image and error default to null, so passing only state and progress gives a result with
        /// neither. State and error are fixed after construction, while the image and progress stay
        /// settable.
        /// </summary>
        public PreviewImageResult(BaseFuncState BaseFuncState, int Progress, PrintPreveiwImage PrintPreveiwImage = null, Common.Error.ElravoErrorInfo ElravoErrorInfo = null)
        {
            this.BaseFuncState = BaseFuncState;
            this.ElravoErrorInfo = ElravoErrorInfo;
            this.PrintPreveiwImage = PrintPreveiwImage;
            this.Progress = Progress;
        }

        public override string ToString()
        {
            var ret = "PreviewImage: " + Environment.NewLine;
            ret += "\tState: " + BaseFuncState.ToString() + Environment.NewLine;
            ret += "\tElravoErrorInfo: " + Environment.NewLine;
            if (ElravoErrorInfo != null)
            {
                // Only the core error code is written here, not the whole error object as the
                // other result types print.
                ret += "\t\tElravoCoreErrorCode: " + ElravoErrorInfo.ElravoCoreErrorCode.ToString() + Environment.NewLine;

            }
            else
            {
                ret += "\t\tnull" + Environment.NewLine;
            }
            ret += "\tPrintPreveiwImage: " + Environment.NewLine;
            if (this.PrintPreveiwImage != null)
            {
                ret += this.PrintPreveiwImage.ToString();
            }
            else
            {
                // No newline follows this branch, so the text for a missing image ends without a
                // line break.
                ret += "\t\tnull";
            }

            return ret;
        }

    }
}
