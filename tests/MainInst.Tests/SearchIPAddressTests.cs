/*
 * Exercises the IP search dialog view model. SearchCommand stays disabled until all four octet
 * boxes hold numbers. Executing it joins the boxes into IPAddress and then invokes the
 * IPSearchDialogClose callback.
 */
using System;
using MainInst.ViewModel;
using Xunit;

namespace MainInst.Tests
{
    public class SearchIPAddressTests
    {
        [Fact]
        public void SearchNeedsAllFourBoxesThenTakesTheAddressAndClosesTheDialog()
        {
            bool closed = false;
            var dialog = new SearchIPAddressViewModel { IPSearchDialogClose = () => closed = true };
            dialog.IPAddress1 = "192";
            dialog.IPAddress2 = "168";
            dialog.IPAddress3 = "001";

            Assert.False(dialog.SearchCommand.CanExecute());

            // Only the fourth box was missing. On execute, leading zeros are dropped, so 001 and
            // 010 come out as 1 and 10.
            dialog.IPAddress4 = "010";
            Assert.True(dialog.SearchCommand.CanExecute());
            dialog.SearchCommand.Execute();

            Assert.Equal("192.168.1.10", dialog.IPAddress);
            Assert.True(closed);
        }

        [Fact]
        public void TextThatIsNoNumberThrowsAndLeavesTheDialogOpen()
        {
            bool closed = false;
            var dialog = new SearchIPAddressViewModel { IPSearchDialogClose = () => closed = true, IPAddress1 = "10", IPAddress2 = "0", IPAddress3 = "x", IPAddress4 = "1" };

            // Execute is called directly, skipping CanExecute, so the non-numeric box surfaces as
            // a FormatException before IPAddress is set or the close callback runs.
            Assert.Throws<FormatException>(() => dialog.SearchCommand.Execute());
            Assert.False(closed);
            Assert.Null(dialog.IPAddress);
        }

        [Fact]
        public void TextThatIsNoNumberKeepsTheSearchButtonDisabled()
        {
            var dialog = new SearchIPAddressViewModel { IPAddress1 = "10", IPAddress2 = "0", IPAddress3 = "x", IPAddress4 = "1" };

            Assert.False(dialog.SearchCommand.CanExecute());
        }
    }
}
