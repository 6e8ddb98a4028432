namespace Elravo.UI.Mac.Views {
	[global::Foundation.Register ("ProgressDialogController")]
	public class ProgressDialogController : Elravo.UI.Mac.Views.Base.ElravoWindowControllerBase {

		public ProgressDialogController (ObjCRuntime.NativeHandle handle) : base (handle)
		{
		}

		[global::Foundation.Export("initWithCoder:")]
		public ProgressDialogController (Foundation.NSCoder coder) : base (coder)
		{
		}

		public ProgressDialogController (Elravo.UI.Mac.Views.Base.ElravoViewControllerBase contentViewController, string title) : base ("ProgressDialog", contentViewController, title)
		{
		}

		public override void AwakeFromNib ()
		{
			base.AwakeFromNib();
		}

		public new Elravo.UI.Mac.Views.ProgressDialog Window {
			get {
				return (Elravo.UI.Mac.Views.ProgressDialog)base.Window;
			}
		}
	}
}
