/*
 * An EULA notification dialog window whose code only loads its markup and, on each Loaded event,
 * switches off the transition of the first MetroContentControl found. It writes no log entry.
 */
using MahApps.Metro.Controls;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// EULANotificationDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class EULANotificationDialogView : MetroWindow
    {
        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        public EULANotificationDialogView()
        {
            InitializeComponent();
            this.Loaded += (s, e) =>
            {
                var child = this.Descendants<MetroContentControl>().FirstOrDefault();
                // FirstOrDefault returns null when nothing matches, so the assignment is guarded.
                if (child != null) child.TransitionsEnabled = false;

            };
        }
    }
}
