using Elravo.UI.Core.Services;
using System;

namespace Elravo.UI.Wpf.Services
{
    public class InformationCategoryService : IInformationCategoryService
    {
        public System.Collections.Generic.IEnumerable<InformationCategory> GetInformationCategoryList()
        {
            // Categories are yielded in enum order, every one of them.
            foreach (InformationCategory type in Enum.GetValues(typeof(InformationCategory)))
            {
                yield return type;
            }
        }
    }
}
