namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Callback to report of the progress of scanning.
    /// </summary>
    public interface ScanPageProgressCallback
    {
        /// <summary>
        /// Invoked when a scan progresses.
        /// </summary>
        /// <param name="result">A Result value. <para>Invoked only while scanning or all scan successes.</para></param>
        /// <param name="Progress">An integer value of progress rate.<para>It shows in percentage between 0 and 100.</para></param>
        /// <param name="PageIndex">The current number of scanned pages.</param> 
        void ScanPageProgressCallback(ScanServiceResult result, int Progress, int PageIndex);        
    }
}
