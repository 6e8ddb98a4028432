/*
 * Plain NSView registered as TwoInOneScanView for the two-in-one scan panel. Both constructors
 * call an empty Initialize, so it behaves as a stock NSView.
 */
using global::System;
using global::AppKit;
using global::Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
	[Register("TwoInOneScanView")]
    public class TwoInOneScanView : NSView
    {
        public TwoInOneScanView (ObjCRuntime.NativeHandle handle) : base (handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public TwoInOneScanView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {

        }
    }
}
