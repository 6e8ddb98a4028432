using System;
using System.Linq;
using Elravo.Common.Error;
using Xunit;

namespace Elravo.Common.Tests
{
    public class ErrorCodeFormTests
    {
        [Fact]
        public void EveryErrorCodeIsAFunctionCodeAndAMinorCodeMember()
        {
            // GetMinorCode (and so a job's Error progress) throws on a reason that names no MinorCode member.
            var minors = Enum.GetValues<MinorCode>().ToHashSet();
            var loose = Enum.GetNames<ElravoCoreErrorCode>()
                .Where(name => !minors.Contains((MinorCode)((ulong)Enum.Parse<ElravoCoreErrorCode>(name) & 0xFFFF)))
                .ToList();
            Assert.Empty(loose);
        }
    }
}
