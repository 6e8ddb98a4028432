/*
 * Describes one message dialog button: its title, its action, its type and whether pressing it
 * needs admin rights. Buttons compare equal by Title alone, so two buttons with the same title
 * count as the same button whatever they do.
 */
using System;
using System.Threading.Tasks;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Core.Services {
  public class MessageDialogButton:IEquatable<MessageDialogButton> {
    /// <summary>
    /// ボタンのタイトルを取得、設定する。
    /// 同じタイトルは登録出来ない。
    /// </summary>
    public string Title { get; set; }

    /// <summary>
    /// ボタンが押された時、管理者権限が必要であればtrueを設定する
    /// </summary>
    public bool NeedsAdminRights { get; set; }

    /// <summary>
    /// ボタンが押された時の動作を取得、設定する
    /// </summary>
    public Action PressedAction { get; set; }

    /// <summary>
    /// ボタンが押された時の非同期動作を取得、設定する
    /// "async void"で例外落ちするので、おすすめ
    /// </summary>
    public Func<Task> PressedActionAsync {
      get {
        return this.pressedActionAsync;
      }
      set {
        this.pressedActionAsync = value;
        // Setting the async action also overwrites PressedAction with the guarded wrapper, so of
        // the two setters, the one called last decides PressedAction.
        this.PressedAction = ElravoMvxCommandExceptionGuard.Wrap(value);
      }
    }

    private Func<Task> pressedActionAsync;

    /// <summary>
    /// ボタンの動作のタイプを取得、設定する
    /// </summary>
    public MessageDialogButtonType Type { get; set; }

    /// <summary>
    /// 指定したメッセージダイアログボタンが現在のメッセージダイアログボタンと等しいかどうかを示す値を返す。
    /// </summary>
    /// <param name="button">比較するメッセージダイアログボタン</param>
    /// <returns>比較するメッセージダイアログボタンが現在のインスタンスと等しい場合はtrue、それ以外はfalse。</returns>
    public bool Equals(MessageDialogButton button) {
      if (button == null) {
        return false;
      }

      return this.Title == button.Title;
    }

    public override bool Equals(object targetObject) {
      var targetMessageDialogButton = targetObject as MessageDialogButton;
      if (targetMessageDialogButton == null) {
        return false;
      }

      return this.Equals(targetMessageDialogButton);
    }

    public override int GetHashCode() {
      // A null Title makes this throw, while Equals treats two null titles as equal.
      return Title.GetHashCode();
    }
  }
}
