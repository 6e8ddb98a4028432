/*
 * Window class registered as "ScanKeySettingDialog" so the Objective-C runtime and nibs can create
 * it. It adds nothing to ElravoWindowBase.
 */
using Elravo.UI.Mac.Views.Base;
using Foundation;
using ObjCRuntime;


namespace Elravo.UI.Mac.Views
{
    [Register ("ScanKeySettingDialog")]
    public class ScanKeySettingDialog : ElravoWindowBase
    {
        public ScanKeySettingDialog (NativeHandle handle) : base(handle)
        {
        }

        [Export ("initWithCoder:")]
        public ScanKeySettingDialog (NSCoder coder) : base(coder)
        {
        }

        public override void AwakeFromNib ()
        {
            base.AwakeFromNib ();
        }
    }
}
