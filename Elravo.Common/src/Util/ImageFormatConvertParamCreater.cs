/*
 * Copies an ImageFormatConvertParam through its builder, then rewrites two settings: the
 * pages-per-file count and whether blank pages count toward it.
 */
using Elravo.Common.Descriptor.Converter;

namespace Elravo.Common.Util
{
	/// <summary>
	/// ImageFormatConvertParamを作成するユーティリティクラスです。 
	/// </summary>
	public class ImageFormatConvertParamCreater
	{
		/// <summary>
		/// 変換時の1ファイルに対するページ枚数を指定可能
		/// </summary>
		/// <param name="imageFormatConvertParam">ページ枚数を編集したいImageFormatConvertParam</param>
		/// <param name="numberOfUnitPerFile">1ファイルに対するページ数</param>
		/// <param name="doesHandleImagesAsDocument">画像ファイルを1文書として扱うならtrue。hotとして扱うならfalse</param>
		/// <param name="isScannedDuplex">両面スキャンされている時true</param>
		public static ImageFormatConvertParam ModifyParam(ImageFormatConvertParam imageFormatConvertParam, int numberOfUnitPerFile, bool doesHandleImagesAsDocument = false, bool isScannedDuplex = false)
		{
			var builder = imageFormatConvertParam.ToBuilder();
			// The blank-page flag simply mirrors doesHandleImagesAsDocument, and both branches set
			// it, so the value from the input is always overwritten.
			if (doesHandleImagesAsDocument)
			{
				builder.SetCountBlankPageForPagesPerFile(true);
			}
			else
			{
				builder.SetCountBlankPageForPagesPerFile(false);
			}

			// The count is doubled only when images are handled as a document and the scan was
			// duplex, so 3 units per file become 6 pages; isScannedDuplex alone changes nothing.
			if (doesHandleImagesAsDocument && isScannedDuplex)
			{
				builder.SetPagesPerFile(numberOfUnitPerFile * 2);
			}
			else
			{
				builder.SetPagesPerFile(numberOfUnitPerFile);
			}

			return builder.Build();
		}
	}
}
