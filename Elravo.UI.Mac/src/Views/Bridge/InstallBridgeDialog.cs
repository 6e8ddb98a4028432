/*
 * Window class that the Objective-C runtime knows as InstallBridgeDialog. Both constructors and
 * the nib wake-up hook pass straight through to the shared window base.
 */
using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Bridge
{
    [Register ("InstallBridgeDialog")]
    public class InstallBridgeDialog : ElravoWindowBase
    {
		public InstallBridgeDialog(NativeHandle handle) : base(handle)
		{
		}

        [Export("initWithCoder:")]
        public InstallBridgeDialog(NSCoder coder) : base(coder)
        {

        }

		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}
    }
}
