/*
 * Checks that the Windows settings screen lists exactly these eleven categories in this order.
 */
using System.Linq;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.Services;
using Xunit;

namespace Elravo.UI.Wpf.Tests
{
    public class SettingsCategoryListTests
    {
        [Fact]
        public void SettingsCategoryListHoldsTheFirstCommitsCategoriesOnceEach()
        {
            // The settings screen's categories (InformationViewModel lists what this service yields).
            var categories = new InformationCategoryService().GetInformationCategoryList().ToList();

            // Sequence equality checks both order and count, so a repeated, missing or moved
            // category fails.
            Assert.Equal(new[]
            {
                InformationCategory.Guidance, InformationCategory.General, InformationCategory.Notification,
                InformationCategory.Account, InformationCategory.Offering, InformationCategory.Workflow,
                InformationCategory.MailServer, InformationCategory.Cloud, InformationCategory.Administrator,
                InformationCategory.ScanKey, InformationCategory.DeviceList,
            }, categories);
        }
    }
}
