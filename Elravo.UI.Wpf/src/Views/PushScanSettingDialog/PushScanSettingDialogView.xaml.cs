// The push-scan setting dialog's code-behind (no view was shipped; PushScanSettingDialogService opens it).
using MahApps.Metro.Controls;

namespace Elravo.UI.Wpf.Views.PushScanSettingDialog
{
    public partial class PushScanSettingDialogView : MetroWindow
    {
        public PushScanSettingDialogView()
        {
            InitializeComponent();
        }
    }
}
