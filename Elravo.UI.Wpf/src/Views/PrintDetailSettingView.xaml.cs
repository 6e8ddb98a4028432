/*
 * Builds the print detail setting view. On Loaded it disables the transition animation of the
 * first MetroContentControl found, and a separate window-loaded handler writes a trace log entry.
 * That handler names LogOutput by its full namespace because this file does not import
 * Elravo.Common.Log.
 */
using System.Linq;
using System.Windows;
using Elravo.UI.Wpf.Views.Helper;


namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// PrintDetailSetting.xaml の相互作用ロジック
    /// </summary>
    public partial class PrintDetailSettingView
    {
        public PrintDetailSettingView()
        {
            this.InitializeComponent();

            this.Loaded += (s, e) =>
            {
                // Only the first match is changed, so any further MetroContentControl in the tree
                // keeps its transitions.
                var metroContentControl = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                if(metroContentControl != null)
                {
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
            await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(Elravo.Common.Log.LogOutput.Event.発生,
                "TraceView",
                Elravo.Common.Log.LogOutput.TypeMethodTrace,
                null, // エラー詳細
                null); // 置換リスト
        }
    }
}
