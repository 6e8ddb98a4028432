/*
 * Code-behind for a UserControl whose only work is loading its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// MoireRemovalView.xaml の相互作用ロジック
    /// </summary>
    public partial class MoireRemovalView : UserControl
    {
        public MoireRemovalView()
        {
            // Instantiates the controls declared in the paired XAML.
            InitializeComponent();
        }
    }
}
