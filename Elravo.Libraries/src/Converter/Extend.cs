/*
 * Rounds a non-negative float to a multiple of a power of ten.
 */
using System;

namespace Elravo.Libraries.Converter
{
    public static class Extend
    {
        public static uint RoundUnsignedInteger(this float src, uint digit = 0)
        {
            if (src < 0) { return 0; }
            var pow = (uint)Math.Pow(10, digit);
            // For example, 1250f with digit 2 gives 12.5, which rounds to even 12, so the result
            // is 1200.
            return (uint)Math.Round(src / pow) * pow;
        }
    }
}
