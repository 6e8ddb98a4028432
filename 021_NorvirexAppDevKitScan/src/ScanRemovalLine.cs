using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{
	/// <summary>
	/// スキャン時の自動黒スジ除去設定
	/// </summary>
	[DataContract]
	public struct ScanRemovalLine
	{
		/// <summary>
		/// 方向
		/// </summary>
		public enum Direction {
			/// <summary>
			/// 縦黒スジ
			/// </summary>
			Vertical,
			/// <summary>
			/// 横黒スジ
			/// </summary>
			Horizontal,
			/// <summary>
			/// 両方
			/// </summary>
			Both
		}
		/// <summary>
		/// 方向
		/// </summary>
		[DataMember]
		public Direction direction { get; set; }
		/// <summary>
		/// 除去する長さ
		/// </summary>
		[DataMember]
		public uint minLength { get; set; }
		/// <summary>
		/// 除去を開始する長さ
		/// </summary>
		[DataMember]
		public uint dashedLength { get; set; }
		/// <summary>
		/// 単位
		/// </summary>
		[DataMember]
		public AppDevKit.Common.MeasurementUnit unit { get; set; }
	}
}
