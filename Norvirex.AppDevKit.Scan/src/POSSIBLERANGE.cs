/*
 * Integer minimum and maximum only, with no default value, unlike PARAMETERRANGE.
 */
using System;

namespace Norvirex.AppDevKit.Scan
{
    public struct POSSIBLERANGE
    {
        public Int32 min;
        public Int32 max;
    }
}
