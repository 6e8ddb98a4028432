/*
 * Content view registered for the advanced scan option dialog. The native-handle and NSCoder
 * constructors both route to Initialize, which is empty, so all behavior comes from
 * ElravoViewBase.
 */
using global::AppKit;
using global::Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
	[Register("AdvancedScanOptionSettingDialogView")]
	public class AdvancedScanOptionSettingDialogView : ElravoViewBase
	{
        public AdvancedScanOptionSettingDialogView (ObjCRuntime.NativeHandle handle) : base (handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public AdvancedScanOptionSettingDialogView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {

        }
    }
}
