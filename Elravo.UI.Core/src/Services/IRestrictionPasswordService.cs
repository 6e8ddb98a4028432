namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Restriction lock operations; each returns whether it succeeded, so callers must check the
    /// result rather than assume the lock state changed.
    /// </summary>
    public interface IRestrictionPasswordService
    {
        /// <summary>
        ///     制限ロックの設定を行う
        /// </summary>
        /// <return>処理が成功したかどうか</return>
        bool Set();
        /// <summary>
        ///     制限ロックの解除を行う
        /// </summary>
        /// <return>処理が成功したかどうか</return>
        bool Confirm();
        /// <summary>
        ///     制限ロックのパスワード変更を行う
        /// </summary>
        /// <return>処理が成功したかどうか</return>
        bool Change();
        /// <summary>
        ///     制限ロックの削除を行う
        /// </summary>
        /// <return>処理が成功したかどうか</return>
        bool Delete();
        /// <summary>
        ///     ダイアログを閉じる
        /// </summary>
        /// <param name="dialogResult">OKまたはCancel</param>
        void Dismiss(bool? dialogResult);
    }
}
