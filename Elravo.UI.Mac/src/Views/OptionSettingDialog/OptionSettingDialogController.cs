/*
 * Window controller for the OptionSettingDialog window. It hosts a given content view controller
 * under a title, and the hosting itself is done by ElravoWindowControllerBase.
 */
using System;

using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
	[Register ("OptionSettingDialogController")]
	public class OptionSettingDialogController : ElravoWindowControllerBase
	{
		public OptionSettingDialogController (IntPtr handle) : base (handle)
		{
		}

		[Export ("initWithCoder:")]
		public OptionSettingDialogController (NSCoder coder) : base(coder)
		{
		}

		/// <summary>
		/// Passes the window nib name OptionSettingDialog, the content controller and the title to
		/// the base constructor.
		/// </summary>
		public OptionSettingDialogController (ElravoViewControllerBase contentViewController, String title) : base ("OptionSettingDialog", contentViewController, title)
		{
		}

		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();
		}

		/// <summary>
		/// Exposes the base window cast to OptionSettingDialog. The cast throws if the loaded
		/// window is of another type.
		/// </summary>
		new public OptionSettingDialog Window {
			get {
				return (OptionSettingDialog)base.Window;
			}
		}
	}
}
