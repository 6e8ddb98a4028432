/*
 * Save-directory setting for a scan action, built on the shared configurable-flag base.
 */
namespace Elravo.UI.Core.ValueObjects.SideMenuSettingDialog
{
	public class SaveDirectorySetting : SettingItemBase
	{
		/// <summary>
		/// The constructor never sets this, so it stays null until assigned.
		/// </summary>
		public string DirectoryPath { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="isConfigurable">個別設定可否</param>
		public SaveDirectorySetting(bool isConfigurable = false) : base(isConfigurable) { }
	}
}
