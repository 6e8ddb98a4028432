namespace Elravo.UI.Core.Services {
  /// <summary>
  /// Contents of a yes/no confirmation dialog. The constructor takes the title before the message,
  /// the reverse of ErrorInfo, so swapping those two arguments still compiles.
  /// </summary>
  public class ConfirmDialogErrorInfo {
    /// <summary>
    /// ダイアログタイトル
    /// </summary>
    public string Title { get; private set; }

    /// <summary>
    /// メッセージ
    /// </summary>
    public string Message { get; private set; }

    /// <summary>
    /// [はい]ボタンのテキスト
    /// </summary>
    public string YesButtonText { get; private set; }

    /// <summary>
    /// [いいえ]ボタンのテキスト
    /// </summary>
    public string NoButtonText { get; private set; }

    /// <summary>
    /// ConfirmDialog用のコンストラクタ
    /// </summary>
    /// <param name="title">タイトル</param>
    /// <param name="message">メッセージ</param>
    /// <param name="yesButtonText">[はい]ボタンのテキスト</param>
    /// <param name="noButtonText">[いいえ]ボタンのテキスト</param>
    public ConfirmDialogErrorInfo(string title, string message, string yesButtonText, string noButtonText) {
      this.Title = title;
      this.Message = message;
      this.YesButtonText = yesButtonText;
      this.NoButtonText = noButtonText;
    }
  }
}
