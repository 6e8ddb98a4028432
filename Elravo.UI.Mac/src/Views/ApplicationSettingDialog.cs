/*
 * Binds the Objective-C class ApplicationSettingDialog to a window subclass. AppKit can build it
 * from a native handle or a nib, and neither constructor adds behavior beyond ElravoWindowBase.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register ("ApplicationSettingDialog")]
    public class ApplicationSettingDialog : ElravoWindowBase
    {
        public ApplicationSettingDialog (NativeHandle handle) : base (handle)
        {
        }

        [Export("initWithCoder:")]
        public ApplicationSettingDialog(NSCoder coder) : base(coder)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
    }
}
