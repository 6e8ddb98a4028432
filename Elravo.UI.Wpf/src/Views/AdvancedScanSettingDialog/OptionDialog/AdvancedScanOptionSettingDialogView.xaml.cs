/*
 * A MahApps Metro window whose only code loads its XAML-defined content when constructed.
 */
using MahApps.Metro.Controls;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// AdvancedScanOptionSettingDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class AdvancedScanOptionSettingDialogView : MetroWindow
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public AdvancedScanOptionSettingDialogView()
        {
            // Builds the window from its XAML markup; without this call it shows no content.
            InitializeComponent();
        }
    }
}
