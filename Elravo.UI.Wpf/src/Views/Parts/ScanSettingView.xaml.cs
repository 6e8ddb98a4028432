using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// ScanSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class ScanSettingView : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ScanSettingView()
        {
            InitializeComponent();
        }
    }
}
