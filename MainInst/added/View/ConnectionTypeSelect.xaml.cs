// Code-behind of the ConnectionTypeSelect page's view (missing from 027).
using System.Windows.Controls;

namespace MainInst.View
{
    public partial class ConnectionTypeSelect : UserControl
    {
        public ConnectionTypeSelect()
        {
            InitializeComponent();
        }
    }
}
