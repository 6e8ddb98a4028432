using System;
using Norvirex.AppDevKit;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Callback to report of scan status.
    /// </summary>
    public interface ScanResultCallback
    {
        /// <summary>
        /// Invoked when a scan result has reported.
        /// </summary>
        /// <param name="result">An Enum object that indicates the overall success of the method.</param>
        /// <param name="image">ScannedImage that contains the information of scanned result.</param>
        void ScanResultCallback(ScanServiceResult result, ScannedImage image);
    }
}
