/*
 * UserAuthenticationDialogView window whose code-behind only calls InitializeComponent for its
 * XAML.
 */
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    public partial class UserAuthenticationDialogView : Window
    {
        public UserAuthenticationDialogView()
        {
            InitializeComponent();
        }
    }
}
