/*
 * Holds an integer minimum, maximum and default for one adjustable setting.
 */
using System;

namespace Norvirex.AppDevKit.Scan
{
    public struct PARAMETERRANGE
    {
        public Int32 min;
        public Int32 max;
        public Int32 def;
    }
}
