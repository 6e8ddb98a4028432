using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{
	/// <summary>
	/// スキャナーのフラットベッド、ADF、カードスロットにおける原稿の位置
	/// </summary>
	[DataContract]
	public class ScanPaperSettingPosition
	{
		/// <summary>
		/// スキャン原稿を左右から軸合わせする場合に指定する
		/// ADF、フラットベッド共通
		/// </summary>
		public enum ScanPaperPotision
		{
			/// <summary>
			/// 左
			/// </summary>
			LEFT = 0,
			/// <summary>
			/// 中央
			/// </summary>
			CENTER = 1,
			/// <summary>
			/// 右
			/// </summary>
			RIGHT = 2,
			/// <summary>
			/// 上
			/// </summary>
			TOP = 3,
			/// <summary>
			/// 下
			/// </summary>
			BOTTOM = 4
		}

		/// <summary>
		/// フラットベッド:X座標
		/// </summary>
		[DataMember]
		public ScanPaperPotision FlatbedX;
		/// <summary>
		/// フラットベッド:Y座標
		/// </summary>
		[DataMember]
		public ScanPaperPotision FlatbedY;
		/// <summary>
		/// ADF:X座標
		/// </summary>
		[DataMember]
		public ScanPaperPotision AdfX;
		/// <summary>
		/// ADF:Y座標
		/// </summary>
		[DataMember]
		public ScanPaperPotision AdfY;
		/// <summary>
		/// カードスロット:X座標
		/// </summary>
		[DataMember]
		public ScanPaperPotision CardslotX;
		/// <summary>
		/// カードスロット:Y座標
		/// </summary>
		[DataMember]
		public ScanPaperPotision CardslotY;

	}
}
