using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.PushScanSettingDialog
{
    /// <summary>
    /// Window class loaded from the PushScanSettingDialog nib. It adds nothing to ElravoWindowBase.
    /// </summary>
    [Register ("PushScanSettingDialog")]
    public class PushScanSettingDialog : ElravoWindowBase
    {
        public PushScanSettingDialog (NativeHandle handle) : base (handle)
        {
        }

        [Export ("initWithCoder:")]
        public PushScanSettingDialog (NSCoder coder) : base (coder)
        {
        }

		/// <summary>
		/// Override this method to add an element to the window.
		/// </summary>
        public override void AwakeFromNib ()
        {
            base.AwakeFromNib ();
		}
	}
}
