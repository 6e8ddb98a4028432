/*
 * On load, the dialog switches off transitions on the first MetroContentControl found among its
 * descendants, so its content shows without animating in. If there is none, the dialog is left
 * unchanged.
 */
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;

namespace Elravo.UI.Wpf.Views.Bridge
{
    /// <summary>
    /// SkipInstallationBridgeDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class SkipInstallationBridgeDialogView
    {
        public SkipInstallationBridgeDialogView()
        {
            InitializeComponent();
            Loaded += (s, e) =>
            {
                var transitionsEnable = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                if (transitionsEnable != null)
                {
                    transitionsEnable.TransitionsEnabled = false;
                }
            };
        }
    }
}
