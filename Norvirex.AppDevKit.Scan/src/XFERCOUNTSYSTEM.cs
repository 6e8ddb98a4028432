namespace Norvirex.AppDevKit.Scan
{
    public enum XFERCOUNTSYSTEM // Xfercount specification
    {
        /// <summary>
        /// Zero is the default, no transfer count.
        /// </summary>
        NOXFERCOUNT,            // Can't get Xfercount
        ONESHEETXFERCOUNTONLY,  // Only one sheet xfercount is available
        MULTISHEETXFERCOUNT,    // Multiple sheets xfercount is available
    }
}
