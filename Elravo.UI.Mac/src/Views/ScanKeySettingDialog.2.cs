/*
 * Defines the window, window controller and content view of a scan key setting dialog. Each class
 * is registered with the Objective-C runtime under a fixed name so a nib can create it. The
 * controller is built from a content view controller and a title, and it exposes its window typed
 * as the dialog class.
 */
using System;
using AppKit;
using Foundation;
using Elravo.UI.Mac.Common;
using Elravo.UI.Mac.Views.Base;
namespace Elravo.UI.Mac.Views
{
    [Register("ScanKeySettingDialog")]
    public class ScanKeySettingDialog : ElravoWindowBase
    {
        /// <summary>
        /// The native runtime uses this constructor when it wraps an existing native instance.
        /// </summary>
        public ScanKeySettingDialog(IntPtr handle) : base(handle)
        {

        }
        [Export("initWithCoder:")]
        public ScanKeySettingDialog(NSCoder coder) : base(coder)
        {
        }
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

        }
    }

    [Register("ScanKeySettingDialogController")]
    public class ScanKeySettingDialogController : ElravoWindowControllerBase
    {
        public ScanKeySettingDialogController(IntPtr handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public ScanKeySettingDialogController(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// Passes the fixed string "ScanKeySettingDialog" to the base constructor together with the
        /// content view controller and title.
        /// </summary>
        public ScanKeySettingDialogController(ElravoViewControllerBase contentViewController, String title) :
            base("ScanKeySettingDialog", contentViewController, title)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
        /// <summary>
        /// Hides the base Window property. The cast throws InvalidCastException if the loaded
        /// window is a different class.
        /// </summary>
        new public ScanKeySettingDialog Window
        {
            get
            {
                return (ScanKeySettingDialog)base.Window;
            }
        }
    }

    [Register("ScanKeySettingDialogView")]
    public class ScanKeySettingDialogView : ElravoViewBase
    {
        public ScanKeySettingDialogView(IntPtr handle) : base(handle)
        {
            // Both constructors call Initialize, so the same setup runs however the view is
            // created. Its body is currently empty.
            Initialize();
        }

        [Export("initWithCoder:")]
        public ScanKeySettingDialogView(NSCoder coder) : base(coder)
        {
            Initialize();
        }
        private void Initialize()
        {
        }
    }
}
