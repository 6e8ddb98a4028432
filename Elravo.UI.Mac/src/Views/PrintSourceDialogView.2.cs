using System;
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// 印刷元ダイアログのView
    /// </summary>
    [Register("PrintSourceDialogView")]
    public class PrintSourceDialogView : ElravoViewBase
    {
        // Called when created from unmanaged code
        public PrintSourceDialogView(IntPtr handle) : base(handle)
        {
            // Both construction paths share Initialize so that setup is added in one place.
            this.Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public PrintSourceDialogView(NSCoder coder) : base(coder)
        {
            this.Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }
    }
}
