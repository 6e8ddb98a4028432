/*
 * Declares the nib-backed root view class for the scan-to-email dialog, constructible from a
 * native handle or a coder.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views;

[Register(nameof(ScanToEmailDialogView))]
public class ScanToEmailDialogView : ElravoViewBase
{
	public ScanToEmailDialogView(NativeHandle handle) : base(handle)
	{
		Initialize();
	}

	[Export("initWithCoder:")]
	public ScanToEmailDialogView(NSCoder coder) : base(coder)
	{
		Initialize();
	}

	void Initialize() { }
}
