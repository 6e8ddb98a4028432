/*
 * Output file settings with a top-level changed flag; jpgSizeLevel and tiffCompress also carry
 * their own, while compressionFormat and splitFile have none.
 */
using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    public struct SKEYINFO_FILETYPE
    {
        [MarshalAs(UnmanagedType.U1)]
        public Boolean changed;
        public FILETYPE fileType;
        public SKEYINFO_SETTINGVALUE jpgSizeLevel;
        public SKEYINFO_SETTINGSWITCH tiffCompress;
        public COMPRESSIONFORMAT compressionFormat;
        public SKEYINFO_SPLITFILE splitFile;
    }
}
