/*
 * Builds a dialog view that, once loaded, finds the first MetroContentControl through the
 * Descendants helper and disables its transition animation. When none is found, the view is left
 * unchanged.
 */
using System.Linq;
using System.Windows;

using Elravo.UI.Wpf.Views.Helper;


namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// NetworkSearchOptionSettingDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class NetworkSearchOptionSettingDialogView
    {
        public NetworkSearchOptionSettingDialogView()
        {
            this.InitializeComponent();

            this.Loaded += (s, e) =>
            {
                var metroContentControl = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                if (metroContentControl != null)
                {
                    metroContentControl.TransitionsEnabled = false;
                }
            };
        }
    }
}
