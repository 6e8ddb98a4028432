/*
 * Builds a dialog view that turns off its MahApps content-transition animation once loaded, and
 * writes a trace log entry from its window-loaded handler.
 */
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;


namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// MessageDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class MessageDialogView
    {
        public MessageDialogView()
        {
            this.InitializeComponent();

            // The search waits until Loaded because the view's visual tree is not yet built in the
            // constructor.
            this.Loaded += (s, e) =>
            {
                var metroContentControl = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                // If no MetroContentControl is found, there is nothing to change and the view
                // loads normally.
                if (metroContentControl != null)
                {
                    // With transitions disabled, the dialog content appears without the transition
                    // animation.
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
