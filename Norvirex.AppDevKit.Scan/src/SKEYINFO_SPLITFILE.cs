/*
 * How output is split into files, plus an integer page count.
 */
using System;

namespace Norvirex.AppDevKit.Scan
{
    public struct SKEYINFO_SPLITFILE
    {
        public SPLITFILETYPE splitFileType;
        public Int32 splitPageNum;
    }
}
