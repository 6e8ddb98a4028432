/*
 * Code-behind for ChangeView that only loads the control's XAML markup.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.RestrictionPassword
{
    public partial class ChangeView : UserControl
    {
        public ChangeView()
        {
            InitializeComponent();
        }
    }
}
