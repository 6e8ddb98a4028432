/*
 * A MahApps dialog window for advanced scan settings. Its code only disables the content
 * transition on load and, in MetroWindow_Loaded, writes a view-trace entry to the operation log.
 */
using MahApps.Metro.Controls;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// AdvancedScanSettingDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class AdvancedScanSettingDialogView : MetroWindow
    {
        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        public AdvancedScanSettingDialogView()
        {
            InitializeComponent();
            // This handler is attached after InitializeComponent and runs on every Loaded event
            // the window raises.
            this.Loaded += (s, e) =>
            {
                var child = this.Descendants<MetroContentControl>().FirstOrDefault();
                // The null check lets a window without a MetroContentControl load unchanged;
                // otherwise its transition animation is switched off.
                if (child != null) child.TransitionsEnabled = false;

            };
        }

        /// <summary>
        /// ウインドウがロードされた時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">RoutedEvent発生引数</param>
        async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // 操作履歴ログ出力
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView, "TraceView", LogOutput.TypeMethodTrace, null);
        }
    }
}
