/*
 * Native view class registered with the Objective-C runtime as ScanBasicSettingView so a nib can
 * create it. Both constructors call an Initialize method with an empty body.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog
{
    [Register("ScanBasicSettingView")]
    public class ScanBasicSettingView : ElravoViewBase
    {
        public ScanBasicSettingView(NativeHandle handle) : base(handle) { Initialize(); }

        [Export("initWithCoder:")]
        public ScanBasicSettingView(Foundation.NSCoder coder) : base(coder) { Initialize(); }

        private void Initialize()
        {
        }
    }
}
