using System;
using Foundation;
using AppKit;

namespace Elravo.UI.Mac.Views
{
	/// <summary>
	/// iPrint&Scanのメイン画面を操作するController。
	/// </summary>
	[Register("MainWindowController")]
	public class MainWindowController : NSWindowController
	{
		#region Constructors

		// Called when created from unmanaged code
		public MainWindowController (nint handle) : base (handle)
		{
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public MainWindowController (NSCoder coder) : base (coder)
		{
		}

		// Call to load from the XIB/NIB file
		public MainWindowController () : base ("MainWindow")
		{
		}
		#endregion
		#region Override Methods
		public override void AwakeFromNib ()
		{
			base.AwakeFromNib();
		}

		public override void LoadWindow ()
		{
			base.LoadWindow ();
			// The title is set after base.LoadWindow, since Window is only available once the nib
			// has been loaded.
			Window.Title = "iPrint&Scan";
		}
		#endregion

		//strongly typed window accessor
		public new MainWindow Window {
			get {
				return (MainWindow)base.Window;
			}
		}
	}
}
