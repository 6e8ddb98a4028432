/*
 * View class registered as "PrintDetailSettingView" for nib creation; both constructors call an
 * empty Initialize hook.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views {
	[Register ("PrintDetailSettingView")]
	public class PrintDetailSettingView : ElravoViewBase {

		public PrintDetailSettingView (NativeHandle handle) : base (handle) {
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public PrintDetailSettingView (NSCoder coder) : base (coder) {
			Initialize ();
		}

		private void Initialize () {
		}
	}
}
