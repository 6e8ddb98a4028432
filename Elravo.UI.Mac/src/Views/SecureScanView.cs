/*
 * Declares the nib-backed root view class for the secure scan screen, constructible from a native
 * handle or a coder.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views;

[Register(nameof(SecureScanView))]
public class SecureScanView : ElravoViewBase
{
	public SecureScanView(NativeHandle handle) : base(handle)
	{
		Initialize();
	}

	[Export("initWithCoder:")]
	public SecureScanView(NSCoder coder) : base(coder)
	{
		Initialize();
	}

	void Initialize() { }
}
