/*
 * Paper type, a custom size, and an optional selected area flagged by areaSelected.
 */
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    public struct SCANAREAINFO
    {
        public PAPERTYPE papertype;
        public PAPERSIZE customPaperSize;
        [MarshalAs(UnmanagedType.U1)]
        public bool areaSelected;
        public SCANAREA selectArea;
    }
}
