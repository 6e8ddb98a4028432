/*
 * FirmwareUpdateDialogView window whose code-behind only loads its XAML markup.
 */
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    public partial class FirmwareUpdateDialogView : Window
    {
        public FirmwareUpdateDialogView()
        {
            InitializeComponent();
        }
    }
}
