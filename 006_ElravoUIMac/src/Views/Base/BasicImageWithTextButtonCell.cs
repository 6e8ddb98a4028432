using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Base
{
    [Register("BasicImageWithTextButtonCell")]
    public class BasicImageWithTextButtonCell : NSButtonCell
    {
        public BasicImageWithTextButtonCell() : base()
        {
        }

        public BasicImageWithTextButtonCell(NativeHandle handle) : base(handle)
        {
        }

        public override CGRect ImageRectForBounds(CGRect theRect)
        {
            // The image origin is fixed at (20, 9) regardless of theRect's origin, and its size
            // equals the whole bounds; a 200x40 bounds gives (20, 9, 200, 40).
            return new CGRect(20, 9, theRect.Size.Width, theRect.Size.Height);
        }
    }
}
