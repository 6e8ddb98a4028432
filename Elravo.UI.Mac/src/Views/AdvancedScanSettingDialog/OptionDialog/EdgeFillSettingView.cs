/*
 * Empty AppKit view whose two constructors both run the empty Initialize hook.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
	/// <summary>
	/// Registers the class with the Objective-C runtime under this name so that Cocoa can find it.
	/// </summary>
	[Register("EdgeFillSettingView")]
	public class EdgeFillSettingView : NSView
	{
		public EdgeFillSettingView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}
		[Export("initWithCoder:")]
		public EdgeFillSettingView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		private void Initialize()
		{
		}
	}
}
