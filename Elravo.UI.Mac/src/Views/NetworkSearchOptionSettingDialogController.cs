/*
 * Window controller for the "NetworkSearchOptionSettingDialog" nib. One constructor passes only
 * the nib name to the base class. Another also passes a content view controller and a title.
 * Window returns the base window cast to NetworkSearchOptionSettingDialog.
 */
using Foundation;
using ObjCRuntime;

using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views {
	[Register ("NetworkSearchOptionSettingDialogController")]
	public class NetworkSearchOptionSettingDialogController : ElravoWindowControllerBase {

		public NetworkSearchOptionSettingDialogController (NativeHandle handle) : base (handle) {
		}

		[Export ("initWithCoder:")]
		public NetworkSearchOptionSettingDialogController (NSCoder coder) : base (coder) {
		}
			
		public NetworkSearchOptionSettingDialogController () : base ("NetworkSearchOptionSettingDialog"){
		}

		public NetworkSearchOptionSettingDialogController (ElravoViewControllerBase contentViewController, string title) : base ("NetworkSearchOptionSettingDialog", contentViewController, title) {
		}

		public override void AwakeFromNib () {
			base.AwakeFromNib ();
		}

		public new NetworkSearchOptionSettingDialog Window {
			get { return (NetworkSearchOptionSettingDialog)base.Window; }
		}
	}
}
