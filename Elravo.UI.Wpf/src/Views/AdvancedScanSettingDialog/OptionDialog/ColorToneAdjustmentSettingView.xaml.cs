/*
 * Code-behind for a UserControl whose constructor only builds the layout declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// Logique d'interaction pour ColorToneAdjustmentSettingView.xaml
    /// </summary>
    public partial class ColorToneAdjustmentSettingView : UserControl
    {
        public ColorToneAdjustmentSettingView()
        {
            // Creates the elements declared in the matching XAML markup.
            InitializeComponent();
        }
    }
}
