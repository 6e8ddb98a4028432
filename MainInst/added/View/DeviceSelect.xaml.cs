// Code-behind of the DeviceSelect page's view (missing from 027).
using System.Windows;
using System.Windows.Controls;
using MainInst.ViewModel;

namespace MainInst.View
{
    public partial class DeviceSelect : UserControl
    {
        public DeviceSelect()
        {
            InitializeComponent();
            // The page's address search opens the address dialog over the wizard.
            DataContextChanged += (sender, e) =>
            {
                DeviceSelectViewModel page = e.NewValue as DeviceSelectViewModel;
                if (page != null)
                {
                    page.SearchIPAddress.IPSearchDialog = () => new SearchIPAddress { Owner = Window.GetWindow(this), DataContext = page.SearchIPAddress }.ShowDialog();
                }
            };
        }
    }
}
