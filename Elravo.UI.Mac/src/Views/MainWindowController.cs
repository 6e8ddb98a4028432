/*
 * Window controller for the "MainWindow" nib that sets a fixed window title whenever the window
 * loads. Its Window property returns the base window cast to MainWindow, which throws if the base
 * holds another type.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views {
	[Register ("MainWindowController")]
	public class MainWindowController : NSWindowController {

		public MainWindowController (NativeHandle handle) : base (handle) {
		}

		[Export ("initWithCoder:")]
		public MainWindowController (NSCoder coder) : base (coder) {
		}

		public MainWindowController () : base ("MainWindow") {
		}

		public override void AwakeFromNib () {
			base.AwakeFromNib ();
		}

		public override void LoadWindow () {
			base.LoadWindow ();

			Window.Title = "iPrint&Scan";
		}

		public new MainWindow Window {
			get { return (MainWindow)base.Window; }
		}
	}
}
