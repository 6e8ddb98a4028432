/*
 * Base view that fills its dirty area with an optional BackgroundColor after the base drawing
 * runs.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using System;

namespace Elravo.UI.Mac.Views.Base
{
    public abstract class ElravoViewBase : NSView
    {
        public NSColor BackgroundColor
        {
            get;
            set;
        }

        public ElravoViewBase(IntPtr handle) : base(handle)
        {
        }

        public ElravoViewBase(NSCoder coder) : base(coder)
        {
        }

        public override void DrawRect(CGRect dirtyRect)
        {
            base.DrawRect(dirtyRect);

            // A null BackgroundColor leaves the area as the base class drew it.
            if (BackgroundColor != null)
            {
                BackgroundColor.SetFill();
                NSGraphics.RectFill(dirtyRect);
            }
        }
    }
}
