/*
 * Code-behind for a UserControl with no logic of its own beyond loading its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// Logique d'interaction pour DropColorSelectSettingView.xaml
    /// </summary>
    public partial class DropColorSelectSettingView : UserControl
    {
        public DropColorSelectSettingView()
        {
            // Builds this control's element tree from its XAML markup.
            InitializeComponent();
        }
    }
}
