using Foundation;
using ObjCRuntime;

using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views {
	/// <summary>
	/// Window class for the "MessageDialog" nib; behaviour comes from ElravoWindowBase.
	/// </summary>
	[Register ("MessageDialog")]
	public class MessageDialog : ElravoWindowBase {

		public MessageDialog (NativeHandle handle) : base (handle) {
		}

		[Export ("initWithCoder:")]
		public MessageDialog (Foundation.NSCoder coder) : base (coder) {
		}

		public override void AwakeFromNib () {
			base.AwakeFromNib ();
		}
	}
}
