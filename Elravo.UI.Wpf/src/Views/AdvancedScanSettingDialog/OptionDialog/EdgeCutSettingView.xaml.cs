/*
 * Code-behind for a UserControl whose constructor only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// Logique d'interaction pour EdgeCutSettingView.xaml
    /// </summary>
    public partial class EdgeCutSettingView : UserControl
    {
        public EdgeCutSettingView()
        {
            // Instantiates the controls declared in the XAML file.
            InitializeComponent();
        }
    }
}
