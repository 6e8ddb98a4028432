/*
 * Window class registered under its class name so the Objective-C runtime and nib loading can
 * create it through the handle or coder constructor; it adds no behavior beyond ElravoWindowBase.
 */
using AppKit;
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register(nameof(CanContinueMessageDialog))]
    public class CanContinueMessageDialog : ElravoWindowBase
    {
        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public CanContinueMessageDialog(ObjCRuntime.NativeHandle handle) : base(handle) { }
        [Export("initWithCoder:")]
        public CanContinueMessageDialog(Foundation.NSCoder coder) : base(coder) { }
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
    }
}
