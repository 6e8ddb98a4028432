/*
 * Code-behind for a UserControl that holds no logic apart from loading its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// MoireFilterView.xaml 的交互逻辑
    /// </summary>
    public partial class MoireFilterView : UserControl
    {
        /// <summary>コンストラクタ</summary>
        public MoireFilterView()
        {
            // Builds this view's element tree from its markup.
            InitializeComponent();
        }
    }
}
