using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using System;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// Window shell for the scan-to-e-mail dialog; all behaviour comes from ElravoWindowBase.
    /// </summary>
    [Register("ScanToEmailDialog")]
    public class ScanToEmailDialog : ElravoWindowBase
    {
        public ScanToEmailDialog(IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        /// Needed when the window is loaded from a nib or storyboard.
        /// </summary>
        [Export("initWithCoder:")]
        public ScanToEmailDialog(NSCoder coder) : base(coder)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
    }
}
