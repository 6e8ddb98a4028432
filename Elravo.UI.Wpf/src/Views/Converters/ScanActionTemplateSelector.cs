/*
 * Picks a data template for scan actions: an action with at least one child gets ComboBoxTemplate,
 * and one with null or empty Children gets ButtonTemplate.
 */
using Elravo.UI.Core.DisplayObjects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Converters
{
        public class ScanActionTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ButtonTemplate { get; set; }
        public DataTemplate ComboBoxTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is ScanActionDisplayObject action)
            {
                if (action.Children != null && action.Children.Any())
                {
                    return ComboBoxTemplate;
                }
                else
                {
                    return ButtonTemplate;
                }
            }

            // Items that are not ScanActionDisplayObject fall back to the base selector.
            return base.SelectTemplate(item, container);
        }
    }
}
