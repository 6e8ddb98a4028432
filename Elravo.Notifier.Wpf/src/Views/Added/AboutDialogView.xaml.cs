// Code-behind of the about dialog that the app registers with Prism's dialogs (no view was shipped).
using System.Windows.Controls;

namespace Elravo.Notifier.Wpf.View
{
    public partial class AboutDialogView : UserControl
    {
        public AboutDialogView()
        {
            InitializeComponent();
        }
    }
}
