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
            // is the image's own size; with no image the whole bounds size is used.
            var size = Image?.Size ?? theRect.Size;
            return new CGRect(20, 9, size.Width, size.Height);
        }
    }
}
