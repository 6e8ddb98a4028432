using System;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// The layout is sequential by default for structs.
    /// </summary>
    public struct PAPERSOURCESPEC
    {
        public SUPPORTPAPERSOURCES supportPaperSource;  // Paper source (FlatBed, ADF simplex, ADF duplex, etc)
        public DUPLEXSCANTYPE duplexScanSystem;     // Duplex scan method (WCIS or switch back)
        /// <summary>
        /// This is unsigned, so zero is the lowest possible stack capacity.
        /// </summary>
        public UInt32 adfStackCapacity;             // ADF stack capacity
    }
}
