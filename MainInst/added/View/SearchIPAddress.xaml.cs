// Code-behind of the address dialog of the device page (missing from 027).
using System.Windows;
using MainInst.ViewModel;

namespace MainInst.View
{
    public partial class SearchIPAddress : Window
    {
        public SearchIPAddress()
        {
            InitializeComponent();
            // The dialog's search closes it with the address taken.
            DataContextChanged += (sender, e) =>
            {
                SearchIPAddressViewModel dialog = e.NewValue as SearchIPAddressViewModel;
                if (dialog != null)
                {
                    dialog.IPSearchDialogClose = () => DialogResult = true;
                }
            };
        }
    }
}
