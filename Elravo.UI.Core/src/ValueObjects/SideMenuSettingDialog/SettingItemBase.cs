namespace Elravo.UI.Core.ValueObjects.SideMenuSettingDialog
{
	/// <summary>
	/// 各設定調整のための絶対親クラス
	/// </summary>
	public abstract class SettingItemBase
	{
		/// <summary>
		/// 個別設定の可否
		/// </summary>
		public bool IsConfigurable { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="isConfigurable">個別設定の可否</param>
		protected SettingItemBase(bool isConfigurable)
		{
			// Only the initial value, because the public setter lets callers change it later.
			IsConfigurable = isConfigurable;
		}
	}
}
