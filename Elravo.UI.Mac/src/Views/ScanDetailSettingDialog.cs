/*
 * Window class registered as "ScanDetailSettingDialog" so the Objective-C runtime and nibs can
 * create it. It adds nothing to ElravoWindowBase.
 */
using Elravo.UI.Mac.Views.Base;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views
{
    [Register ("ScanDetailSettingDialog")]
    public class ScanDetailSettingDialog : ElravoWindowBase
    {
        public ScanDetailSettingDialog (NativeHandle handle) : base(handle)
        {
        }

        [Export ("initWithCoder:")]
        public ScanDetailSettingDialog (NSCoder coder) : base(coder)
        {
        }

        public override void AwakeFromNib ()
        {
            base.AwakeFromNib ();
        }
    }
}
