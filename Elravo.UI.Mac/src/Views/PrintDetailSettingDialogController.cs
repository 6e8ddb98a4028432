/*
 * Window controller that passes the "PrintDetailSettingDialog" nib name, a content view controller
 * and a title to its base class. Window returns the base window cast to PrintDetailSettingDialog,
 * which throws for any other type.
 */
using Foundation;
using ObjCRuntime;

using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views {
	[Register ("PrintDetailSettingDialogController")]
	public class PrintDetailSettingDialogController : ElravoWindowControllerBase {

		public PrintDetailSettingDialogController (NativeHandle handle) : base (handle) {
		}

		[Export ("initWithCoder:")]
		public PrintDetailSettingDialogController (NSCoder coder) : base (coder) {
		}

		public PrintDetailSettingDialogController (ElravoViewControllerBase contentViewController, string title) : base ("PrintDetailSettingDialog", contentViewController, title) {
		}

		public override void AwakeFromNib () {
			base.AwakeFromNib ();
		}

		public new PrintDetailSettingDialog Window {
			get { return (PrintDetailSettingDialog)base.Window; }
		}
	}
}
