/*
 * Code-behind for ConfirmView; its constructor only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.RestrictionPassword
{
    public partial class ConfirmView : UserControl
    {
        public ConfirmView()
        {
            InitializeComponent();
        }
    }
}
