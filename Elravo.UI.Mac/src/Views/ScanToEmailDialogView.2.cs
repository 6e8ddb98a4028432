/*
 * Content view for the scan-to-e-mail dialog. Both native constructors call Initialize, whose body
 * is empty, so any setup placed there runs however the view is created.
 */
using System;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register("ScanToEmailDialogView")]
    public class ScanToEmailDialogView : ElravoViewBase
    {
        public ScanToEmailDialogView(IntPtr handle) : base(handle)
        {
            this.Initialize();
        }

        [Export("initWithCoder:")]
        public ScanToEmailDialogView(NSCoder coder) : base(coder)
        {
            this.Initialize();
        }

        private void Initialize()
        {
        }
    }
}
