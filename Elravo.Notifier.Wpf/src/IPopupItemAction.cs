namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// Passes popup user actions from a child to a single listener.
    /// </summary>
    public interface IPopupItemActionRepeater
    {
        /// <summary>
        /// リスナーを設定する。
        ///
        /// 設定を解除するには引数に null を指定する。
        /// すでに設定されたリスナーへの置き換え操作はできず、
        /// 解除→再登録の2手順が必要なことに注意すること。
        /// </summary>
        /// <param name="listener">リスナー</param>
        void SetPopupItemActionListener(IPopupItemActionListener listener);

        /// <summary>
        /// ユーザー操作を指示側へ伝達する。
        /// </summary>
        /// <param name="action">ユーザー操作</param>
        void RelayPopupItemAction(PopupItemAction action);
    }

    /// <summary>
    /// Receives relayed popup actions; implementations must ignore popup IDs they do not own.
    /// </summary>
    public interface IPopupItemActionListener
    {
        /// <summary>
        /// 子エディタのユーザー操作を受け取る。
        ///
        /// なお、Window が表示するポップアップの種類によっては
        /// 自身の popupID 以外の値が渡される場合もあり得る。
        /// 自身が知らない ID の場合は明示的に除外する必要がある。
        /// </summary>
        /// <param name="action">ユーザー操作</param>
        /// <param name="popupID">Window が表示するポップアップに紐づく ID</param>
        void ListenPopupItemAction(PopupItemAction action, string popupID);
    }
}
