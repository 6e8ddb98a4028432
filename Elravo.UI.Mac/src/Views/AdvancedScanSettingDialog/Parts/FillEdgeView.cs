/*
 * Declares the native view class FillEdgeView so nibs can create it by name; it adds no drawing or
 * state of its own.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
	[Register("FillEdgeView")]
	public class FillEdgeView : NSView
	{
		public FillEdgeView (NativeHandle handle) : base (handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public FillEdgeView (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}
	}
}
