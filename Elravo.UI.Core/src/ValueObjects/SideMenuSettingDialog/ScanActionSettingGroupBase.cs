/*
 * Abstract base bundling the file type, compression and page split settings that scan action
 * groups share; subclasses pass these up and add their own items.
 */
namespace Elravo.UI.Core.ValueObjects.SideMenuSettingDialog
{
	/// <summary>
	/// 一回の読み取り処理の設定を表すためのクラス
	/// </summary>
	public abstract class ScanActionSettingGroupBase : SettingGroupBase
	{
		/// <summary>
		/// ファイル形式
		/// </summary>
		public FileTypeSetting FileTypeSetting { get; }
		
		/// <summary>
		/// ファイル圧縮度
		/// </summary>
		public FileCompressSetting FileCompressSetting { get; }

		/// <summary>
		/// ページ分割方法
		/// </summary>
		public PageSplitSetting PageSplitSetting { get; }

		/// <summary>
		/// Stores the given references without null checks; the properties are get-only, so this
		/// trio is fixed after construction.
		/// </summary>
		public ScanActionSettingGroupBase(FileTypeSetting fileTypeSetting, FileCompressSetting fileCompressSetting, PageSplitSetting pageSplitSetting)
		{
			FileTypeSetting = fileTypeSetting;
			FileCompressSetting = fileCompressSetting;
			PageSplitSetting = pageSplitSetting;
		}
	}
}
