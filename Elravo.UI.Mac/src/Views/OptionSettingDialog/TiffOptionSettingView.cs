/*
 * Registers TiffOptionSettingView as a plain AppKit NSView for the Objective-C runtime; the handle
 * constructor and the initWithCoder: constructor used when unarchiving both call an Initialize
 * that does nothing.
 */
using Foundation;
using AppKit;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    [Register ("TiffOptionSettingView")]
    public partial class TiffOptionSettingView : NSView
    {
        public TiffOptionSettingView (NativeHandle handle) : base (handle)
        {
            Initialize ();
        }

        [Export ("initWithCoder:")]
        public TiffOptionSettingView (NSCoder coder) : base (coder)
        {
            Initialize ();
        }

        private void Initialize ()
        {
        }
    }
}
