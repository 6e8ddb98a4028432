/*
 * Contract for starting and force-ending the box and BOL link flow for a device; the link call
 * also takes a callback for when its screen closes.
 */
using System;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public interface IServiceSetupBase
    {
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

        /// <summary>
        /// Read-write flag shared between callers and the implementation about whether the link
        /// view is closing.
        /// </summary>
        bool IsClosingBocBolLinkView { get; set; }
    }
}
