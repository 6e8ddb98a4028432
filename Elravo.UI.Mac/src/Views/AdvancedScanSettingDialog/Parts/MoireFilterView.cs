/*
 * Declares the native view class MoireFilterView so nibs can create it by name; it adds no drawing
 * or state.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
	[Register("MoireFilterView")]
	public class MoireFilterView : NSView
	{
		public MoireFilterView (NativeHandle handle) : base (handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public MoireFilterView (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}
	}
}
