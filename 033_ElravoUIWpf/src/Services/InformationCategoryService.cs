using Elravo.UI.Core.Services;
using System;

namespace Elravo.UI.Wpf.Services
{
    public class InformationCategoryService : IInformationCategoryService
    {
        public System.Collections.Generic.IEnumerable<InformationCategory> GetInformationCategoryList()
        {
            // Categories are yielded in enum order. MANUAL is skipped, and every other value,
            // listed or not, is returned.
            foreach (InformationCategory type in Enum.GetValues(typeof(InformationCategory)))
            {
                switch(type)
                {
                    case InformationCategory.VERSION:
                    case InformationCategory.LICENSE:
                    case InformationCategory.PRIVACY:
                    case InformationCategory.SOFTWARE_UPDATED:
                        break;
                    case InformationCategory.MANUAL:
                        continue;
                }
                yield return type;
            }
        }
    }
}
