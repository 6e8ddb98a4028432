/*
 * Builds a dialog view that disables the content transition of its first MetroContentControl on
 * Loaded. Its window-loaded handler logs a trace entry. The two handlers are independent and share
 * no state.
 */
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;


namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// PrinterDriverRequiredDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class PrinterDriverRequiredDialogView
    {
        public PrinterDriverRequiredDialogView()
        {
            this.InitializeComponent();

            this.Loaded += (s, e) =>
            {
                // FirstOrDefault returns null rather than throwing when the tree holds no
                // MetroContentControl, and the next check relies on that.
                var metroContentControl = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                if (metroContentControl != null)
                {
                    // Setting the property to false only affects the control found above.
                    metroContentControl.TransitionsEnabled = false;
                }
            };
        }

        /// <summary>
        ///  “所ウィンドウ・ローデッド”イベントハンドラ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // ログ記録
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.発生,
                "TraceView",
                LogOutput.TypeMethodTrace,
                null, // エラー詳細
                null); // 置換リスト
        }
    }
}
