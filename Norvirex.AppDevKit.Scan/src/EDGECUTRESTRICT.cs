/*
 * Groups the edge cut restrictions reported for a device: paper size kinds that are restricted or
 * impossible, color types that are impossible, and the largest fixed and custom sizes per paper
 * source.
 */
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    // This structure is the restriction information for edgecut function
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct EDGECUTRESTRICT
    {
        public EDGECUT_RESTRICT_PAPERSIZE edgeCutRestrictPaperSize;
        public EDGECUT_IMPOSSIBLE_PAPERSIZE edgeCutImpossiblePaperSize;
        public EDGECUT_IMPOSSIBLE_COLORTYPE edgeCutImpossibleColorType;
        public EDGECUT_CONTROLLABLE_MAX_FIXEDSIZE edgeCutControllableMaxFixedSize;
        public EDGECUT_CONTROLLABLE_MAX_CUSTOMSIZE edgeCutControllableMaxCustomSize;
    }
}
