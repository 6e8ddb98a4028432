using System;

namespace Elravo.Functions.BaseFunc
{
    /// <summary>
    /// Scan callback pageProgress structure returned to application
    /// </summary>
    public class ScanCallbackPageProgress
    {
        /// <summary>
        /// Scan job progress
        /// </summary>
        public int Progress { get; set; }
        /// <summary>
        /// Page index being scanned
        /// </summary>
        public int PageIndex { get; set; }
    }
}
