/*
 * Builds the workflow save view. When its text box loads, the box takes keyboard focus and has its
 * whole text selected. The view-loaded handler writes a trace log entry through
 * LogOutput.GetInstance().
 */
using Elravo.Common.Log;
using System.Windows;
using System.Windows.Controls;


namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// SaveWorkflowView.xaml の相互作用ロジック
    /// </summary>
    public partial class SaveWorkflowView
    {
        public SaveWorkflowView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// テキスト・ローデッドイベントハンドラ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void TextBox_Loaded( object sender, RoutedEventArgs e)
        {
            // The as cast gives null for any sender that is not a TextBox, and then nothing
            // happens.
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.Focus();
                // Selecting all after focusing lets the user's first keystroke replace the whole
                // current text.
                textBox.SelectAll();
            }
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
