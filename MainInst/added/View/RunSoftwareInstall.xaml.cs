// Code-behind of the RunSoftwareInstall page's view (missing from 027).
using System.Windows.Controls;
using MainInst.ViewModel;

namespace MainInst.View
{
    public partial class RunSoftwareInstall : UserControl
    {
        public RunSoftwareInstall()
        {
            InitializeComponent();
            // The installers start when the page is shown; the view model moves on when they end.
            Loaded += (sender, e) => ((RunSoftwareInstallViewModel)DataContext).StartInstallProcess();
        }
    }
}
