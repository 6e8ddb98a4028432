/*
 * Base for converters that map an item count to a flag; only positive counts exist.
 */
using MvvmCross.Platform.Converters;

namespace Elravo.UI.Mac.Views
{
    public abstract class AppListVisibilityConverterBase : MvxValueConverter<int, bool>
    {
        protected bool Exists(int count)
        {
            return count > 0;
        }
    }
}
