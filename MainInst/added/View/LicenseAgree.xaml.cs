// Code-behind of the LicenseAgree page's view (missing from 027).
using System.Windows.Controls;

namespace MainInst.View
{
    public partial class LicenseAgree : UserControl
    {
        public LicenseAgree()
        {
            InitializeComponent();
        }
    }
}
