/*
 * Declares the native view class LetterLegalMixView so nibs can create it by name; it has no
 * drawing or state of its own.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
	[Register("LetterLegalMixView")]
	public class LetterLegalMixView : NSView
	{
		public LetterLegalMixView (NativeHandle handle) : base (handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public LetterLegalMixView (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}
	}
}
