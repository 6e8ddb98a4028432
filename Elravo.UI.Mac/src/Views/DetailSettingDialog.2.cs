/*
 * Defines the detail settings dialog window and its controller, each registered under its class
 * name so AppKit can create them from a nib, with the native-handle and initWithCoder:
 * constructors that this path needs.
 */
using System;
using AppKit;
using CoreGraphics;
using Foundation;
using System.Linq;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	#region Window 1

	[Register("DetailSettingDialog")]
	public class DetailSettingDialog : ElravoWindowBase
	{
		public DetailSettingDialog (IntPtr handle) : base (handle)
		{
		}

		[Export("initWithCoder:")]
		public DetailSettingDialog (NSCoder coder) : base (coder)
		{
		}


		public override void AwakeFromNib ()
		{
			// Only defers to the base; AppKit calls this after the nib's outlets are connected.
			base.AwakeFromNib ();

		}
	}

	#endregion

	#region Window Controller 1

	[Register("DetailSettingDialogController")]
	public class DetailSettingDialogController : ElravoWindowControllerBase
	{
		#region Constructors

		// Called when created from unmanaged code
		public DetailSettingDialogController (IntPtr handle) : base (handle)
		{
		}

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public DetailSettingDialogController (NSCoder coder) : base (coder)
		{
		}

		// Call to load from the XIB/NIB file
		public DetailSettingDialogController (ElravoViewControllerBase contentViewController,string title) : base ("DetailSettingDialog", contentViewController, title)
		{
		}
        #endregion


		#region NSWindowController methods        
        
		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();
		}

		#endregion

		//strongly typed window accessor
		public new DetailSettingDialog Window {
			get {
				// Hides the base Window with a typed view. A window of another class makes this
				// cast throw, and a missing window returns null.
				return (DetailSettingDialog)base.Window;
			}
		}
	}
	#endregion
}
