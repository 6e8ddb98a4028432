/*
 * View that draws its own selection highlight. When Selected is true, DrawRect fills the bounds
 * with the selection color and gives its first text field the matching text color. Otherwise it
 * sets the label color back on that field.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

using Elravo.UI.Mac.Services;

using System.Linq;
using Elravo.UI.Core.DisplayObjects;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// 選択可能な NSView です。
    /// </summary>
    // [OXINT-456]WorkflowTemplate で選択状態を表示できない対応
    [Register("JobItemView")]
    public class JobItemView : NSView
    {
        /// <summary>
        /// Set by JobItemCollectionViewItem before it marks the view for redisplay, and read only
        /// in DrawRect.
        /// </summary>
        public bool Selected { get; set; }
        public JobItemView() { }

        public JobItemView(NativeHandle handle) : base(handle) { }

        public override void DrawRect(CGRect dirtyRect)
        {
            base.DrawRect(dirtyRect);

            // OXINT-456
            var textField =
                Subviews.Where(v => v is NSTextField).FirstOrDefault() as NSTextField;

            if (Selected)
            {
                NSColor.AlternateSelectedControl.SetFill();

                NSGraphics.RectFill(Bounds);

                if (textField != null)
                {
                    textField.TextColor = NSColor.AlternateSelectedControlText;
                }
            }
            else
            {
                if (textField != null)
                {
                    textField.TextColor = NSColor.Label;
                }
            }
        }

        public override NSObject AnimationFor(NSString key)
        {
            // Returning null gives no animation for any key, so highlight changes show at once.
            return null;
        }
    }
}
