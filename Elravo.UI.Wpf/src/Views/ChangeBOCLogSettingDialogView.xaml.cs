/*
 * A dialog window for changing the BOC log setting. In one async Loaded handler it disables the
 * first MetroContentControl's transition and then writes a view-trace entry to the operation log.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// ChangeBOCLogSettingDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class ChangeBOCLogSettingDialogView : MetroWindow
    {
        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        public ChangeBOCLogSettingDialogView()
        {
            InitializeComponent();
            this.Loaded += async (s, e) =>
            {
                var child = this.Descendants<MetroContentControl>().FirstOrDefault();
                // Skipped when FirstOrDefault finds no MetroContentControl and returns null.
                if (child != null) child.TransitionsEnabled = false;
                // Runs on every Loaded event, so a window that is loaded again writes another
                // entry.
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView, "TraceView", LogOutput.TypeMethodTrace, null);

            };
        }
    }
}
