namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Slot number of the scan.
    /// </summary>
    public enum ScanPaperSource
    {
        /// <summary>
        /// Indicates that scan slot is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Indicates scan slot is Flatbed.
        /// </summary>
        FB = 0x01,

        /// <summary>
        /// Indicates scan slot is single side ADF.
        /// </summary>
        ADF = 2,

        /// <summary>
        /// Automatic detection of the scan slot.
        /// </summary>
       Auto = 3,

        /// <summary>
        /// Indicates scan slot is duplex ADF.
        /// </summary>
        ADFDuplex = 4,

        /// <summary>
        /// Indicates scan slot is Card Slot.
        /// </summary>
        CardSlot = 5,    
    };
}
