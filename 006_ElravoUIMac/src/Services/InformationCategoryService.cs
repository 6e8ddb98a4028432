using System;
using System.Collections.Generic;

using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services;

public class InformationCategoryService : IInformationCategoryService
{
    /// <summary>
    /// Yields every InformationCategory in ascending enum value order, except EnvironmentSetup. New
    /// enum members appear through the default branch without a change here.
    /// </summary>
    public IEnumerable<InformationCategory> GetInformationCategoryList()
    {
        foreach (InformationCategory category in Enum.GetValues(typeof(InformationCategory)))
        {
            switch (category)
            {
                case InformationCategory.VERSION:
                case InformationCategory.LICENSE:
                case InformationCategory.PRIVACY:
                    yield return category;
                    break;

                case InformationCategory.EnvironmentSetup:
                    // continue skips the yield, so EnvironmentSetup never reaches the list.
                    continue;

                case InformationCategory.Rating:
                case InformationCategory.SupportSite:
                    yield return category;
                    break;

                default:
                    yield return category;
                    break;
            }
        }
    }
}
