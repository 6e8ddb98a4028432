/*
 * View class registered as "NetworkSearchOptionSettingDialogView" for nib creation; both
 * constructors call an Initialize hook that does nothing.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views {
	[Register ("NetworkSearchOptionSettingDialogView")]
	public class NetworkSearchOptionSettingDialogView : ElravoViewBase {

		public NetworkSearchOptionSettingDialogView (NativeHandle handle) : base (handle) {
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public NetworkSearchOptionSettingDialogView (NSCoder coder) : base (coder) {
			Initialize ();
		}

		private void Initialize () {
		}
	}
}
