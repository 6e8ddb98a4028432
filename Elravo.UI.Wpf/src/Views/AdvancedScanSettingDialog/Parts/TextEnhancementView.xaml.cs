/*
 * Code-behind for a UserControl that only loads the layout declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// Logique d'interaction pour TextEnhancementView.xaml
    /// </summary>
    public partial class TextEnhancementView : UserControl
    {
        public TextEnhancementView()
        {
            // Creates the elements defined in this view's markup.
            InitializeComponent();
        }
    }
}
