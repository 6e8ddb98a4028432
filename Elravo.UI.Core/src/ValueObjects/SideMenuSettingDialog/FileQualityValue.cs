namespace Elravo.UI.Core.ValueObjects.SideMenuSettingDialog
{
	/// <summary>
	/// ファイル品質 設定値
	/// </summary>
	public class FileQualityValue
	{
		/// <summary>
		/// 上限
		/// </summary>
		public int UpperLimit { get; private set; }

		/// <summary>
		/// 下限
		/// </summary>
		public int LowerLimit { get; private set; }

		/// <summary>
		/// 変更量
		/// </summary>
		public int Change { get; private set; }

		/// <summary>
		/// デフォルト値
		/// </summary>
		public int Default { get; private set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="upper">上限</param>
		/// <param name="lower">下限</param>
		/// <param name="change">変更量</param>
		/// <param name="def">デフォルト値</param>
		public FileQualityValue(int upper, int lower, int change, int def)
		{
			// Values are stored as given. Nothing checks that lower ≤ default ≤ upper or that the
			// step is positive. Note that upper comes before lower in the argument list.
			UpperLimit = upper;
			LowerLimit = lower;
			Change = change;
			Default = def;
		}
	}
}
