using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    ///     WebViewのダイアログ表示をする機能
    /// </summary>
    public interface IWebViewDialogService
    {
        /// <summary>
        ///     WebViewダイアログの表示する
        /// </summary>
        /// <param name="webViewDialogType">WebView2のダイアログのタイプ</param>
        /// <param name="url">URL</param>
        /// <param name="webView2Settings">WebView2の設定</param>
        /// <param name="shouldShowClosingButton">クローズボタンを表示するかどうか</param>
        /// <param name="closingCommandAction">クローズボタンのアクションメソッド</param>
        /// <param name="shouldShowButtonArea">ボタンエリア全体を表示するかどうか</param>
        /// <param name="cancelButton">キャンセルボタンの設定</param>
        /// <param name="actionButton">アクションボタンの設定</param>
        /// <param name="offeringTitle">ユーザーエージェントに追加するオファリングのタイトル</param>
        /// <param name="modelName">ユーザーエージェントに追加する機種名</param>
        /// <param name="webViewNavigationCompletedAction">URLのロードが終わった時に呼ばれるアクション</param>
        /// <param name="webViewClosedByCloseButtonCommandAction">クローズボタンで閉じられた時に呼ばれるアクション</param>
        void Show(WebViewDialogType webViewDialogType, string url, WebView2Settings webView2Settings, bool shouldShowClosingButton = true,
            System.Action closingCommandAction = null,bool shouldShowButtonArea = false,
            WebViewDialogButton cancelButton = null,
            WebViewDialogButton actionButton = null,
            string offeringTitle = null ,string modelName = null,
            System.Action webViewNavigationCompletedAction = null,
            System.Action webViewClosedByCloseButtonCommandAction = null);

        /// <summary>
        ///     WebViewダイアログを閉じさせる
        /// </summary>
        void Dismiss();
    }
}
