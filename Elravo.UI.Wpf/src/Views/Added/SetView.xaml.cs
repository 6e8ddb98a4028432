/*
 * Code-behind for SetView that only loads the control's XAML content.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.RestrictionPassword
{
    public partial class SetView : UserControl
    {
        public SetView()
        {
            InitializeComponent();
        }
    }
}
