/*
 * A native-backed view for USB search results, created from a runtime handle or from a coder when
 * loaded from an interface file; it adds nothing to ElravoViewBase.
 */
using AppKit;
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register("UsbDeviceSearchResultView")]
	public partial class UsbDeviceSearchResultView : ElravoViewBase
	{
		public UsbDeviceSearchResultView(ObjCRuntime.NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public UsbDeviceSearchResultView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		private void Initialize()
		{
		}
	}
}
