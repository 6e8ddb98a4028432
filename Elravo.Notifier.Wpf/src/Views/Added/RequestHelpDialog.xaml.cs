// Code-behind of the request-help message dialog that the device status popup shows (no view was shipped).
using System.Windows;

namespace Elravo.Notifier.Wpf.View
{
    public partial class RequestHelpDialog : Window
    {
        public RequestHelpDialog()
        {
            InitializeComponent();
        }
    }
}
