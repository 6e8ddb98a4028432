using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
	/// <summary>
	/// Unlike the other part views, this one derives from ElravoViewBase rather than NSView
	/// directly.
	/// </summary>
	[Register("RemoveBleedThroughView")]
	public class RemoveBleedThroughView : ElravoViewBase
	{
		public RemoveBleedThroughView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public RemoveBleedThroughView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		void Initialize()
		{
		}
	}
}
