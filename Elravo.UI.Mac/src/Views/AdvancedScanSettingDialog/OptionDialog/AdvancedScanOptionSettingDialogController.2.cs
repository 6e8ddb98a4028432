using System;
using System.Linq;
using Foundation;
using AppKit;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog;
using Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Views.AdvancedScanSettingDialog;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// 詳細なスキャン設定のオプション設定Dialog ViewController
    /// </summary>
    [Register("AdvancedScanOptionSettingDialogController")]
    public class AdvancedScanOptionSettingDialogController : ElravoWindowControllerBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AdvancedScanOptionSettingDialogController (IntPtr handle) : base (handle)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        [Export ("initWithCoder:")]
        public AdvancedScanOptionSettingDialogController (NSCoder coder) : base (coder)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="contentViewController">View controller.</param>
        /// <param name="title">
        /// The title of the window.
        /// </param>
        public AdvancedScanOptionSettingDialogController(ElravoViewControllerBase contentViewController, string title) : base("AdvancedScanOptionSettingDialog", contentViewController, title)
        {
        }

        /// <summary>
        /// Called when a controls is initialized from an xib or storyboard file.
        /// </summary>
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        /// <summary>
        /// The window loaded from nib file.
        /// </summary>
        new public AdvancedScanOptionSettingDialog Window
        {
            // The cast throws if the nib's window is not an AdvancedScanOptionSettingDialog, so
            // the nib's window class must stay in step with this type.
            get { return (AdvancedScanOptionSettingDialog)base.Window; }
        }
    }
}
