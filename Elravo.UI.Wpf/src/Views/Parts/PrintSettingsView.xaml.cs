using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// PrintSettingsView.xaml の相互作用ロジック
    /// </summary>
    public partial class PrintSettingsView : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintSettingsView()
        {
            // Only loads the XAML; all print settings behaviour comes from bindings.
            InitializeComponent();
        }
    }
}
