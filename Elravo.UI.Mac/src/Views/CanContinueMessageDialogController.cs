using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// メッセージダイアログビューの Window コントローラクラスです。
    /// </summary>
    /// <remarks>
    /// メッセージダイアログビューの Window コントローラクラスです。
    /// </remarks>
    [Register(nameof(CanContinueMessageDialogController))]
    public class CanContinueMessageDialogController : ElravoWindowControllerBase
    {
        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public CanContinueMessageDialogController(ObjCRuntime.NativeHandle handle) : base(handle) { }

        #region Constructors

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="coder">コーダー</param>
        [Export("initWithCoder:")]
        public CanContinueMessageDialogController(NSCoder coder) : base(coder) { }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="contentViewController">contentView コントローラ</param>
        /// <param name="title">タイトル</param>
        public CanContinueMessageDialogController(ElravoViewControllerBase contentViewController, string title) : base("CanContinueMessageDialog", contentViewController, title) { }

        #endregion

        #region Properties

        /// <summary>
        /// ウィンドウを取得します。
        /// </summary>
        public new CanContinueMessageDialog Window => (CanContinueMessageDialog)base.Window;

        #endregion
    }
}
