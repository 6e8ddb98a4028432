/*
 * Native view class registered as ScanImageCorrectionSettingView so the Objective-C runtime can
 * create it from a nib or a native handle. Its Initialize method, called from both constructors,
 * has an empty body.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog
{
    [Register("ScanImageCorrectionSettingView")]
    public class ScanImageCorrectionSettingView : ElravoViewBase
    {
        public ScanImageCorrectionSettingView(NativeHandle handle) : base(handle) { Initialize();}

        [Export("initWithCoder:")]
        public ScanImageCorrectionSettingView(Foundation.NSCoder coder) : base(coder) { Initialize(); }

        private void Initialize()
        {
        }
    }
}
