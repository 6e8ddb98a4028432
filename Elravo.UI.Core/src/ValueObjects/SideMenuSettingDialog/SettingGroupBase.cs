namespace Elravo.UI.Core.ValueObjects.SideMenuSettingDialog
{
	/// <summary>
	/// 設定グループの親クラス
	/// </summary>
	public abstract class SettingGroupBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected SettingGroupBase() {}
	}
}
