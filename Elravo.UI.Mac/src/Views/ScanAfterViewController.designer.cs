using Foundation;
using AppKit;

namespace Elravo.UI.Mac.Views
{
	public partial class ScanAfterViewController
	{
		/// <summary>
		/// ナビゲーションスタックビュー.
		/// </summary>
		[Outlet]
		AppKit.NSView PHNavigationStackView { get; set; }

		/// <summary>
		/// ビューの境界線.
		/// </summary>
		[Outlet]
		AppKit.NSView BorderView { get; set; }

		/// <summary>
		/// スキャン結果のプレースホルド.
		/// </summary>
		[Outlet]
		AppKit.NSView PHScanResultView { get; set; }

		/// <summary>
		/// 再スキャン新規登録ビューのプレースホルド.
		/// </summary>
		[Outlet]
		AppKit.NSView PHScanActionView { get; set; }

		private void ReleaseDesignerOutlets()
		{
            if (this.PHNavigationStackView != null)
            {
                this.PHNavigationStackView.Dispose();
                this.PHNavigationStackView = null;
            }
            if (this.PHScanActionView != null)
            {
                this.PHScanActionView.Dispose();
                this.PHScanActionView = null;
            }
            if (this.PHScanResultView != null)
            {
                this.PHScanResultView.Dispose();
                this.PHScanResultView = null;
            }
            if (this.BorderView != null)
            {
                this.BorderView.Dispose();
                this.BorderView = null;
            }
        }
	}
}
