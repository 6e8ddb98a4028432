/*
 * Code-behind for a WPF user control; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace Elravo.Notifier.Wpf;

public partial class ApplicationUpdateNotifyView : UserControl
{
    public ApplicationUpdateNotifyView()
    {
        InitializeComponent();
    }
}
