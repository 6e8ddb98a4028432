using System;
using System.Linq;
using Foundation;
using AppKit;
using Elravo.UI.Core.Converters;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog;
using Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// 詳細なスキャン設定のオプション設定Dialog
    /// </summary>
    [Register("AdvancedScanOptionSettingDialog")]
    public class AdvancedScanOptionSettingDialog : ElravoWindowBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AdvancedScanOptionSettingDialog (IntPtr handle) : base (handle)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        [Export ("initWithCoder:")]
        public AdvancedScanOptionSettingDialog (NSCoder coder) : base (coder)
        {
        }

        /// <summary>
        /// Called when a controls is initialized from an xib or storyboard file.
        /// </summary>
        public override void AwakeFromNib()
        {
            // Only defers to the base window setup; the window takes all of its configuration from
            // the nib and from ElravoWindowBase.
            base.AwakeFromNib();
        }
    }
}
