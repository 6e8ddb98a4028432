using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct SUPPORTSCANEVENT
    {
        /// <summary>
        /// Each flag matches a SELECTEDSCANEVENT value.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool scanToImage;  // Scan To Image
        [MarshalAs(UnmanagedType.U1)]
        public bool scanToOCR;    // Scan To OCR
        [MarshalAs(UnmanagedType.U1)]
        public bool scanToEmail;  // Scan To E-mail
        [MarshalAs(UnmanagedType.U1)]
        public bool scanToFile;   // Scan To File
    }
}
