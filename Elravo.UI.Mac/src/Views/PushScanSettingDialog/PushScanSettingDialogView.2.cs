/*
 * Plain NSView subclass registered for nib loading; both constructors call an empty Initialize, so
 * it behaves as a bare NSView.
 */
using System;
using Foundation;
using AppKit;

namespace Elravo.UI.Mac.Views.PushScanSettingDialog
{
	[Register ("PushScanSettingDialogView")]
	public class PushScanSettingDialogView : NSView
	{
		public PushScanSettingDialogView (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public PushScanSettingDialogView (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}
	}
}
