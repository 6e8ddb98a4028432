// Code-behind of the ConnectionWait page's view (missing from 027).
using System.Windows.Controls;
using MainInst.ViewModel;

namespace MainInst.View
{
    public partial class ConnectionWait : UserControl
    {
        public ConnectionWait()
        {
            InitializeComponent();
            // The device search starts when the page is shown; the view model moves on when it ends.
            Loaded += (sender, e) => ((ConnectionWaitViewModel)DataContext).StartProcess();
        }
    }
}
