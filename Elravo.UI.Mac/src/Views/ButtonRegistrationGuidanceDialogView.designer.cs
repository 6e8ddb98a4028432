using Foundation;

namespace Elravo.UI.Mac.Views {
	[global::Foundation.Register ("ButtonRegistrationGuidanceDialogView")]
	public class ButtonRegistrationGuidanceDialogView : Elravo.UI.Mac.Views.Base.ElravoViewBase {

		public ButtonRegistrationGuidanceDialogView (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			this.Initialize();
		}

		[global::Foundation.Export("initWithCoder:")]
		public ButtonRegistrationGuidanceDialogView (NSCoder coder) : base (coder)
		{
			this.Initialize();
		}

		void Initialize ()
		{
		}
	}
}
