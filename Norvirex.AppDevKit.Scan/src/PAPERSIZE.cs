namespace Norvirex.AppDevKit.Scan
{
    /* This structure is the size of paper size (It can be specified only when PAPERTYPE is CUSTOMSIZE) */
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public struct PAPERSIZE
    {
        /// <summary>
        /// This is only used when the paper type is CUSTOMSIZE.
        /// </summary>
        public AXIS size;
        public UNITTYPE unit;
    }
}
