namespace Elravo.UI.Core.ValueObjects.SideMenuSettingDialog
{
	/// <summary>
	/// Not a SettingItemBase, so it has no IsConfigurable flag. OCROption stays null until
	/// assigned, and nothing links PasswordValue to the Password flag.
	/// </summary>
	public class PDFOptionSetting
	{
		/// <summary>
		/// 検索PDFチェック
		/// </summary>
		public bool Searchable { get; set; }

		/// <summary>
		/// OCROption設定
		/// </summary>
		public OCROptionSetting OCROption { get; set; }

		/// <summary>
		/// 高圧縮PDFチェック
		/// </summary>
		public bool HighCompression { get; set; }

		/// <summary>
		/// パスワード保護チェック
		/// </summary>
		public bool Password { get; set; }

		/// <summary>
		/// パスワード文字列
		/// </summary>
		public string PasswordValue { get; set; }
	}
}
