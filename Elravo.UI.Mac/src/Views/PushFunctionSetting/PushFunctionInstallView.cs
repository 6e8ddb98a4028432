/*
 * An NSView subclass registered under its class name so the install page's nib can create it. Both
 * constructors call an Initialize method that is empty.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
	[Register("PushFunctionInstallView")]
	public partial class PushFunctionInstallView : NSView
	{
		public PushFunctionInstallView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public PushFunctionInstallView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		private void Initialize()
		{
		}

	}
}
