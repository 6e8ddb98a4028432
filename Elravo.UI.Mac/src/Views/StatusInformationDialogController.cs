/*
 * Window controller for the status information dialog. Its constructors that take no handle or
 * coder pass the window name StatusInformationDialog to ElravoWindowControllerBase, and one of
 * them also passes a content view controller and a title. Its Window property returns the window
 * typed as StatusInformationDialog, so callers need no cast.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// ステータス情報ダイアログのウインドウコントローラのクラスです。
    /// </summary>
    [Register("StatusInformationDialogController")]
    public class StatusInformationDialogController : ElravoWindowControllerBase
    {
        #region Constractor

        /// <summary>
        /// 引数付きコンストラクタです。
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public StatusInformationDialogController(NativeHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// 引数付きコンストラクタです。(Coderをサポートする)
        /// </summary>
        /// <param name="coder">コーダ</param>
        [Export("initWithCoder:")]
        public StatusInformationDialogController(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public StatusInformationDialogController() : base("StatusInformationDialog")
        {
        }

        /// <summary>
        /// 引数付きコンストラクタです。
        /// </summary>
        /// <param name="contentViewController">定型の作業画面</param>
        /// <param name="title">タイトル</param>
        public StatusInformationDialogController(ElravoViewControllerBase contentViewController, string title) : base("StatusInformationDialog", contentViewController, title)
        {
        }

        #endregion Constractor

        #region Property

        /// <summary>
        /// ウインドウを取得します。
        /// </summary>
        /// <returns>ウインドウ</returns>
        public new StatusInformationDialog Window
        {
            get
            {
                // This is a direct cast, so the loaded window is expected to be a
                // StatusInformationDialog.
                return (StatusInformationDialog)base.Window;
            }
        }

        #endregion Property

        #region Method

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <remarks>
        /// Viewの生成完了を扱うメソッドです。
        /// </remarks>
        public override void AwakeFromNib()
        {
            // Adds nothing after nib loading beyond the base class setup.
            base.AwakeFromNib();
        }

        #endregion Method
    }
}
