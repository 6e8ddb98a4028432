/*
 * Registers an empty NSView subclass under its Objective-C name so a nib can create it from a
 * native handle or a decoder.
 */
using Foundation;
using AppKit;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
	[Register("SpecialScanModeView")]
	public class SpecialScanModeView : NSView
	{
		public SpecialScanModeView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public SpecialScanModeView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		void Initialize()
		{
		}
	}
}
