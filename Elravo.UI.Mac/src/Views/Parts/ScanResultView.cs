/*
 * Empty view class registered as ScanResultView so a nib can create it natively or through
 * initWithCoder:, with behavior coming from ElravoViewBase.
 */
using Foundation;
using AppKit;
using CoreGraphics;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("ScanResultView")]
    public class ScanResultView : ElravoViewBase
    {
        public ScanResultView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ScanResultView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        { }
    }
}
