/*
 * Registers an empty NSView subclass under its Objective-C name so a nib can create it from a
 * native handle or a decoder.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

[Register("MoireRemovalView")]
public class MoireRemovalView : NSView
{
	public MoireRemovalView(NativeHandle handle) : base(handle)
	{
		Initialize();
	}

	[Export("initWithCoder:")]
	public MoireRemovalView(NSCoder coder) : base(coder)
	{
		Initialize();
	}

	void Initialize()
	{
	}
}
