// Code-behind of the version dialog that VersionDialogService creates (no view was shipped).
using System.Windows;

namespace Elravo.Notifier.Wpf.View
{
    public partial class VersionDialogView : Window
    {
        public VersionDialogView()
        {
            InitializeComponent();
        }
    }
}
