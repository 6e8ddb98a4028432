/*
 * Draws a solid line: a registered NSView that paints its whole area in the shared border-line
 * color, so its frame in the layout sets the line's length and thickness.
 */
using AppKit;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("BorderlineView")]
    public class BorderlineView : NSView
    {
        public BorderlineView() => Initialize();

        public BorderlineView(NativeHandle handle) : base(handle) => Initialize();

        void Initialize()
        {
        }

        public override void DrawRect(CGRect dirtyRect)
        {
            base.DrawRect(dirtyRect);

            // 直線を描画
            ColorUtil.ConvertNSColorFromString(Colors.BorderLine).SetFill();
            // Fills Bounds rather than dirtyRect, so every redraw repaints the full view.
            NSGraphics.RectFill(Bounds);
        }
    }
}
