using AppKit;
using Foundation;

using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Views
{
	/// <summary>
	/// スキャンキーのポップアップヘッダー項目の表示情報
	/// </summary>
	public class MacScanKeySettingDisplayInfo : NSObject
	{
		/// <summary>
		/// 表示名
		/// </summary>
		[Export("DisplayName")]
		public NSString DisplayName { get; private set; }

		/// <summary>
		/// アイコンイメージ
		/// </summary>
		[Export("IconImage")]
		public NSImage IconImage { get; private set; }

		/// <summary>
		/// 元の内容
		/// </summary>
		public ScanKeySettingDisplayInfo originInfo { get; private set; }

		/// <summary>
		/// Push&Workflow
		/// </summary>
		public PushWorkflowDisplayInfo originWorkflowInfo { get; private set; }

		/// <summary>
		/// Wraps a scan-key entry. Only originInfo is set here, so originWorkflowInfo stays null.
		/// </summary>
		public MacScanKeySettingDisplayInfo(ScanKeySettingDisplayInfo info)
		{
			// 表示名を設定する
			DisplayName = new NSString(info.DisplayName);

			// アイコンを設定する
			IconImage = NSImage.ImageNamed(info.NormalIconPath);
			originInfo = info;
		}

		/// <summary>
		/// Wraps a Push&amp;Workflow entry. Only originWorkflowInfo is set here and originInfo stays null,
		/// so callers must check which of the two is present.
		/// </summary>
		public MacScanKeySettingDisplayInfo(PushWorkflowDisplayInfo info)
		{
			// 表示名を設定する
			DisplayName = new NSString(info.DisplayName);

			// アイコンを設定する
			IconImage = NSImage.ImageNamed(info.NormalIconPath);
			originWorkflowInfo = info;
		}
	}
}
