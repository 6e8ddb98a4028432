/*
 * Defines the circle indicator dialog's window and its window controller, both registered with the
 * Objective-C runtime so a nib can create them. The controller loads the nib named
 * CircleIndicatorDialog through its base class, clears the window background once the window has
 * loaded, and exposes the window typed as CircleIndicatorDialog.
 */
using System;

using Foundation;
using AppKit;

using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register("CircleIndicatorDialog")]
    public class CircleIndicatorDialog : NSWindow
    {
        public CircleIndicatorDialog(IntPtr handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public CircleIndicatorDialog(NSCoder coder) : base(coder)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
    }

    [Register("CircleIndicatorDialogController")]
    public class CircleIndicatorDialogController : ElravoWindowControllerBase
    {
        public CircleIndicatorDialogController(IntPtr handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public CircleIndicatorDialogController(NSCoder coder) : base(coder)
        {
        }

        public CircleIndicatorDialogController() : base("CircleIndicatorDialog")
        {
        }

        public override void WindowDidLoad()
        {
            base.WindowDidLoad();

            // Window
            this.Window.BackgroundColor = NSColor.Clear;
        }

        /// <summary>
        /// Hides the base Window with a typed one; the cast throws InvalidCastException if the nib
        /// supplies a different window class.
        /// </summary>
        public new CircleIndicatorDialog Window {
            get { return (CircleIndicatorDialog)base.Window; }
        }
    }
}
