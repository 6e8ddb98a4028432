using System;

namespace Norvirex.AppDevKit.Scan
{
    public enum DUPLEXSCANTYPE // Duplex scan type
    {
        /// <summary>
        /// Zero is the default, so an uninitialised field means switchback.
        /// </summary>
        SWITCHBACK, // Two cycle sequence for two-sided scan
        WCIS,       // Single Pass Duplex Scanning
    }
}
