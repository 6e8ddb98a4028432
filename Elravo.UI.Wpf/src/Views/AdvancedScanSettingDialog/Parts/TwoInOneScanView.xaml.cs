/*
 * Code-behind for a UserControl with no logic beyond loading its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// TwoInOneScanView.xaml の相互作用ロジック
    /// </summary>
    public partial class TwoInOneScanView : UserControl
    {
        public TwoInOneScanView()
        {
            // Builds the control tree declared in the XAML markup.
            InitializeComponent();
        }
    }
}
