/*
 * A workflow export settings window. On load, a constructor lambda disables the first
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
    /// ExportWorkflowSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class ExportWorkflowSettingView : MetroWindow
    {
        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        public ExportWorkflowSettingView()
        {
            InitializeComponent();
            // Attached after InitializeComponent, so the lambda runs once the markup's element
            // tree exists.
            this.Loaded += (s, e) =>
            {
                var child = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (child != null) child.TransitionsEnabled = false;

            };
        }

        /// <summary>
        /// This is async void, so it returns at the await and a failing log write is raised on the
        /// dispatcher.
        /// </summary>
        async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // 操作履歴ログ出力
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView, "TraceView", LogOutput.TypeMethodTrace, null);
        }
    }
}
