/*
 * Maps FileType values to file extensions without a dot, using a static dictionary that is filled
 * once in the static constructor.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;

namespace Elravo.Common.Util
{
	/// <summary>
	/// ProtocolBuffersクラスのUtilクラス
	/// </summary>
	public class PBCreateUtil
	{
		/// <summary>
		/// ファイルタイプと拡張子の辞書
		/// </summary>
		public static readonly Dictionary<FileType, String> ExtensionDictionary;

		static PBCreateUtil()
		{
			// PDF and PDF_COMPACT both map to "pdf", and TIFF and MULTI_TIFF both map to "tiff",
			// so the mapping cannot be inverted; Add would throw if a key were listed twice.
			var dic = new Dictionary<FileType, String>();
			dic.Add(FileType.BMP, "bmp");
			dic.Add(FileType.JPEG, "jpg");
			dic.Add(FileType.GIF, "gif");
			dic.Add(FileType.HTML, "html");
			dic.Add(FileType.MULTI_TIFF, "tiff");
			dic.Add(FileType.PDF, "pdf");
			dic.Add(FileType.PDF_COMPACT, "pdf");
			dic.Add(FileType.PNG, "png");
			dic.Add(FileType.RTF, "rtf");
			dic.Add(FileType.TIFF, "tiff");
			dic.Add(FileType.TXT, "txt");
			dic.Add(FileType.XML, "xml");
			dic.Add(FileType.XPS, "xps");
			ExtensionDictionary = dic;
		}


		/// <summary>
		/// Convert the FileType to the extension
		/// </summary>
		/// <param name="fileType">file type</param>
		/// <returns>extension name without dot</returns>
		public static String ConvertExtension(FileType fileType)
		{
			// A FileType with no entry returns null instead of throwing, so callers must check the
			// result.
			if (ExtensionDictionary.ContainsKey(fileType))
				return ExtensionDictionary[fileType];
			return null;
		}

	}
}
