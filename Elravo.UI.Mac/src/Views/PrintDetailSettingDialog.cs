using Foundation;
using ObjCRuntime;

using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views {
	/// <summary>
	/// Window class for the "PrintDetailSettingDialog" nib; behaviour comes from ElravoWindowBase.
	/// </summary>
	[Register ("PrintDetailSettingDialog")]
	public class PrintDetailSettingDialog : ElravoWindowBase {

		public PrintDetailSettingDialog (NativeHandle handle) : base (handle) {
		}

		[Export ("initWithCoder:")]
		public PrintDetailSettingDialog (Foundation.NSCoder coder) : base (coder) {
		}

		public override void AwakeFromNib () {
			base.AwakeFromNib ();
		}
	}
}
