namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// If there are items to display, hide the empty text
    /// </summary>
    public class AppListVisibleConverter : AppListVisibilityConverterBase
    {
        /// <summary>
        /// True when the list is empty, so the empty-list hint shows only with zero items.
        /// </summary>
        protected override bool Convert(int value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !this.Exists(value);
        }
    }

    /// <summary>
    /// If there are items to display, hide the empty text
    /// </summary>
    public class AppListHiddenConverter : AppListVisibilityConverterBase
    {
        /// <summary>
        /// True when the list has items; a count of zero or less gives false.
        /// </summary>
        protected override bool Convert(int value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return this.Exists(value);
        }
    }
}
