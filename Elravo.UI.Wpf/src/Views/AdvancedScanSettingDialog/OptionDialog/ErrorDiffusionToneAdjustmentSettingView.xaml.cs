/*
 * Code-behind for a UserControl whose constructor does nothing except build its layout from XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// Logique d'interaction pour ErrorDiffusionToneAdjustmentSettingView.xaml
    /// </summary>
    public partial class ErrorDiffusionToneAdjustmentSettingView : UserControl
    {
        public ErrorDiffusionToneAdjustmentSettingView()
        {
            // Creates the element tree declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
