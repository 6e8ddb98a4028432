using Foundation;

namespace Elravo.UI.Mac.Views {
	[global::Foundation.Register ("ProgressView")]
	public class ProgressView : Elravo.UI.Mac.Views.Base.ElravoViewBase {

		public ProgressView (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			this.Initialize();
		}
		
		[global::Foundation.Export("initWithCoder:")]
		public ProgressView (NSCoder coder) : base (coder)
		{
			this.Initialize();
		}

		void Initialize ()
		{
		}
	}
}
