namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// isSubscriptionMode picks whether setup starts from the subscription or from another service.
    /// </summary>
    public interface ISubscriptionServiceIntroductionDialogService
    {
        /// <summary>
        ///     ダイアログを表示する
        /// </summary>
        /// <param name="context">DeviceContext</param>
        /// <param name="isSubscriptionMode">trueならサブスク起点の導入をする、falseなら他サービス起点の導入をする</param>
        void Show(DeviceContext context, bool isSubscriptionMode);

        /// <summary>
        ///     ダイアログを閉じる
        /// </summary>
        void Dismiss();
    }
}
