/*
 * Code-behind for a UserControl whose constructor only builds its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// Logique d'interaction pour EdgeEnhancementView.xaml
    /// </summary>
    public partial class EdgeEnhancementView : UserControl
    {
        public EdgeEnhancementView()
        {
            // Creates the child elements described in the XAML file.
            InitializeComponent();
        }
    }
}
