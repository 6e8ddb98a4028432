/*
 * WPF user control code-behind; its constructor only loads the layout defined in XAML.
 */
using System.Windows.Controls;

namespace MainInst.View
{
    /// <summary>
    /// CompleteInstall.xaml 的交互逻辑
    /// </summary>
    public partial class CompleteInstall : UserControl
    {
        public CompleteInstall()
        {
            InitializeComponent();
        }
    }
}
