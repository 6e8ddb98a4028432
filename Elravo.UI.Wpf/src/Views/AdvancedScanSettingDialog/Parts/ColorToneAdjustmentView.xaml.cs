/*
 * Code-behind for a UserControl that only loads the layout declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// Logique d'interaction pour ColorToneAdjustmentView.xaml
    /// </summary>
    public partial class ColorToneAdjustmentView : UserControl
    {
        public ColorToneAdjustmentView()
        {
            // Builds the controls defined in this view's markup.
            InitializeComponent();
        }
    }
}
