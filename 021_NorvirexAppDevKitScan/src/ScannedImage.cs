using System;
using System.Linq;
using System.IO;

namespace Norvirex.AppDevKit.Scan
{
	/// <summary>
	/// スキャンサービスにおいて返される情報(各ページの情報)
	/// </summary>
	public class ScannedImage
	{
		/// <summary>
		/// スキャンしたページのページ数（0始まり）
		/// </summary>
		public int PageIndex { get; set; }
		/// <summary>
		/// 画像ファイルのパスが格納されたファイル情報
		/// </summary>
		public FileInfo ImagePath { get; set; }
		/// <summary>
		/// メモリ情報
		/// DataTransferMode.ADKImageで動作させた場合に返す
		/// </summary>
		public ScanImageMemoryFormat OriginalMemory { get; set; }
		/// <summary>
		/// 白紙判定(DataTransferMode.ADKImageでスキャンし、かつAdvancedSetting.AutoDiscardBlank=trueの場合のみ有効)
		/// </summary>
		public bool IsBlank { get; set; }

		/// <summary>
		/// メモリ上の画像情報
		/// </summary>
		public class ScanImageMemoryFormat
		{
			/// <summary>
			/// 1行あたりのバイト数
			/// </summary>
			public int BytesPerRow { get; set; }
			/// <summary>
			/// 幅(ピクセル)
			/// </summary>
			public int WidthPixel { get; set; }
			/// <summary>
			/// 高さ(ピクセル)
			/// </summary>
			public int HeightPixel { get; set; }
			/// <summary>
			/// 色深度
			/// </summary>
			public int BitDepth { get; set; }
			/// <summary>
			/// X方向のオフセット(ピクセル)
			/// </summary>
			public int XOffsetPixel { get; set; }
			/// <summary>
			/// Y方向のオフセット(ピクセル)
			/// </summary>
			public int YOffsetPixel { get; set; }
			/// <summary>
			/// 解像度（水平）
			/// </summary>
			public int XResolution { get; set; }
			/// <summary>
			/// 解像度（垂直）
			/// </summary>
			public int YResolution { get; set; }
			/// <summary>
			/// 画像データ
			/// </summary>
			public byte[] Data { get; set; }

			/// <summary>
			/// 値が等しいかどうかを判定する
			/// </summary>
			public override bool Equals(object obj)
			{
				// Resolution is not compared here, so two images that differ only in DPI are
				// treated as equal.
				if (ReferenceEquals(this, obj))
				{
					return true;
				}
				var other = obj as ScanImageMemoryFormat;
				if (other == null)
				{
					return false;
				}
				if (BytesPerRow != other.BytesPerRow
					|| WidthPixel != other.WidthPixel
					|| HeightPixel != other.HeightPixel
					|| BitDepth != other.BitDepth
					|| XOffsetPixel != other.XOffsetPixel
					|| YOffsetPixel != other.YOffsetPixel)
				{
					return false;
				}
				// Null data is equal only to null data. Empty and null arrays are therefore not
				// equal.
				if (Data == null || other.Data == null)
				{
					// 両方nullの場合のみ等しい
					return Data == null && other.Data == null;
				}
				return Data.SequenceEqual(other.Data);
			}

			/// <summary>
			/// ハッシュ値を返す
			/// </summary>
			public override int GetHashCode()
			{
				// The hash uses only the fields that Equals compares, plus the data length, so
				// equal objects always hash alike. Using XOR means swapped widths and heights
				// collide.
				int dataLength = Data != null ? Data.Length : 0;
				return BytesPerRow ^ WidthPixel ^ HeightPixel ^ BitDepth ^ XOffsetPixel ^ YOffsetPixel ^ dataLength;
			}
		}
	}
}
