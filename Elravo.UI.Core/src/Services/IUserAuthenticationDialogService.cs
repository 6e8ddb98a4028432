using Elravo.Common.Error;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// User authentication dialog; scanAction runs only after login succeeds.
    /// </summary>
    public interface IUserAuthenticationDialogService
    {
        /// <summary>
        ///     ダイアログを表示する
        /// </summary>
        /// <param name="context">DeviceContext</param>
        /// <param name="elravoErrorCode">本体から受け取ったエラーコード</param>
        /// <param name="scanAction">ログインに成功した場合に実行するスキャン処理</param>
        void Show(DeviceContext context, ElravoCoreErrorCode elravoErrorCode, System.Action scanAction);

        /// <summary>
        ///     ダイアログを閉じる
        /// </summary>
        void Dismiss();

        /// <summary>
        ///     ユーザー認証コンビニ共通ユーザー名取得
        /// </summary>
        string GetLoggedInUserName();
    }
}
