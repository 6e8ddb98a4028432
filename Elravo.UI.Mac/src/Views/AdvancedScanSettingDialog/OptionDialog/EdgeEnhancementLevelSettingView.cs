/*
 * Empty AppKit view that EdgeEnhancementLevelSettingViewController casts its View to; both
 * constructors end in Initialize.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
	[Register("EdgeEnhancementLevelSettingView")]
	public class EdgeEnhancementLevelSettingView : NSView
	{
		public EdgeEnhancementLevelSettingView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}
		/// <summary>
		/// Cocoa calls this constructor when it unarchives the view from a coder.
		/// </summary>
		[Export("initWithCoder:")]
		public EdgeEnhancementLevelSettingView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		private void Initialize()
		{
		}
	}
}
