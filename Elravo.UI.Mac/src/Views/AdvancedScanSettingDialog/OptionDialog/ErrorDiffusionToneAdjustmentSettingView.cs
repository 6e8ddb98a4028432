/*
 * Native view class for the error-diffusion tone panel. It holds no state, and both constructors
 * call an empty Initialize. Its brightness and contrast controls are declared as outlets on
 * ErrorDiffusionToneAdjustmentSettingViewController.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// 誤差拡散設定View。
    /// </summary>
    public partial class ErrorDiffusionToneAdjustmentSettingView : NSView
    {
        #region Constructors

        public ErrorDiffusionToneAdjustmentSettingView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ErrorDiffusionToneAdjustmentSettingView(NSCoder coder) : base(coder)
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
