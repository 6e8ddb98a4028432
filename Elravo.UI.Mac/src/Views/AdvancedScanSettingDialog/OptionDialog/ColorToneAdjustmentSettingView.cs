/*
 * Defines an AppKit view registered with the Objective-C runtime under its class name; both native
 * construction paths, from a handle and from a decoded nib, run an empty Initialize step.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    [Register("ColorToneAdjustmentSettingView")]
    public class ColorToneAdjustmentSettingView : NSView
    {
        public ColorToneAdjustmentSettingView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }
		
        [Export ("initWithCoder:")]
        public ColorToneAdjustmentSettingView (NSCoder coder) : base (coder)
        {
            Initialize();
        }
        
        private void Initialize()
        {
            
        }
    }
}
