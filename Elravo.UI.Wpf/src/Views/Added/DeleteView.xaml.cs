/*
 * Code-behind for DeleteView, doing nothing beyond loading its XAML layout.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.RestrictionPassword
{
    public partial class DeleteView : UserControl
    {
        public DeleteView()
        {
            InitializeComponent();
        }
    }
}
