using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// ShortcutListView.xaml の相互作用ロジック
    /// </summary>
    public partial class ShortcutListView : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShortcutListView()
        {
            // Only loads the XAML; the list content and its commands come from bindings.
            InitializeComponent();
        }
    }
}
