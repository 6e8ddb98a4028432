/*
 * Draws an app tile from an externally set Selected flag. When selected, it fills the dirty area
 * with the selection color and gives its first text field the selected text color; otherwise it
 * gives that field the normal label color.
 */
using System;
using AppKit;
using Foundation;
using CoreGraphics;
using System.Linq;

namespace Elravo.UI.Mac.Views
{
    [Register("AppItemView")]
    public class AppItemView : NSView
    {
        public bool Selected { get; set; }

        public AppItemView()
            : base()
        {
        }

        public AppItemView(IntPtr handle)
            : base(handle)
        {
        }

        public override void DrawRect(CGRect dirtyRect)
        {
            base.DrawRect(dirtyRect);
            // Only the first NSTextField subview is recoloured; without one, just the background
            // changes.
            var text = Subviews.Where(v => v is NSTextField).FirstOrDefault() as NSTextField;
            if (Selected)
            {
                NSColor.AlternateSelectedControl.SetFill();
                NSGraphics.RectFill(dirtyRect);
                if (text != null)
                {
                    text.TextColor = NSColor.AlternateSelectedControlText;
                }
            }
            else if (text != null)
            {
                text.TextColor = NSColor.LabelColor;
            }
        }

        /// <summary>
        /// Returning null means property changes on this view are not animated.
        /// </summary>
        public override NSObject AnimationFor(NSString key)
        {
            return null;
        }
    }
}
