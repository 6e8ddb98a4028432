/*
 * Window controller for the advanced scan setting dialog. Its third constructor passes the nib
 * name "AdvancedScanSettingDialog", a content view controller and a title to the base class.
 * Window re-exposes the base window as the dialog's own window type.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog
{
    [Register("AdvancedScanSettingDialogController")]
    public class AdvancedScanSettingDialogController : Base.ElravoWindowControllerBase
    {
        public AdvancedScanSettingDialogController(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public AdvancedScanSettingDialogController(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// Callers supply the content controller and title, and the nib name is fixed here.
        /// </summary>
        public AdvancedScanSettingDialogController(Base.ElravoViewControllerBase contentViewController, string title) : base("AdvancedScanSettingDialog", contentViewController, title)
        {
        }
        
        public override void AwakeFromNib()
        {
            base.AwakeFromNib ();
        }

        /// <summary>
        /// The cast throws if the nib's window is of another class, so the nib's window must be an
        /// AdvancedScanSettingDialog.
        /// </summary>
        public new AdvancedScanSettingDialog Window
        {
            get { return (AdvancedScanSettingDialog) base.Window; }
        }
    }
}
