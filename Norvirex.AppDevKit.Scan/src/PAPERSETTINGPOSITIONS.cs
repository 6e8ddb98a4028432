/*
 * Holds a POSITION for the X and Y axis of each of flatbed, ADF and card slot; POSITION mixes
 * horizontal and vertical members.
 */
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is for edgefill PaperSettingPositions
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct PAPERSETTINGPOSITIONS
    {
        public POSITION flatbedX;
        public POSITION flatbedY;
        public POSITION adfX;
        public POSITION adfY;
        public POSITION cardslotX;
        public POSITION cardslotY;
    }
}
