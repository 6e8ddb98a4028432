using System;

using Foundation;
using AppKit;

namespace Elravo.UI.Mac.Views
{
	public partial class ScanSaveDialogViewController
	{
		/// <summary>
		/// 保存アクション設定ビュー.
		/// </summary>
		[Outlet]
        AppKit.NSStackView SaveActionSettingStackView { get; set; }

        /// <summary>
        /// 保存.
        /// </summary>
        [Outlet]
        AppKit.NSButton SaveButton { get; set; }

		/// <summary>
		/// キャンセル.
		/// </summary>
		[Outlet]
        AppKit.NSButton CancelButton { get; set; }
				
		/// <summary>
		/// 現在の設定に変更.
		/// </summary>
		[Outlet]
        AppKit.NSButton DefaultButton { get; set; }

        [Action("PushSaveButton:")]
        partial void PushSaveButton(Foundation.NSObject sender);

        private void ReleaseDesignerOutlets()
        {
            if (this.SaveActionSettingStackView != null)
            {
                this.SaveActionSettingStackView.Dispose();
                this.SaveActionSettingStackView = null;
            }
            if (this.CancelButton != null)
            {
                this.CancelButton.Dispose();
                this.CancelButton = null;
            }
            if (this.DefaultButton != null)
            {
                this.DefaultButton.Dispose();
                this.DefaultButton = null;
            }
            if (this.SaveButton != null)
            {
                this.SaveButton.Dispose();
                this.SaveButton = null;
            }
        }
    }
}
