/*
 * Pairs one scan count with the scan source it belongs to. The source can come from an enum value
 * or from a raw integer, possibly null, that RawDataToScanSourceType maps onto ScanSourceType.
 */
using System;

namespace Norvirex.AppDevKit.Query2.Device.ScanCountInfo
{
	public class ScanCountInformation
	{
		public int ScanCount { get; }
		public ScanSourceType SourceType { get; }

		/// <summary>
		/// ScanCountInformation コンストラクタ
		/// </summary>
		/// <param name="sourceType">SourceType</param>
		/// <param name="scanCount">ScanCount</param>
		public ScanCountInformation(ScanSourceType sourceType, int scanCount)
		{
			ScanCount = scanCount;
			SourceType = sourceType;
		}

		/// <summary>
		/// ScanCountInformation コンストラクタ
		/// </summary>
		/// <param name="sourceType">SourceType(Nullable)</param>
		/// <param name="scanCount">ScanCount</param>
		public ScanCountInformation(int? sourceType, int scanCount)
		{
			ScanCount = scanCount;
			SourceType = RawDataToScanSourceType.Change(sourceType);
		}
	}

	public static class RawDataToScanSourceType
	{
		public static ScanSourceType Change(int? sourceType)
		{
			// Enum.IsDefined guards the cast. Null, or any integer that is not a declared
			// ScanSourceType member (say 999 when no member has that value), becomes UnKnown
			// instead of an undeclared enum value.
			if (sourceType != null) { return (Enum.IsDefined(typeof(ScanSourceType), (int)sourceType) ? (ScanSourceType)sourceType : ScanSourceType.UnKnown); }
			return ScanSourceType.UnKnown;// 不明な場合
		}
	}
}
