/*
 * Window controller for the print-source dialog: its content constructor passes the window name
 * "PrintSourceDialog", the content view controller and the title to ElravoWindowControllerBase.
 * Window returns the base window cast to PrintSourceDialog.
 */
using System;
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// 印刷元ダイアログコントローラ
    /// </summary>
    [Register("PrintSourceDialogController")]
    public class PrintSourceDialogController : ElravoWindowControllerBase
    {
        public PrintSourceDialogController(IntPtr handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public PrintSourceDialogController(NSCoder coder) : base(coder)
        {
        }

        public PrintSourceDialogController(ElravoViewControllerBase contentViewController, string title)
            : base("PrintSourceDialog", contentViewController, title)
        {
        }

        /// <summary>
        /// Only defers to the base AwakeFromNib.
        /// </summary>
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        public new PrintSourceDialog Window
        {
            // The cast throws InvalidCastException if the base window is of another type.
            get { return (PrintSourceDialog)base.Window; }
        }
    }
}
