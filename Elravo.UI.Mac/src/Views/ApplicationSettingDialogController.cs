using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// アプリケーション設定ダイアログビューの Window コントローラクラスです。
    /// </summary>
    /// <remarks>
    /// アプリケーション設定ダイアログビューの Window コントローラクラスです。
    /// </remarks>
    [Register(nameof(ApplicationSettingDialogController))]
    public class ApplicationSettingDialogController : ElravoWindowControllerBase
    {
        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public ApplicationSettingDialogController(ObjCRuntime.NativeHandle handle) : base(handle) { }

        #region Constructors

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="coder">コーダー</param>
        [Export("initWithCoder:")]
        public ApplicationSettingDialogController(NSCoder coder) : base(coder) { }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="contentViewController">contentView コントローラ</param>
        /// <param name="title">タイトル</param>
        public ApplicationSettingDialogController(ElravoViewControllerBase contentViewController, string title) : base("ApplicationSettingDialog", contentViewController, title) { }

        #endregion

        #region Inherit methods

        /// <summary>
        /// コードまたはインターフェースビルダによって定義されたオブジェクトをloadするために使われます。
        /// </summary>
        public override void AwakeFromNib()
        {
            // Nothing is added to the base call. The Window property casts the loaded window to
            // ApplicationSettingDialog, so the "ApplicationSettingDialog" nib must define its
            // window with that class. Otherwise reading Window throws InvalidCastException.
            base.AwakeFromNib();
        }

        #endregion

        #region Properties

        /// <summary>
        /// ウィンドウを取得します。
        /// </summary>
        public new ApplicationSettingDialog Window => (ApplicationSettingDialog)base.Window;

        #endregion
    }
}
