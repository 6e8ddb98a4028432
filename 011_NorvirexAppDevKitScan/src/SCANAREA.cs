/*
 * Describes a rectangular scan region by offset and size, measured in the given unit.
 */
using System;

namespace Norvirex.AppDevKit.Scan
{
    public struct SCANAREA
    {
        public Int32 offsetX;
        public Int32 offsetY;
        public Int32 width;
        public Int32 height;
        public UNITTYPE unit;
    }
}
