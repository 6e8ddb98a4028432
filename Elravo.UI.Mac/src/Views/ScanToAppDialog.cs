/*
 * Declares the scan-to-app dialog window and its controller. The controller's title constructor
 * gives its base the dialog name and a content view controller, and the Window property casts the
 * base window to the dialog class.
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

	[Register("ScanToAppDialog")]
	public class ScanToAppDialog : ElravoWindowBase
	{
		public ScanToAppDialog (IntPtr handle) : base (handle)
		{
		}

		[Export("initWithCoder:")]
		public ScanToAppDialog (NSCoder coder) : base (coder)
		{
		}


		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();
		}
	}

	#endregion

	#region Window Controller 1
	/// <summary>
	/// Register exposes this class to Objective-C under this name, which is how native code and
	/// nibs look it up.
	/// </summary>
	[Register("ScanToAppDialogController")]
	public class ScanToAppDialogController : ElravoWindowControllerBase
	{
		#region Constructors

		// Called when created from unmanaged code
		public ScanToAppDialogController (IntPtr handle) : base (handle)
		{
		}

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public ScanToAppDialogController (NSCoder coder) : base (coder)
		{
		}

		// Call to load from the XIB/NIB file
		public ScanToAppDialogController (ElravoViewControllerBase contentViewController, string title) : base ("ScanToAppDialog", contentViewController, title)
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
		public new ScanToAppDialog Window {
			get {
				// Throws InvalidCastException when the window is of another class.
				return (ScanToAppDialog)base.Window;
			}
		}
	}
	#endregion
}
