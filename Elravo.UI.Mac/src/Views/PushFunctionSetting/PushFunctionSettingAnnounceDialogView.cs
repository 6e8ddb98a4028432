/*
 * An NSView subclass registered as "PushFunctionSettingAnnounceDialogView" so the dialog's nib can
 * create it. Both native constructors, the one taking a handle and the one taking a coder, run an
 * Initialize method that does nothing. The view adds no behaviour of its own beyond what NSView
 * and the nib provide.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
    /// <summary>
    /// 通知設定ダイアログ
    /// </summary>
	[Register("PushFunctionSettingAnnounceDialogView")]
	public partial class PushFunctionSettingAnnounceDialogView : NSView
	{
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PushFunctionSettingAnnounceDialogView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        [Export("initWithCoder:")]
		public PushFunctionSettingAnnounceDialogView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
		{
		}
	}
}
