namespace Elravo.UI.Core.ValueObjects.SideMenuSettingDialog
{
	/// <summary>
	/// ページ分割設定
	/// </summary>
	public class PageSplitSetting : SettingItemBase
	{
		/// <summary>
		/// 分割オプション
		/// </summary>
		public enum SplitOption
		{
			/// <summary>
			/// 単一ページ
			/// </summary>
			SinglePage,

			/// <summary>
			/// 複数ページ
			/// </summary>
			MultiPage,

			/// <summary>
			/// 指定分割ページ
			/// </summary>
			Split
		}

		/// <summary>
		/// ページ分割オプション
		/// </summary>
		public SplitOption Option { get; set; }
		
		/// <summary>
		/// 分割単位ページ数
		/// </summary>
		public int SplitUnit { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="isConfigurable">個別設定可否</param>
		public PageSplitSetting(bool isConfigurable = false) : base(isConfigurable) { }
	}
}
