/*
 * Window class for the advanced scan setting dialog, registered with the Objective-C runtime so a
 * nib can create it. Its constructors and AwakeFromNib only forward to the base window class.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog
{
    [Register("AdvancedScanSettingDialog")]
    public class AdvancedScanSettingDialog : Base.ElravoWindowBase
    {
        public AdvancedScanSettingDialog(NativeHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// Used when the window is decoded from a nib archive.
        /// </summary>
        [Export("initWithCoder:")]
        public AdvancedScanSettingDialog(NSCoder coder) : base(coder)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib ();

        }
    }
}
