namespace Norvirex.AppDevKit.Scan
{
    public enum PAPERSOURCESELECT // Paper sources
    {
        /// <summary>
        /// Zero is the default, which lets the driver choose the source.
        /// </summary>
        SOURCEAUTO, // Automatically selected by driver
        FLATBED,    // Scan from FlatBed
        ADF,        // Scan from ADF
        CARDSLOT,   // Scan from CardSlot
    }
}
