/*
 * WPF user control whose code-behind does nothing beyond loading the markup-defined layout.
 */
using System.Windows.Controls;

namespace MainInst.View
{
    /// <summary>
    /// LanguageSelect.xaml 的交互逻辑
    /// </summary>
    public partial class LanguageSelect : UserControl
    {
        public LanguageSelect()
        {
            InitializeComponent();
        }
    }
}
