/*
 * Lists the information categories by reading every InformationCategory enum value, so a new enum
 * member appears with no change here.
 */
using System;
using System.Collections.Generic;

using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services;

public class InformationCategoryService : IInformationCategoryService
{
    /// <summary>
    /// Yields every InformationCategory in ascending enum value order.
    /// </summary>
    public IEnumerable<InformationCategory> GetInformationCategoryList()
    {
        // Runs lazily: Enum.GetValues is called only when the caller starts enumerating, and again
        // on each new enumeration.
        foreach (InformationCategory category in Enum.GetValues(typeof(InformationCategory)))
        {
            yield return category;
        }
    }
}
