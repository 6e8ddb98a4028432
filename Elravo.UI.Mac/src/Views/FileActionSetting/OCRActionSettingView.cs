/*
 * Registers a view class with the native runtime under its own name. Its two constructors, one
 * taking a native handle and one taking initWithCoder:, both lead to an empty Initialize.
 */
namespace Elravo.UI.Mac.Views.FileActionSetting
{
    using Foundation;
    using ObjCRuntime;
    using Elravo.UI.Mac.Views.Base;

    /// <summary>
    /// OCR出力設定ビューです。
    /// </summary>
    [Register(nameof(OCRActionSettingView))]
    public class OCRActionSettingView : ElravoViewBase
    {
        #region Constructor
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="handle">ネイティブのオブジェクトへのポインタです。</param>
        public OCRActionSettingView(NativeHandle handle) : base(handle)
        {
            this.Initialize();
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="coder">シリアライズされたオブジェクトデータへのアクセサです。</param>
        [Export("initWithCoder:")]
        public OCRActionSettingView(NSCoder coder) : base(coder)
        {
            // This path runs when the view is loaded from an archived interface file rather than
            // created from a native handle.
            this.Initialize();
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        private void Initialize()
        {
        }
        #endregion
    }
}
