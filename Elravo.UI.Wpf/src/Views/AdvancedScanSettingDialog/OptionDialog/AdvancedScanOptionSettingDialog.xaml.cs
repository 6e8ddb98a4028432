/*
 * Code-behind for a MetroWindow that, once loaded, switches off transitions on the first
 * MetroContentControl returned by Descendants and leaves the window unchanged when none is found.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// Logique d'interaction pour AdvancedScanOptionSettingDialog.xaml
    /// </summary>
    public partial class AdvancedScanOptionSettingDialog : MetroWindow
    {
        public AdvancedScanOptionSettingDialog()
        {
            InitializeComponent();
            // Runs in Loaded because the templated visual tree only exists by then, so an earlier
            // search could miss the content control.
            this.Loaded += (s, e) =>
            {
                // 無効にしないと横が詰まる
                var contentControl = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (contentControl != null)
                {
                    contentControl.TransitionsEnabled = false;
                }
            };
        }
    }
}
