/*
 * Changed and autoDpi flags as AXIS_BOOL, with dpi as an AXIS.
 */
namespace Norvirex.AppDevKit.Scan
{
    public struct SKEYINFO_RESOLUTION
    {
        public AXIS_BOOL changed;
        public AXIS_BOOL autoDpi;
        public AXIS dpi;
    }
}
