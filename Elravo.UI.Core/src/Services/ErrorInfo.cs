/*
 * Carries a message and a dialog title for an error, with the constructor's second argument
 * becoming Title and subclasses able to reset Message.
 */
namespace Elravo.UI.Core.Services {
  public class ErrorInfo {
    /// <summary>
    /// メッセージ
    /// </summary>
    public string Message {
      get;
      protected set;
    }

    /// <summary>
    /// ダイアログタイトル
    /// </summary>
    public string Title {
      get;
      private set;
    }
    public ErrorInfo(string message, string name) {
      this.Message = message;
      this.Title = name;
    }
  }
}
