using System;
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// 印刷元ダイアログ
    /// </summary>
    [Register("PrintSourceDialog")]
    public class PrintSourceDialog : ElravoWindowBase
    {
        /// <summary>
        /// Window shell for the print-source dialog; it adds nothing to ElravoWindowBase.
        /// </summary>
        public PrintSourceDialog(IntPtr handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public PrintSourceDialog(NSCoder coder) : base(coder)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
    }
}
