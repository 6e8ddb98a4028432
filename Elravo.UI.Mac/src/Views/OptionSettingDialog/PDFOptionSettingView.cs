using Foundation;
using AppKit;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    /// <summary>
    /// PDFを含めたデータフォーマットに依存しないオプション設定画面のView
    /// </summary>
    [Register("PDFOptionSettingView")]
    public partial class PDFOptionSettingView : NSView
    {
        /// <summary>
        /// ハンドルからの初期化
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public PDFOptionSettingView(NativeHandle handle) : base(handle)
        {
            // Both construction paths, from a native handle and from a coder, call Initialize, so
            // shared setup lives in one place.
            Initialize();
        }

        /// <summary>
        /// Coder からインスタンスを初期化
        /// </summary>
        /// <param name="coder">Coder</param>
        [Export("initWithCoder:")]
        public PDFOptionSettingView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
        }
    }
}
