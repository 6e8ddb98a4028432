using Elravo.Libraries.FunctionDiscovery;
using Xunit;

namespace Elravo.Libraries.FunctionDiscovery.Tests
{
    public class FunctionDiscoveryUtilTests
    {
        [Fact]
        public void AssociateDevice_ReportsAFailedStartAsItsNativeErrorCode_AndCancelFindsNothingToKill()
        {
            // The Windows helper executables are not beside the assembly here, so the elevated
            // start fails: the failure comes back as a return code, not an exception.
            var util = new FunctionDiscoveryUtil();

            int result = util.AssociateDevice("Office Printer", "/drivers/my model");

            Assert.NotEqual(FunctionDiscoveryUtil.SUCCESS, result);
            Assert.False(util.Cancel());
        }
    }
}
