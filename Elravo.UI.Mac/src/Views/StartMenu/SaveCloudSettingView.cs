/*
 * Native view registered as SaveCloudSettingView, built from a handle or from a nib through
 * initWithCoder:, with no setup of its own.
 */
using Foundation;
using AppKit;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.StartMenu
{
    [Register("SaveCloudSettingView")]
    public partial class SaveCloudSettingView : NSView
    {
        public SaveCloudSettingView(NativeHandle handle) : base(handle)
        {
			Initialize();
        }

		[Export("initWithCoder:")]
		public SaveCloudSettingView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		private void Initialize()
		{
		}
	}
}
