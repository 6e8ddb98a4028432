namespace Elravo.UI.Mac.Views {
	[global::Foundation.Register ("ProgressDialog")]
	public class ProgressDialog : Elravo.UI.Mac.Views.Base.ElravoWindowBase {

		public ProgressDialog (ObjCRuntime.NativeHandle handle) : base (handle)
		{
		}

		[global::Foundation.Export("initWithCoder:")]
		public ProgressDialog (Foundation.NSCoder coder) : base (coder)
		{
		}

		public override void AwakeFromNib ()
		{
			base.AwakeFromNib();
		}
	}
}
