namespace Norvirex.AppDevKit.Scan
{
    public enum SCANTIMING // Selected scan timing
    {
        /// <summary>
        /// Zero is the default, normal timing.
        /// </summary>
        NORMAL,         // Normal scan timing
        PRESCANNING,    // Pre-scanning (Scan pages at scan button pushed)
    }
}
