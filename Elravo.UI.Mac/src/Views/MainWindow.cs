/*
 * The main window installs its own delegate when loaded from the nib. While a push scan is
 * running, that delegate refuses to close the window and shows an error. Otherwise it leaves the
 * decision to ApplicationService.CanClose.
 */
using System;

using AppKit;
using Foundation;
using ObjCRuntime;

using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Services.PushScan;

namespace Elravo.UI.Mac.Views {
	[Register ("MainWindow")]
	public class MainWindow : NSWindow {

		public MainWindow (NativeHandle handle) : base (handle) {
		}

		[Export ("initWithCoder:")]
		public MainWindow (NSCoder coder) : base (coder) {
		}

		public override void AwakeFromNib () {
			base.AwakeFromNib ();

			Delegate = new MainWindowDelegate ();
		}

		private class MainWindowDelegate : NSWindowDelegate {

			public override bool WindowShouldClose (NSObject sender) {

				// プッシュスキャン中
				if (PushServiceBase.IsScanning()) {
					PushServiceBase.ShowDenyClosingError ();
					return false;
				}

				return ApplicationService.Instance.CanClose ();
			}
		}
	}
}
