using AppKit;
using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
	/// <summary>
	/// The registered name must match the custom class set for this view in the nib.
	/// </summary>
	[Register ("EdgeCutSettingView")]
	public class EdgeCutSettingView : NSView
	{
		#region Constructors

		// Called when created from unmanaged code
		public EdgeCutSettingView (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public EdgeCutSettingView (NSCoder coder) : base (coder)
		{
			// Both constructors go through Initialize, so setup placed there runs on either
			// creation path.
			Initialize ();
		}

		void Initialize ()
		{
		}

		#endregion
	}
}
