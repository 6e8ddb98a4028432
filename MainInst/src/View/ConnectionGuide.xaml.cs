/*
 * Code-behind for a WPF user control whose constructor just loads its XAML layout.
 */
using System.Windows.Controls;

namespace MainInst.View
{
    /// <summary>
    /// ConnectionGuide.xaml 的交互逻辑
    /// </summary>
    public partial class ConnectionGuide : UserControl
    {
        public ConnectionGuide()
        {
            InitializeComponent();
        }
    }
}
