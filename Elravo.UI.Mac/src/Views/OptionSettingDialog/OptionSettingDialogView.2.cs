/*
 * Native view class registered for the content view of the OptionSettingDialogView nib. It derives
 * from ElravoViewBase, and both constructors call an empty Initialize hook.
 */
using System;
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
	[Register ("OptionSettingDialogView")]
	public class OptionSettingDialogView : ElravoViewBase
	{
		public OptionSettingDialogView (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public OptionSettingDialogView (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}
	}
}
