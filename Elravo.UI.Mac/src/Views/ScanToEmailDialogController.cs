/*
 * Window controller for the scan-to-e-mail dialog. It hosts a given content view controller and
 * title in the ScanToEmailDialog window.
 */
using System;
using Foundation;
using AppKit;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Mac.Views
{
    [Register("ScanToEmailDialogController")]
    public class ScanToEmailDialogController : ElravoWindowControllerBase
    {
        public ScanToEmailDialogController(IntPtr handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public ScanToEmailDialogController(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// Passes the ScanToEmailDialog name, the content controller and the title to the base
        /// constructor.
        /// </summary>
        public ScanToEmailDialogController(ElravoViewControllerBase contentViewController, string title)
            : base("ScanToEmailDialog", contentViewController, title)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        #region Properties
        /// <summary>
        /// Hides the base Window property with a typed one; the cast throws InvalidCastException if
        /// the window is not a ScanToEmailDialog.
        /// </summary>
        public new ScanToEmailDialog Window
        {
            get { return (ScanToEmailDialog)base.Window; }
        }
        #endregion
    }
}
