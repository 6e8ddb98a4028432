/*
 * View class registered as "MessageDialogView" so the nib can create it; both constructors call an
 * empty Initialize hook.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views {
	[Register ("MessageDialogView")]
	public class MessageDialogView : ElravoViewBase {

		public MessageDialogView (NativeHandle handle) : base (handle) {
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public MessageDialogView (NSCoder coder) : base (coder) {
			Initialize ();
		}

		private void Initialize () {
		}
	}
}
