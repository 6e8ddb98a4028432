/*
 * An open panel that ignores the requested top-left point and instead centres itself over the
 * application's main window whenever its frame is positioned this way.
 */
using AppKit;
using CoreGraphics;

namespace Elravo.UI.Mac.Services {
  public class ExternalFileOpenPanel : NSOpenPanel {
    public override void SetFrameTopLeftPoint(CGPoint aPoint) {
      NSWindow window = NSApplication.SharedApplication.MainWindow;
      this.SetFrameOrigin(new CGPoint(window.Frame.GetMidX() - this.Frame.Size.Width / 2f,
      window.Frame.GetMidY() - this.Frame.Size.Height / 2f));
    }
  }
}
