/*
 * Pairs a window class with its controller for the application settings dialog. Both are
 * registered with the Objective-C runtime so a nib can create them by name. The controller passes
 * the dialog name, a content view controller and a title to its base, and exposes its window as
 * the concrete dialog type.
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

	[Register("ApplicationSettingDialog")]
	public class ApplicationSettingDialog : ElravoWindowBase
	{
		public ApplicationSettingDialog (IntPtr handle) : base (handle)
		{
		}

		[Export("initWithCoder:")]
		public ApplicationSettingDialog (NSCoder coder) : base (coder)
		{
		}

		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();
		}
	}

	#endregion

	#region Window Controller 1
	[Register("ApplicationSettingDialogController")]
	public class ApplicationSettingDialogController : ElravoWindowControllerBase
	{
		#region Constructors

		// Called when created from unmanaged code
		public ApplicationSettingDialogController (IntPtr handle) : base (handle)
		{
		}

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public ApplicationSettingDialogController (NSCoder coder) : base (coder)
		{
		}

		// Call to load from the XIB/NIB file
		public ApplicationSettingDialogController (ElravoViewControllerBase contentViewController,string title) : base ("ApplicationSettingDialog", contentViewController, title)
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
		public new ApplicationSettingDialog Window {
			get {
				// The cast throws InvalidCastException if the base window is some other class, and
				// a null base window comes back as null.
				return (ApplicationSettingDialog)base.Window;
			}
		}
	}
	#endregion
}
