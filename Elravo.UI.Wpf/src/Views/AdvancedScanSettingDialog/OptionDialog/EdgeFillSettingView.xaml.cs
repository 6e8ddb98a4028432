/*
 * Code-behind for a UserControl that holds no logic apart from loading its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// Logique d'interaction pour EdgeFillSettingView.xaml
    /// </summary>
    public partial class EdgeFillSettingView : UserControl
    {
        public EdgeFillSettingView()
        {
            // Loads the markup-defined elements into this control.
            InitializeComponent();
        }
    }
}
