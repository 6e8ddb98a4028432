namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Bridge連携時に発生するエラーの一覧
    /// </summary>
    public enum BridgeError
    {
        /// <summary>
        /// 正常状態
        /// </summary>
        None = 0,

        /// <summary>
        /// Bridgeアプリインストール状態チェックで「Bridgeが未インストール」「Virtual Bridge CLSIDが無い」
        /// </summary>
        NeedsInstallBridge = 1,

        /// <summary>
        /// Bridgeがインストール完了しているがPC再起動が必要
        /// </summary>
        NeedsRestartPC = 2,
    }
}
