/*
 * Window class registered for the OptionSettingDialog nib. Its constructors and AwakeFromNib only
 * forward to ElravoWindowBase.
 */
using System;
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
	[Register ("OptionSettingDialog")]
	public class OptionSettingDialog : ElravoWindowBase
	{
		public OptionSettingDialog (IntPtr handle) : base (handle)
		{
		}

		[Export ("initWithCoder:")]
		public OptionSettingDialog (NSCoder coder) : base(coder)
		{
		}

		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();
		}
	}
}
