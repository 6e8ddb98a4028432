/*
 * An EULA dialog window whose code only loads the markup and, on each Loaded event, disables the
 * transition of the first MetroContentControl found. It writes no log entry.
 */
using MahApps.Metro.Controls;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// EULADialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class EULADialogView : MetroWindow
    {
        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        public EULADialogView()
        {
            InitializeComponent();
            this.Loaded += (s, e) =>
            {
                var child = this.Descendants<MetroContentControl>().FirstOrDefault();
                // The null check covers a window that has no such control.
                if (child != null) child.TransitionsEnabled = false;

            };
        }
    }
}
