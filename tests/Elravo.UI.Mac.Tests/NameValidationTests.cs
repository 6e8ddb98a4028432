using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Mac.Services;
using Xunit;

namespace Elravo.UI.Mac.Tests
{
    /// <summary>
    /// The Mac app's file-name check (INameValidationService, which the core's save and workflow settings call).
    /// </summary>
    public class NameValidationTests
    {
        [Fact]
        public void EmptyNamesAndTheColonAreRejected_OtherNamesPass()
        {
            var service = new NameValidationService();

            Assert.Equal(FileNameError.EmptyFileName, service.ValidateFileName(""));
            Assert.Equal(FileNameError.InvalidFileName, service.ValidateFileName("scan:1"));
            Assert.Equal(FileNameError.InvalidFileName, service.ValidateFileName("scan#1", () => new[] { '#' }));
            Assert.Equal(FileNameError.None, service.ValidateFileName("scan 1"));
        }
    }
}
