/*
 * An NSView subclass registered under its class name for the nib of the PC name page. Both
 * constructors run an Initialize method that is empty.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
	[Register("PushFunctionPcNameSettingView")]
	public partial class PushFunctionPcNameSettingView : NSView
	{
		public PushFunctionPcNameSettingView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public PushFunctionPcNameSettingView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		private void Initialize()
		{
		}

	}
}
