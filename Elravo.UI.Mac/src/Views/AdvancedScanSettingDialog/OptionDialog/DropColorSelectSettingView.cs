using AppKit;
using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
	/// <summary>
	/// The registered name must match the custom class set for this view in the nib.
	/// </summary>
	[Register ("DropColorSelectSettingView")]
	public class DropColorSelectSettingView : NSView
	{
		#region Constructors

		// Called when created from unmanaged code
		public DropColorSelectSettingView (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public DropColorSelectSettingView (NSCoder coder) : base (coder)
		{
			// Both constructors go through Initialize, so setup placed there runs whether the view
			// comes from a native handle or from the nib.
			Initialize ();
		}

		void Initialize ()
		{
		}

		#endregion

	}
}
