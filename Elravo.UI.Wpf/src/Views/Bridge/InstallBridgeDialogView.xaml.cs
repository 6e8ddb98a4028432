/*
 * Once loaded, the dialog finds the first MetroContentControl among its descendants and turns off
 * its transitions, so the content appears without the MahApps transition animation. Nothing
 * happens if no such control is found.
 */
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;

namespace Elravo.UI.Wpf.Views.Bridge
{
    /// <summary>
    /// InstallBridgeDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class InstallBridgeDialogView
    {
        public InstallBridgeDialogView()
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
