/*
 * RemoteSetupInstallErrorDialogView window; the code-behind does nothing but load its XAML.
 */
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    public partial class RemoteSetupInstallErrorDialogView : Window
    {
        public RemoteSetupInstallErrorDialogView()
        {
            InitializeComponent();
        }
    }
}
