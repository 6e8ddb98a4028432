namespace Elravo.UI.Core.ValueObjects.SideMenuSettingDialog
{
	/// <summary>
	/// SaveLocalAction 設定値
	/// </summary>
	public class SaveLocalActionSetting : ScanActionSettingGroupBase
	{
		/// <summary>
		/// File名
		/// </summary>
		public FileNameSetting FileNameSetting { get; }
		/// <summary>
		/// 保存場所
		/// </summary>
		public SaveDirectorySetting SaveDirectorySetting { get; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="fileTypeSetting">ファイル形式</param>
		/// <param name="fileCompressSetting">ファイル圧縮</param>
		/// <param name="pageSplitSetting">ページ分割</param>
		/// <param name="fileNameSetting">ファイル名</param>
		/// <param name="saveDirectorySetting">保存場所</param>
		public SaveLocalActionSetting(
			FileTypeSetting fileTypeSetting,
			FileCompressSetting fileCompressSetting,
			PageSplitSetting pageSplitSetting,
			FileNameSetting fileNameSetting,
			SaveDirectorySetting saveDirectorySetting) :
			base(fileTypeSetting,fileCompressSetting,pageSplitSetting)
		{
			// The file type, compression and page split settings belong to the base. These two are
			// get-only and fixed at construction, though their contents stay mutable. Nothing is
			// checked for null.
			FileNameSetting = fileNameSetting;
			SaveDirectorySetting = saveDirectorySetting;
		}
	}
}
