/*
 * Fills metadata from scanned image data and barcode areas, maps barcode type names to
 * MetadataBarcodeType, runs OCR over area rectangles in a given language, and decrypts encrypted
 * metadata values.
 */
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;

namespace Elravo.Libraries.Common.Util
{
    /// <summary>
    /// Metadata処理IFクラス　CPProcessMetadata.cs
    /// </summary>
    public interface IProcessMetadataService
    {
        /// <summary>
        /// The image arrives as raw bytes together with its width, height, X and Y resolution and
        /// bit depth, and the results are written into the given MetadataSetting.Builder.
        /// </summary>
        void SetMetadataValue(MetadataSetting.Builder builder, MetadataSetting metaDataSetting,
            byte[] imageData, int imageWidth, int imageHeight, int imageXResolution, int imageYResolution, int bitDepth,
            List<MetadataAreaSetting> barcodeInfoList);

        MetadataBarcodeType ConvertBarcodeType(string type);

        List<string> RecognizeOCRList(byte[] imageData, List<MetadataAreaSetting> rectSizes, string language);

        /// <summary>
        /// <remarks>
        /// 一部sharepointのMetadataにのみ、パスワードが暗号化された状態で入ってきます。
        /// </remarks>
        /// <example>
        /// 入ってくるsharepoint手動トレイ操作のパスワードはAES+Base64になっている。
        /// ※暗号化の方法は文書が存在します。
        /// </example>
        /// </summary>
        MetadataSetting DecryptMetadataValue(MetadataSetting metadataSetting);
    }
}
