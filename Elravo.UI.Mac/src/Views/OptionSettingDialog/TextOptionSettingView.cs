/*
 * Registers TextOptionSettingView as a plain AppKit NSView for the Objective-C runtime; the handle
 * constructor and the initWithCoder: constructor used when unarchiving both call an Initialize
 * that does nothing.
 */
using Foundation;
using AppKit;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    [Register ("TextOptionSettingView")]
    public partial class TextOptionSettingView : NSView
    {
        public TextOptionSettingView (NativeHandle handle) : base (handle)
        {
            Initialize ();
        }

        [Export ("initWithCoder:")]
        public TextOptionSettingView (NSCoder coder) : base (coder)
        {
            Initialize ();
        }

        private void Initialize ()
        {
        }
    }
}
