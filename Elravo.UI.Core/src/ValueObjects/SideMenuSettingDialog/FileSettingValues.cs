using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.ValueObjects.SideMenuSettingDialog
{
	/// <summary>
	/// FileCompress 設定値
	/// </summary>
	public class FileCompressSetting : SettingItemBase
	{
		/// <summary>
		/// 上限
		/// </summary>
		public double UpperLimit { get; set; }

		/// <summary>
		/// 下限
		/// </summary>
		public double LowerLimit { get; set; }

		/// <summary>
		/// 変更量
		/// </summary>
		public double Change { get; set; }

		/// <summary>
		/// 設定値
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="isConfigurable">個別設定可否</param>
		public FileCompressSetting(bool isConfigurable = false) : base(isConfigurable) { }
	}

	/// <summary>
	/// FileName 設定値
	/// </summary>
	public class FileNameSetting : SettingItemBase
	{
		/// <summary>
		/// ファイル名
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="isConfigurable">個別設定可否</param>
		public FileNameSetting(bool isConfigurable = false) : base(isConfigurable) { }
	}

	/// <summary>
	/// FileType 設定値
	/// </summary>
	public class FileTypeSetting : SettingItemBase
	{
		/// <summary>
		/// ファイル形式候補
		/// </summary>
		public IEnumerable<FileType> FileTypes { get; }

		/// <summary>
		/// 選択されたファイル形式
		/// </summary>
		public FileType SelectedFileType { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="fileTyps">ファイル形式候補</param>
		/// <param name="isConfigurable">個別設定可否</param>
		public FileTypeSetting(IEnumerable<FileType> fileTyps, bool isConfigurable = false) : base(isConfigurable)
		{
			// The candidate sequence is kept by reference, not copied, so a lazy sequence runs
			// again on each enumeration. SelectedFileType is not set here, and nothing requires it
			// to be one of the candidates.
			FileTypes = fileTyps;
		}
	}

	/// <summary>
	/// OCROption 設定値
	/// </summary>
	public class OCROptionSetting
	{
		/// <summary>
		/// 言語IDリスト
		/// </summary>
		public IEnumerable<string> LanguageIDList { get; }

		/// <summary>
		/// 選択言語
		/// </summary>
		public string SelectedLanguage { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="languageIDList">言語IDリスト</param>
		public OCROptionSetting(IEnumerable<string> languageIDList) { LanguageIDList = languageIDList; }
	}

	/// <summary>
	/// OpenbyApplication 設定値
	/// </summary>
	public class OpenByApplicationActionSetting : ScanActionSettingGroupBase
	{
		/// <summary>
		/// アプリケーション起動設定
		/// </summary>
		public OpenByApplicationSetting OpenByApplicationSetting { get; }
		/// <summary>
		/// The first three settings go to the shared base, and the application setting is kept
		/// here. No argument is checked for null.
		/// </summary>
		public OpenByApplicationActionSetting(
			FileTypeSetting fileTypeSetting,
			FileCompressSetting fileCompressSetting,
			PageSplitSetting pageSplitSetting,
			OpenByApplicationSetting openByApplicationSetting) :
			base(fileTypeSetting, fileCompressSetting, pageSplitSetting)
		{
			// Get-only, so this reference is fixed once built, but the selected application inside
			// it can still change.
			OpenByApplicationSetting = openByApplicationSetting;
		}
	}
}
