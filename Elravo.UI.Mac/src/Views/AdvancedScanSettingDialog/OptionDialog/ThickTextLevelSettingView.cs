/*
 * Native view class for the text-thickness level panel. It holds no state, and both constructors
 * call an empty Initialize, so the view carries no behaviour of its own.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// 文字太さレベル設定画面：View。
    /// </summary>
    public partial class ThickTextLevelSettingView : NSView
    {
        #region Constructors

        public ThickTextLevelSettingView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ThickTextLevelSettingView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化処理を行う。
        /// </summary>
        void Initialize()
        {
        }
        #endregion
    }
}
