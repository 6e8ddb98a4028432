/*
 * Native window class for the advanced scan option dialog, registered with the Objective-C
 * runtime. Both constructors and AwakeFromNib only pass through to ElravoWindowBase and add no
 * behavior of their own.
 */
using global::Foundation;
using global::AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
	[Register("AdvancedScanOptionSettingDialog")]
	public class AdvancedScanOptionSettingDialog : ElravoWindowBase
	{
		public AdvancedScanOptionSettingDialog (ObjCRuntime.NativeHandle handle) : base (handle)
		{
		}

        [Export("initWithCoder:")]
        public AdvancedScanOptionSettingDialog(NSCoder coder) : base(coder)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
    }
}
