/*
 * Code-behind for OpenByAppActionSettingView; its constructor just loads the XAML.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views
{
    public partial class OpenByAppActionSettingView : UserControl
    {
        public OpenByAppActionSettingView()
        {
            InitializeComponent();
        }
    }
}
