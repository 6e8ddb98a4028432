/*
 * Reads the extra mono and color ICC profiles stored in a JPEG or TIFF. The file type is detected
 * first, and the matching handler then extracts the color profile and the mono profile. Other or
 * unknown types, and any exception during extraction, give null.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.Converter;
using System;

namespace Elravo.Libraries.Util
{
	/// <summary>
	/// The tag constants are concatenated as decimal numbers into the JPEG queries, so 0xCB20 gives
	/// "/app1/ifd/exif/{ushort=52000}" and 0xCB21 gives "{ushort=52001}".
	/// </summary>
	public class ExtraColorProfileService : IExtraColorProfileService
	{
		/// <summary>
		/// MonoのICCプロファイルが格納されているジャンプポイント
		/// </summary>
		public static readonly ushort MonoColorProfileTag = 0xCB20;

		/// <summary>
		/// ColorのICCプロファイルが格納されているジャンプポイント
		/// </summary>
		public static readonly ushort ColorColorProfileTag = 0xCB21;

		/// <summary>
		/// MonoのICCプロファイルが格納されているジャンプポイントを含むクエリ
		/// </summary>
		public static readonly string MonoColorProfileQueryForJpeg = @"/app1/ifd/exif/{ushort=" + MonoColorProfileTag + "}";

		/// <summary>
		/// ColorのICCプロファイルが格納されているジャンプポイントを含むクエリ
		/// </summary>
		public static readonly string ColorColorProfileQueryForJpeg = @"/app1/ifd/exif/{ushort=" + ColorColorProfileTag + "}";

		/// <summary>
		/// Extraタグ内に独自のICCプロファイルを格納するときのExifSubIFDのTag値
		/// </summary>
		private static byte[] MonoExifSubIFDIdentify = new byte[] { 0xCB, 0x20 };

		public ExtraColorProfile Get(string path)
		{
			// A null type, or any type other than JPG or TIFF, reaches the final null return.
			var type = Elravo.Libraries.Converter.ImageFileTypeChecker.GetImageFileType(path);
			if(type != null)
			{
				switch (type)
				{
					case ImageFileType.JPG:
						return GetFromJpeg(path);
					case ImageFileType.TIFF:
						return GetFromTiff(path);
				};
			}
			return null;
		}

		private ExtraColorProfile GetFromJpeg(string path)
		{
			try
			{
				// Both extractions must succeed; if either throws, the whole result is null. Note
				// that the constructor takes mono first, then color.
				var color = ICCProfileHandlerForJpeg.Extract(path, ICCProfileType.Color);
				var mono = ICCProfileHandlerForJpeg.Extract(path, ICCProfileType.Mono);
				return new ExtraColorProfile(mono, color);
			}
			catch (Exception ex)
			{
				return null;
			}
		}

		private ExtraColorProfile GetFromTiff(string path)
		{
			try
			{
				var color = ICCProfileHandlerForTiFF.Extract(path, ICCProfileType.Color);
				var mono = ICCProfileHandlerForTiFF.Extract(path, ICCProfileType.Mono);
				return new ExtraColorProfile(mono, color);
			}
			catch (Exception ex)
			{
				return null;
			}
		}
	}
}
