using Elravo.Common.Error;
using Elravo.Functions.ADK;
using System.Collections.Generic;
using System.Text;

namespace Elravo.Functions.BaseFunc
{
    /// <summary>
    /// Result class of scan
    /// </summary>
    public class ScanResult
    {
        /// <summary>
        /// Scan job state
        /// </summary>
        public BaseFuncState State { get; private set; }

        /// <summary>
        /// Contains information about the scanned image(s).
        /// </summary>
        public List<string> ImagePathList { get; private set; }

        /// <summary>
        /// Error
        /// </summary>
        public ElravoErrorInfo ErrorInfo { get; private set; }

        /// <summary>
        ///  Scanner's push scan information
        /// </summary>
        public ElravoPushScanInfo PushScanInformation { get; private set; }

        /// <summary>
        /// Quantity Of Scanned Documents
        /// </summary>
        public int Count
        {
            get
            {
                // A null image list counts as zero images, so Count never throws and callers need
                // no null check.
                if (ImagePathList == null)
                {
                    return 0;
                }
                return ImagePathList.Count;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">Scan job state</param>
        /// <param name="imagePathList">Path of images</param>
        /// <param name="errorInfo">Error object</param>
        /// <param name="pushScanInfo">Scanner's push scan information</param>
        public ScanResult(BaseFuncState state, List<string> imagePathList, ElravoErrorInfo errorInfo, ElravoPushScanInfo pushScanInfo = null)
        {
            State = state;
            // The list is kept by reference, not copied, so later changes to the caller's list
            // show up here and in Count.
            ImagePathList = imagePathList;
            ErrorInfo = errorInfo;
            PushScanInformation = pushScanInfo;
        }

        /// <summary>
        /// Get string which completes an explanation of this object
        /// </summary>
        /// <returns>String which completes an explanation of this object</returns>
        public override string ToString()
        {
            // Null members print only their label, so a failed scan with no images or push scan
            // information can still be logged.
            StringBuilder text = new StringBuilder();
            text.AppendLine("BaseFuncState: " + State.ToString());

            text.AppendLine("ImagePathList: ");
            if (ImagePathList != null)
            {
                foreach (var path in ImagePathList)
                {
                    text.AppendLine(" " + path);
                }
            }

            text.AppendLine("BaseFuncState: " + State.ToString());

            text.AppendLine("ErrorInfo: ");
            if (ErrorInfo != null)
            {
                text.AppendLine(ErrorInfo.ToString());
            }

            text.AppendLine("PushScanInformation: ");
            if (PushScanInformation != null)
            {
                text.AppendLine(PushScanInformation.ToString());
            }
            return text.ToString();
        }
    }
}
