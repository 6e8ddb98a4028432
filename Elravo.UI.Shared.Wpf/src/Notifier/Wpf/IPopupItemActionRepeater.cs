namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// ポップアップのアイテムのアクションの転送
    /// </summary>
    public interface IPopupItemActionRepeater
    {
        /// <summary>
        /// アクションのリスナーの登録
        /// </summary>
        /// <param name="listener">登録するアクションのリスナー</param>
        void SetPopupItemActionListener(IPopupItemActionListener listener);

        /// <summary>
        /// アクションの転送
        /// </summary>
        /// <param name="action">転送するアクション</param>
        void RelayPopupItemAction(PopupItemAction action);
    }
}
