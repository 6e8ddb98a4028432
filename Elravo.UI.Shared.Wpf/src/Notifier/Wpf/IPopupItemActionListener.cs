namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// ポップアップのアイテムのアクションのリスナー
    /// </summary>
    public interface IPopupItemActionListener
    {
        /// <summary>
        /// ポップアップのアイテムのアクションの監視
        /// </summary>
        /// <param name="action">監視対象のアクション</param>
        /// <param name="popupID">監視対象のポップアップのID</param>
        void ListenPopupItemAction(PopupItemAction action, string popupID);
    }
}
