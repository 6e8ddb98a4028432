using System;
using Foundation;
using AppKit;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Services.PushScan;

namespace Elravo.UI.Mac.Views
{
	/// <summary>
	/// iPrint&Scanのメイン画面。
	/// </summary>
	[Register("MainWindow")]
	public class MainWindow : NSWindow
	{
		#region Constructors

		// Called when created from unmanaged code
		public MainWindow (nint handle) : base (handle)
		{
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public MainWindow (NSCoder coder) : base (coder)
		{
		}

		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();
			// Monitor closing of window
			Delegate = new MainWindowDelegate ();
		}
		
		#endregion

		/// <summary>
		/// メイン画面の "X" ボタン押下を監視する Delegate。
		/// </summary>
		private class MainWindowDelegate : NSWindowDelegate
		{
			public override bool WindowShouldClose (NSObject sender)
			{
				// Closing is refused while a push scan is in progress; the user sees an error
				// instead of the scan being cut off.
				if(PushScanService.IsScanning())
				{
					PushScanService.ShowDenyClosingError();
					return false;
				}
				// When no scan is running, the application service still gets to veto the close.
				return ApplicationService.Instance.CanClose();
			}
		}
	}
}
