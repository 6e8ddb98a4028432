using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the for image format
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct OUTPUT_FORMAT
    {
        /// <summary>
        /// Each flag is one byte and must stay false unless the matching capability is reported.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool alignTo4Bytes;      // Align to 4 bytes
                                        // NOTE Only set this member when capability is supported, and must be set to false if capability is not supported.
        [MarshalAs(UnmanagedType.U1)]
        public bool noDecodeForJpeg;    // No decode for JPEG
                                        // NOTE Only set this member when capability is supported, and must be set to false if capability is not supported.
    }
}
