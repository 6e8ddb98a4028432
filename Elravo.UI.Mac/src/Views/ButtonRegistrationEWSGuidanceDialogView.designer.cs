using Foundation;

namespace Elravo.UI.Mac.Views {
	[global::Foundation.Register ("ButtonRegistrationEWSGuidanceDialogView")]
	public class ButtonRegistrationEWSGuidanceDialogView : Elravo.UI.Mac.Views.Base.ElravoViewBase {
		public ButtonRegistrationEWSGuidanceDialogView (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			this.Initialize();
		}

		[global::Foundation.Export("initWithCoder:")]
		public ButtonRegistrationEWSGuidanceDialogView (NSCoder coder) : base (coder)
		{
			this.Initialize();
		}

		void Initialize ()
		{
		}
	}
}
