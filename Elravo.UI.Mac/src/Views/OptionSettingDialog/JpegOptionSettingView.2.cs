/*
 * Nib-instantiable NSView subclass registered as JpegOptionSettingView. It derives directly from
 * NSView rather than ElravoViewBase, and its Initialize hook is empty.
 */
using System;
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
	[Register ("JpegOptionSettingView")]
	public class JpegOptionSettingView : NSView
	{
		public JpegOptionSettingView (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public JpegOptionSettingView (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}
	}
}
