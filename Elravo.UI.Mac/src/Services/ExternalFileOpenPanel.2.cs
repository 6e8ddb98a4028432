/*
 * Keeps the open panel centred on the application's main window. AppKit calls this override when
 * it places the panel at a top-left point, and the override replaces that placement with one
 * computed from the main window's frame.
 */
using System.Linq;
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using Elravo.Common;
using Elravo.UI.Core;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Mac.Views;


namespace Elravo.UI.Mac.Services
{
	/// <summary>
	/// 外部ファイルオープンパネル。
	/// </summary>
	public class ExternalFileOpenPanel : NSOpenPanel
	{
		/// <summary>
		/// カスタマイズした場所にファイルダイアログを表示する。
		/// </summary>
		public override void SetFrameTopLeftPoint(CGPoint aPoint)
		{
			var windowArray = NSApplication.SharedApplication.Windows;

			// First throws if no open window is exactly of type MainWindow, because the type
			// comparison does not match subclasses.
			var mainWindow = windowArray.Where(w => w.GetType() == typeof(MainWindow)).First();

			// Example: a main window at x 100 with width 800 has mid-x 500, so a panel 400 wide
			// gets origin x 300. The y value is computed the same way.
			this.SetFrameOrigin(new CGPoint(mainWindow.Frame.GetMidX() - (this.Frame.Size.Width / 2), mainWindow.Frame.GetMidY() - (this.Frame.Size.Height / 2)));
		}
	}
}
