using Foundation;
using ObjCRuntime;

using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views {
	/// <summary>
	/// Window class for the "NetworkSearchOptionSettingDialog" nib; behaviour comes from
	/// ElravoWindowBase.
	/// </summary>
	[Register ("NetworkSearchOptionSettingDialog")]
	public class NetworkSearchOptionSettingDialog : ElravoWindowBase {

		public NetworkSearchOptionSettingDialog (NativeHandle handle) : base (handle) {
		}

		[Export ("initWithCoder:")]
		public NetworkSearchOptionSettingDialog (Foundation.NSCoder coder) : base (coder) {
		}

		public override void AwakeFromNib () {
			base.AwakeFromNib ();
		}
	}
}
