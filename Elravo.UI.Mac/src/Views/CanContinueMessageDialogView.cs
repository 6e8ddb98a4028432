using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// メッセージダイアログビューのビュークラスです。
    /// </summary>
    /// <remarks>
    /// メッセージダイアログビューのビュークラスです。
    /// </remarks>
    [Register(nameof(CanContinueMessageDialogView))]
    public class CanContinueMessageDialogView : ElravoViewBase
    {
        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public CanContinueMessageDialogView(NativeHandle handle) : base(handle)
        {
            // Both constructors call Initialize. Setup placed there runs whether the view comes
            // from a native handle or is decoded from the nib.
            Initialize();
        }

        #region Constructors
        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="coder">コーダー</param>
        [Export("initWithCoder:")]
        public CanContinueMessageDialogView(NSCoder coder) : base(coder)
        {
            Initialize();
        }


        /// <summary>
        /// ビューの初期化をします。
        /// </summary>
        private void Initialize()
        {
        }

        #endregion
    }
}
