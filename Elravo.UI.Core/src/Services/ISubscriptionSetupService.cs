/*
 * Contract for the subscription setup flow: Run starts it for a device and a SetupRoot, with an
 * optional ID for the state-transition log, and GoNextFromIntroduction continues from the
 * introduction screen. The box and BOL link calls and closing flag match those of the setup base
 * contract.
 */
using Elravo.UI.Core.Log;
using System;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public interface ISubscriptionSetupService
    {
        /// <summary>
        ///     サブスクロール導入を開始する
        /// </summary>
        /// <param name="context">デバイスコンテキスト</param>
        /// <param name="rootType">SetupRoot</param>
        /// <param name="id">SetupState推移ログ記録しているID</param>
        void Run(DeviceContext context, SetupRoot rootType, string id = "");

        /// <summary>
        ///     Introduction画面からのSequence
        /// </summary>
        void GoNextFromIntroduction(DeviceContext context, Action introductionDismiss, bool isShowWebPage = true);

        /// <summary>
        ///     ボックス、BOL連携を開始
        /// </summary>
        /// <param name="bocBolLinkDismiss">ボックス、BOL連携画面が閉じられたときに呼ばれるアクションメソッド</param>
        /// <param name="context">DeviceContext</param>
        Task LinkBocBol(DeviceContext context, Action bocBolLinkDismiss);

        /// <summary>
        ///     ボックス、BOL連携を強制終了
        /// </summary>
        Task AbortLinkBocBol();

        bool IsClosingBocBolLinkView { get; set; }
        /// <summary>
        /// Stores a callback that receives a bool and an InduceError value when the offering
        /// completes.
        /// </summary>
        void SetOfferingCompletedAction(Action<bool, InduceError> onOfferCompletedAction);
        
        void OpenSubscriptionBenefitPage(DeviceContext context);
        
    }
}
