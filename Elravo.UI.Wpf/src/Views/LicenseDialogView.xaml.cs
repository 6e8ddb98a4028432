/*
 * A license dialog window. A constructor lambda disables the first MetroContentControl's
 * transition on load, and MetroWindow_Loaded writes a view-trace entry to the operation log.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// LicenseDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class LicenseDialogView : MetroWindow
    {
        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        public LicenseDialogView()
        {
            InitializeComponent();
            this.Loaded += (s, e) =>
            {
                var child = this.Descendants<MetroContentControl>().FirstOrDefault();
                // Skipped when no MetroContentControl is found, since FirstOrDefault then returns
                // null.
                if (child != null) child.TransitionsEnabled = false;

            };
        }

        /// <summary>
        /// Returns at the await, so the log write finishes after the handler has returned, and any
        /// failure is raised on the dispatcher.
        /// </summary>
        async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // 操作履歴ログ出力
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView, "TraceView", LogOutput.TypeMethodTrace, null);
        }
    }
}
