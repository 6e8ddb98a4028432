/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace Elravo.Notifier.Wpf
{
    public partial class BlackPrintingModeNotifyView : UserControl
    {
        public BlackPrintingModeNotifyView()
        {
            InitializeComponent();
        }
    }
}
