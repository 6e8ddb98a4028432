/*
 * Content view class for the advanced scan setting dialog, registered for nib use. Both native
 * constructors run Initialize, which is empty, so the view keeps its base class behavior.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog
{
    [Register("AdvancedScanSettingDialogView")]
    public class AdvancedScanSettingDialogView : ElravoViewBase
    {
        public AdvancedScanSettingDialogView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public AdvancedScanSettingDialogView(NSCoder coder):base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Shared hook for both construction paths. It is empty for now.
        /// </summary>
        private void Initialize()
        {
        }

    }
}
