/*
 * Result objects for fax-transmission functions, each pairing a BaseFuncState with optional
 * ElravoErrorInfo. Two subclasses add preview data: a whole list of page images, or a single image
 * with a progress value. FaxTxProgress is a separate snapshot that turns a current/total count
 * into a percentage. Every type overrides ToString to build multi-line text, and the subclasses
 * stack their text under the base class's text.
 */
using Elravo.Common.Error;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Elravo.Functions.BaseFunc
{
    public class FaxTxResult
    {
        public BaseFuncState BaseFuncState { get; private set; }
        public ElravoErrorInfo ElravoErrorInfo { get; private set; }
        /// <summary>
        /// Error info defaults to null, so callers can build a result from the state alone.
        /// </summary>
        public FaxTxResult(BaseFuncState BaseFuncState, ElravoErrorInfo ElravoErrorInfo = null)
        {
            this.BaseFuncState = BaseFuncState;
            this.ElravoErrorInfo = ElravoErrorInfo;
        }

        public override string ToString()
        {
            var ret = new StringBuilder();
            // The error line is added with Append, not AppendLine, so the base text has no
            // trailing newline. Subclasses then call AppendLine on it, which ends it with exactly
            // one newline.
            ret.AppendLine($"{nameof(BaseFuncState)}: {BaseFuncState.ToString()}");
            ret.Append("ElravoErrorInfo: " + (ElravoErrorInfo != null ? ElravoErrorInfo.ToString() : "null"));
            return ret.ToString();
        }
    }

    public class FaxTxPreviewImagesResult : FaxTxResult
    {
        public List<FaxTxPreveiwImage> FaxTxPreveiwImages { get; set; }
        public FaxTxPreviewImagesResult(
            BaseFuncState baseFuncState,
            List<FaxTxPreveiwImage> faxTxPreveiwImages = null,
            ElravoErrorInfo elravoErrorInfo = null)
            : base(baseFuncState, elravoErrorInfo)
        {
            FaxTxPreveiwImages = faxTxPreveiwImages;
        }

        public override string ToString()
        {
            var ret = new StringBuilder();
            // Base text comes first, then the list. Each item's ToString already ends with a
            // newline, and AppendLine adds another, so items are separated by a blank line.
            ret.AppendLine(base.ToString());
            ret.AppendLine("FaxTxPreveiwImages: ");
            // A null list is printed as "null", which tells it apart from an empty list. An empty
            // list prints only the header line.
            if (FaxTxPreveiwImages == null)
            {
                ret.AppendLine("null");
            }
            else
            {
                foreach (var item in FaxTxPreveiwImages)
                {
                    ret.AppendLine($"{item.ToString()}");
                }
            }
            return ret.ToString();
        }
    }

    public class FaxTxPreviewImageResult : FaxTxResult
    {
        public FaxTxPreveiwImage FaxTxPreveiwImage { get; set; }
        /// <summary>
        /// Progress is kept exactly as the caller passes it. Unlike FaxTxProgress, nothing here
        /// computes it from counts.
        /// </summary>
        public int Progress { get; set; }
        public FaxTxPreviewImageResult(
            BaseFuncState baseFuncState,
            int progress,
            FaxTxPreveiwImage faxTxPreveiwImage = null,
            ElravoErrorInfo elravoErrorInfo = null)
            : base(baseFuncState, elravoErrorInfo)
        {
            this.FaxTxPreveiwImage = faxTxPreveiwImage;
            this.Progress = progress;
        }

        public override string ToString()
        {
            var ret = new StringBuilder();
            // A header line comes before the base text, so this result is labelled by its type
            // name, which the list result is not.
            ret.AppendLine($"FaxTxPreviewImageResult: ");
            ret.AppendLine(base.ToString());
            ret.AppendLine("FaxTxPreveiwImage: " + (FaxTxPreveiwImage != null ? FaxTxPreveiwImage.ToString() : "null") );
            ret.AppendLine($"{nameof(Progress)}: {Progress.ToString()}");
            return ret.ToString();
        }
    }

    public class FaxTxPreveiwImage
    {
        public string PreviewImage { get; set; }
        public string SourceImage { get; set; }
        public int PageIndex { get; set; }

        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();
            ret.AppendLine("PreviewImage: " + this.PreviewImage);
            ret.AppendLine("PageIndex: " + this.PageIndex.ToString());
            ret.Append("SourceImage: " + this.SourceImage);
            // Ends with a newline, so the containing result's AppendLine leaves a blank line after
            // each image.
            ret.Append(System.Environment.NewLine);
            return ret.ToString();
        }
    }

    public class FaxTxProgress
    {
        public int Progress
        {
            get{
                // A zero Total returns 0, which avoids dividing by zero. Multiplying before
                // dividing keeps the fraction: Current 3 and Total 8 give 300 / 8 = 37, because
                // integer division truncates.
                if (this.Total != 0)
                {
                    return this.Current * 100 / this.Total;
                }
                else
                {
                    return 0;
                }
            }
            private set
            {
                Progress = value;
            }
        }

        public FaxTxJobState State { get; private set; }
        public int Total { get; private set; }
        public int Current { get; private set; }

        /// <summary>
        /// Only state and the two counts are stored, so Progress is worked out again on every read.
        /// </summary>
        public FaxTxProgress(FaxTxJobState state, int current, int total)
        {
            State = state;
            Current = current;
            Total = total;
        }

        /// <summary>
        /// The text holds State, Current and Total but not the derived Progress.
        /// </summary>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();
            ret.AppendLine("State: " + State.ToString());
            ret.AppendLine("Current: " + Current.ToString());
            ret.AppendLine("Total: " + Total.ToString());
            return ret.ToString();
        }
    }
}
