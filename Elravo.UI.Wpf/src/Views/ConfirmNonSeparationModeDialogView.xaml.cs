/*
 * A confirmation dialog window for non-separation mode. A constructor lambda disables the first
 * MetroContentControl's transition, and MetroWindow_Loaded writes a view-trace entry to the
 * operation log.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// ConfirmNonSeparationModeDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class ConfirmNonSeparationModeDialogView : MetroWindow
    {
        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        public ConfirmNonSeparationModeDialogView()
        {
            InitializeComponent();
            this.Loaded += (s, e) =>
            {
                var child = this.Descendants<MetroContentControl>().FirstOrDefault();
                // Setting TransitionsEnabled to false makes the content appear without the MahApps
                // transition animation.
                if (child != null) child.TransitionsEnabled = false;

            };
        }

        /// <summary>
        /// Returns to its caller at the await; the log write completes later on the UI thread's
        /// context, and any failure is raised on the dispatcher.
        /// </summary>
        async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // 操作履歴ログ出力
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView, "TraceView", LogOutput.TypeMethodTrace, null);
        }
    }
}
