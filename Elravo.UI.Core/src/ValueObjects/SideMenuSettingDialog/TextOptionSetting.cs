namespace Elravo.UI.Core.ValueObjects.SideMenuSettingDialog
{
	/// <summary>
	/// TextOption 設定値
	/// </summary>
	public class TextOptionSetting
	{
		/// <summary>
		/// OCROption 設定
		/// </summary>
		public OCROptionSetting OCROption { get; set; }
	}
}
