/*
 * Checks file-name macro expansion: the date and time macros, the zero-padded $cc counter and the
 * $rr counter. It also checks the test for whether a $cc macro is present.
 */
using System;
using System.Globalization;
using System.Linq;
using Norvirex;
using Xunit;

namespace Norvirex.Tests
{
    public class MacroReplaceServiceTests
    {
        private static readonly DateTime Stamp = new DateTime(2026, 12, 13, 9, 5, 7);

        [Fact]
        public void GetReplacedString_ReplacesDateAndCounterMacros_OncePerProcessedTime()
        {
            var service = new MacroReplaceService(includesInvariantDateTime: true);

            // The predicate n < 2 yields two names, both built from the one stamp. $time gives
            // 090507 for 9:05:07, and $cc000 pads the counter value n + 1 to three digits.
            var names = service.GetReplacedString("Scan_$yyyy$MM$dd_$time_$cc000", n => n < 2, Stamp, n => n + 1).ToList();

            Assert.Equal(new[] { "Scan_20261213_090507_001", "Scan_20261213_090507_002" }, names);
        }

        [Fact]
        public void CounterMacros_PadToTheirWidth_AndRrStartsFromItsDigits()
        {
            var service = new MacroReplaceService(includesInvariantDateTime: true);

            var names = service.GetReplacedString("$cc0-$rr05", n => n < 3, Stamp, n => 1000 + n).ToList();

            // Wider numbers are not cut; $rr counts on from its own start value by 1 per string.
            Assert.Equal(new[] { "1000-05", "1001-06", "1002-07" }, names);
        }

        [Fact]
        public void HasCCMacro_NeedsAtLeastOneZero()
        {
            var service = new MacroReplaceService();

            Assert.True(service.HasCCMacro("doc$cc00"));
            // $cc with no following 0 has no width and does not count as the macro.
            Assert.False(service.HasCCMacro("doc$cc"));
        }
    }
}
