/*
 * A message dialog window with two load steps. A constructor lambda disables the first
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
    /// CanConitueMessageDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class CanContiueMessageDialogView : MetroWindow
    {
        /// <summary>
        /// オブジェクトを初期化します
        /// </summary>
        public CanContiueMessageDialogView()
        {
            InitializeComponent();
            this.Loaded += (s, e) =>
            {
                var child = this.Descendants<MetroContentControl>().FirstOrDefault();
                // Skipped when no MetroContentControl is found, because FirstOrDefault then
                // returns null.
                if (child != null) child.TransitionsEnabled = false;

            };
        }

        /// <summary>
        /// Being async void, this handler returns to its caller at the await, and a failed log
        /// write is raised on the dispatcher instead of being observed by the caller.
        /// </summary>
        async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // 操作履歴ログ出力
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView, "TraceView", LogOutput.TypeMethodTrace, null);
        }
    }
}
