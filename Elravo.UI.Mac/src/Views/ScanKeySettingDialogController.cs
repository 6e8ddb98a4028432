/*
 * Window controller for the "ScanKeySettingDialog" window that passes a content view controller
 * and title to ElravoWindowControllerBase and exposes the typed window.
 */
using Elravo.UI.Mac.Views.Base;
using System;
using Foundation;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views
{
    [MvxContentPresentation]
    [Register ("ScanKeySettingDialogController")]
    public class ScanKeySettingDialogController : ElravoWindowControllerBase
    {
        public ScanKeySettingDialogController (NativeHandle handle) : base(handle)
        {
        }

        [Export ("initWithCoder:")]
        public ScanKeySettingDialogController (NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// Unlike the other constructors, this one needs a content view controller and title, which
        /// it passes to the base class with the window nib name.
        /// </summary>
        public ScanKeySettingDialogController(ElravoViewControllerBase contentViewController, String title) : base("ScanKeySettingDialog", contentViewController, title)
        {
        }

        public override void AwakeFromNib ()
        {
            base.AwakeFromNib ();
        }

        /// <summary>
        /// The cast throws if the loaded window is not a ScanKeySettingDialog.
        /// </summary>
        public new ScanKeySettingDialog Window {
            get {
                return (ScanKeySettingDialog)base.Window;
            }
        }
    }
}
