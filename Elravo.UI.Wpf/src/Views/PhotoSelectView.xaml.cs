/*
 * Builds a view with no setup beyond its declared content. Its view-loaded handler awaits a trace
 * log entry from LogOutput.GetInstance(). Because the handler is async void, it does not hold up
 * whatever raised the event while the write completes.
 */
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using System.Windows;


namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// PhotoSelectView.xaml の相互作用ロジック
    /// </summary>
    public partial class PhotoSelectView
    {
        public PhotoSelectView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// “所ビュー・ローデッド”イベントハンドラ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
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
