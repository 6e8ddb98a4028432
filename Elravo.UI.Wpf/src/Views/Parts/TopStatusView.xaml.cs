using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// TopStatusView.xaml の相互作用ロジック
    /// </summary>
    public partial class TopStatusView : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TopStatusView()
        {
            // Only loads the XAML; the status display is driven entirely by bindings.
            InitializeComponent();
        }
    }
}
