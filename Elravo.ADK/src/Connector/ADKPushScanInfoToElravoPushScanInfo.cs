/*
 * Converts a push-scan request from the kit into ElravoPushScanInfo. Flags and duplex are copied
 * directly. The colour type is looked up in colorTypeDic. Output-file settings are rebuilt by
 * static helpers: one makes the split option, one makes the PDF option, and the optional JPEG and
 * TIFF values are copied only when present. Null file settings give a null OutputFileSettings.
 */
using Norvirex.AppDevKit.Scan;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.ADK;

using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Converts a push-scan request reported by the device into ElravoPushScanInfo.
    /// </summary>
    public class ADKPushScanInfoToElravoPushScanInfo
    {
        #region private property
        /// <summary>
        /// Stored without a null check, so a null request fails only when GetElravoPushScanInfo
        /// runs.
        /// </summary>
        private PushScanInfo _pushScanInfo;
        #endregion

        #region Dictionary

        /// <summary>
        /// Each kit colour type maps to the same-named value.
        /// </summary>
        private Dictionary<PushScanInfo.colorType, ScanColorType> colorTypeDic
            = new Dictionary<PushScanInfo.colorType, ScanColorType>()
            {
                { PushScanInfo.colorType.AUTODETECT, ScanColorType.AUTODETECT },
                { PushScanInfo.colorType.KRS, ScanColorType.KRS },
                { PushScanInfo.colorType.KCMY2, ScanColorType.KCMY2 },
                { PushScanInfo.colorType.GRAY, ScanColorType.GRAY },
                { PushScanInfo.colorType.COLOR, ScanColorType.COLOR },
                { PushScanInfo.colorType.MONOCHROME, ScanColorType.COLORTYPE_BLACK_AND_WHITE }
            };

        #endregion

        #region public method
        public ADKPushScanInfoToElravoPushScanInfo(PushScanInfo pushScanInfo)
        {
            _pushScanInfo = pushScanInfo;
        }

        public ElravoPushScanInfo GetElravoPushScanInfo()
        {
            ElravoPushScanInfo scanInfo = new ElravoPushScanInfo();
            scanInfo.ScanWithDeviceParameters = _pushScanInfo.ScanWithDeviceParameters;
            scanInfo.HasUnsupportedParameters = _pushScanInfo.HasUnsupportedParameters;
            // Null kit file settings produce null here, and none of the nested settings are built.
            scanInfo.OutputFileSettings = GetElravoPushScanOutputFileSettings(_pushScanInfo.FileSettings);

            ScanColorType tmpColorType;
            // When a colour type has no entry, ColorType is left at the value ElravoPushScanInfo
            // starts with.
            if (colorTypeDic.TryGetValue(_pushScanInfo.ColorType, out tmpColorType))
            {
                scanInfo.ColorType = tmpColorType;
            }
            scanInfo.IsDuplex = _pushScanInfo.IsDuplex;

            return scanInfo;
        }
        #endregion

        #region private method
        private static PushScanOutputFileSettings GetElravoPushScanOutputFileSettings(PushScanInfo.OutputFileSettings outputFileSettings)
        {
            // Returning null lets GetElravoPushScanInfo pass a missing setting straight through.
            if (outputFileSettings == null)
            {
                return null;
            }

            // ファイルタイプ
            var tmpFileType = outputFileSettings.FileType;

            var builder = PushScanOutputFileSettings.CreateBuilder();
            // The file type is always set, whatever optional settings follow.
            builder.SetFileType(PushScanOutputFileTypeElementConverter.Convert(tmpFileType));

            // ファイル保存分割条件
            if (outputFileSettings.SplitOption != null)
            {
                builder.SetSplitOption(GetElravoFileSaveSplit(outputFileSettings.SplitOption));
            }

            // PDFの場合、PDF-specific設定
            if (outputFileSettings.PDFOption != null)
            {
                builder.SetPdfOption(GetElravoPushScanPDFOption(outputFileSettings.PDFOption));
            }

            // JPEGの場合、Jpegファイル圧縮率
            if (outputFileSettings.JpegSizeLevel != null)
            {
                // JpegSizeLevel and TiffCompress are nullable; .Value is read only after the null
                // check.
                builder.SetJpegCompressionLevel(outputFileSettings.JpegSizeLevel.Value);
            }

            if (outputFileSettings.TiffCompress != null)
            {
                builder.SetTiffCompression(outputFileSettings.TiffCompress.Value);
            }

            // TIFFの場合、TIFF圧縮形式
            switch (outputFileSettings.TiffCompressOption)
            {
                case PushScanInfo.TiffCompressOption.BI_BLEVEL:
                    builder.SetTiffCompressionType(TiffCompressionType.BI_BLEVEL);
                    break;
                // The kit's CCITT_MH option is stored as SG4.
                case PushScanInfo.TiffCompressOption.CCITT_MH:
                    builder.SetTiffCompressionType(TiffCompressionType.SG4);
                    break;
                // NO_COMPRESS, PACKBITS and any unlisted option all become TIFF_COMPRESSION_NONE.
                // A compression type is therefore set on every call, even for non-TIFF output.
                case PushScanInfo.TiffCompressOption.NO_COMPRESS:
                case PushScanInfo.TiffCompressOption.PACKBITS:
                default:
                    builder.SetTiffCompressionType(TiffCompressionType.TIFF_COMPRESSION_NONE);
                    break;
            }

            return builder.Build();
        }

        private static PushScanPDFOption GetElravoPushScanPDFOption(PushScanInfo.PDFOption pdfOption)
        {
            var builder = PushScanPDFOption.CreateBuilder();

            // The four PDF flags are copied one to one, and the caller has already ensured
            // pdfOption is not null.
            builder.SetImage(pdfOption.Image);

            builder.SetSecure(pdfOption.Secure);

            builder.SetSearchable(pdfOption.Searchable);
            builder.SetHighCompression(pdfOption.HighCompression);

            return builder.Build();
        }

        private static FileSaveSplit GetElravoFileSaveSplit(PushScanInfo.FileSplitOption splitOption)
        {
            var builder = FileSaveSplit.CreateBuilder();

            switch (splitOption.FileSplit)
            {
                // NO_SPLIT sets Enabled to false explicitly, and SPLIT_PER_MANY_OF_PAGES enables
                // splitting by page count.
                case PushScanInfo.FileSplitType.NO_SPLIT:
                    builder.SetEnabled(false);
                    break;
                case PushScanInfo.FileSplitType.SPLIT_PER_MANY_OF_PAGES:
                    builder.SetEnabled(true);
                    builder.SetType(FileSaveSplit.Types.SplitType.SPLIT_BY_PAGE_COUNT);
                    break;
                // SPLIT_PER_PAGE and unlisted split types set neither Enabled nor Type, which
                // leaves both at the builder's defaults.
                case PushScanInfo.FileSplitType.SPLIT_PER_PAGE:
                default:
                    break;
            }
            // The page count is copied in every case, including when splitting is disabled.
            builder.SetPagesCount(splitOption.SplitPageNum);

            return builder.Build();
        }
        #endregion
    }
}
