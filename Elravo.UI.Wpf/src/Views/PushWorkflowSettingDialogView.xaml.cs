/*
 * Builds the push workflow setting dialog view. Its constructor attaches a Loaded handler that
 * disables content transitions on the first MetroContentControl the Descendants helper yields, and
 * skips the change when none exists. A window-loaded handler, async void to fit the event
 * signature, awaits one trace log entry.
 */
using System.Linq;
using System.Windows;

using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;


namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// PushWorkflowSettingDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class PushWorkflowSettingDialogView
    {
        public PushWorkflowSettingDialogView()
        {
            this.InitializeComponent();

            this.Loaded += (s, e) =>
            {
                var metroContentControl = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                // A null here means the view holds no such control, and nothing is changed.
                if (metroContentControl != null)
                {
                    metroContentControl.TransitionsEnabled = false;
                }
            };
        }

        /// <summary>
        /// 所ウィンドウ・ローデッド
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
