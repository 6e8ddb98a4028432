/*
 * Window controller that hands the "MessageDialog" nib name, a content view controller and a title
 * to ElravoWindowControllerBase. Window returns the base window cast to MessageDialog, which
 * throws if it is another type.
 */
using Foundation;
using ObjCRuntime;

using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views {
	[Register ("MessageDialogController")]
	public class MessageDialogController : ElravoWindowControllerBase {

        public MessageDialogController(NativeHandle handle) : base(handle) {
		}

		[Export ("initWithCoder:")]
		public MessageDialogController (NSCoder coder) : base (coder) {
		}

		public MessageDialogController (ElravoViewControllerBase contentViewController, string title) : base ("MessageDialog", contentViewController, title) {
		}

		public new MessageDialog Window {
			get { return (MessageDialog)base.Window; }
		}
	}
}
