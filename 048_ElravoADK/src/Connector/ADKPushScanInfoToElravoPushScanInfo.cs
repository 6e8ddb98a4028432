/*
 * Converts an ADK push-scan request into an ElravoPushScanInfo. The constructor fills a
 * per-instance color lookup table and stores the source. GetElravoPushScanInfo copies the flags,
 * maps the color type through that table, and builds the output file settings through static
 * helpers for the split option, PDF option and TIFF compression. Optional ADK settings that are
 * null or have no value are left unset on the Elravo builders.
 */
namespace Elravo.ADK.Connector
{
    using System.Collections.Generic;
    using Norvirex.AppDevKit.Scan;
    using Functions.ADK;
    using Common.Descriptor.BaseFunc;
    using Common.Descriptor.Element;

    /// <summary>
    /// Converter for ADKPushScanInfo
    /// </summary>
    public class ADKPushScanInfoToElravoPushScanInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pushScanInfo">ADKPushScanInfo</param>
        public ADKPushScanInfoToElravoPushScanInfo(PushScanInfo pushScanInfo)
        {
            // The table is filled once per instance, so Add never meets a duplicate key; both AUTO
            // and INVERTED_GRAYSCALE map to ScanColorType.AUTO.
            colorTypeDic.Add(PushScanInfo.colorType.UNKNOWN, ScanColorType.UNKNOWN);
            colorTypeDic.Add(PushScanInfo.colorType.GRAYSCALE, ScanColorType.GRAYSCALE);
            colorTypeDic.Add(PushScanInfo.colorType.MONOCHROME, ScanColorType.MONOCHROME);
            colorTypeDic.Add(PushScanInfo.colorType.COLOR, ScanColorType.COLOR);
            colorTypeDic.Add(PushScanInfo.colorType.AUTO, ScanColorType.AUTO);
            colorTypeDic.Add(PushScanInfo.colorType.INVERTED_GRAYSCALE, ScanColorType.AUTO);
            _pushScanInfo = pushScanInfo;
        }

        /// <summary>
        /// Get ElravoPushScanInfo
        /// </summary>
        /// <returns>ElravoPushScanInfo</returns>
        public ElravoPushScanInfo GetElravoPushScanInfo()
        {
            ElravoPushScanInfo pushScanInfo = new ElravoPushScanInfo();
            pushScanInfo.ScanWithDeviceParameters = _pushScanInfo.ScanWithDeviceParameters;
            pushScanInfo.HasUnsupportedParameters = _pushScanInfo.HasUnsupportedParameters;
            pushScanInfo.OutputFileSettings = GetElravoPushScanOutputFileSettings(_pushScanInfo.FileSettings);

            ScanColorType ct;
            // A color type not in the table leaves ColorType at the ElravoPushScanInfo default.
            if (colorTypeDic.TryGetValue(_pushScanInfo.ColorType, out ct))
                pushScanInfo.ColorType = ct;

            pushScanInfo.IsDuplex = _pushScanInfo.IsDuplex;

            return pushScanInfo;
        }

        static PushScanOutputFileSettings GetElravoPushScanOutputFileSettings(PushScanInfo.OutputFileSettings outputFileSettings)
        {
            // Null input returns null, which GetElravoPushScanInfo assigns as is to
            // OutputFileSettings.
            if (outputFileSettings == null)
                return null;

            var fileType = outputFileSettings.FileType;
            var builder = PushScanOutputFileSettings.CreateBuilder();

            builder.SetFileType(PushScanOutputFileTypeElementConverter.Convert(fileType));

            if (outputFileSettings.SplitOption != null)
                builder.SetSplitOption(GetElravoFileSaveSplit(outputFileSettings.SplitOption));

            if (outputFileSettings.PDFOption != null)
                builder.SetPdfOption(GetElravoPushScanPDFOption(outputFileSettings.PDFOption));

            // Nullable settings are copied only when set, so an unset JPEG level or TIFF flag
            // leaves the builder default in place.
            if (outputFileSettings.JpegSizeLevel.HasValue)
                builder.SetJpegCompressionLevel(outputFileSettings.JpegSizeLevel.Value);

            if (outputFileSettings.TiffCompress.HasValue)
                builder.SetTiffCompression(outputFileSettings.TiffCompress.Value);

            // The TIFF compression type is always set: MMR and JPEG map to themselves, while NONE,
            // LZW and any other value become NONE.
            switch (outputFileSettings.TiffCompressOption)
            {
                case PushScanInfo.TiffCompressOption.MMR:
                    builder.SetTiffCompressionType(TiffCompressionType.MMR);
                    break;
                case PushScanInfo.TiffCompressOption.JPEG:
                    builder.SetTiffCompressionType(TiffCompressionType.JPEG);
                    break;
                case PushScanInfo.TiffCompressOption.NONE:
                case PushScanInfo.TiffCompressOption.LZW:
                default:
                    builder.SetTiffCompressionType(TiffCompressionType.NONE);
                    break;
            }

            return builder.Build();
        }

        static PushScanPDFOption GetElravoPushScanPDFOption(PushScanInfo.PDFOption pdfOption)
        {
            var builder = PushScanPDFOption.CreateBuilder();

            // The four PDF flags are copied one to one with no conversion.
            builder.SetImage(pdfOption.Image);
            builder.SetSecure(pdfOption.Secure);
            builder.SetSearchable(pdfOption.Searchable);
            builder.SetHighCompression(pdfOption.HighCompression);

            return builder.Build();
        }

        static FileSaveSplit GetElravoFileSaveSplit(PushScanInfo.FileSplitOption splitOption)
        {
            var builder = FileSaveSplit.CreateBuilder();

            // NONE disables splitting without setting a type, and PAGE and NUM enable it with the
            // matching type; any other value sets neither, leaving the builder defaults.
            switch (splitOption.FileSplit)
            {
                case PushScanInfo.FileSplitType.NONE:
                    builder.SetEnabled(false);
                    break;
                case PushScanInfo.FileSplitType.PAGE:
                    builder.SetEnabled(true);
                    builder.SetType(FileSaveSplit.Types.SplitType.PAGE);
                    break;
                case PushScanInfo.FileSplitType.NUM:
                    builder.SetEnabled(true);
                    builder.SetType(FileSaveSplit.Types.SplitType.NUM);
                    break;
            }

            // The page count is copied in every case, even when splitting is disabled; for
            // example, NONE with SplitPageNum 5 still carries 5.
            builder.SetPagesCount(splitOption.SplitPageNum);

            return builder.Build();
        }

        /// <summary>
        /// The source request is set by the constructor without a null check, and
        /// GetElravoPushScanInfo reads it directly.
        /// </summary>
        PushScanInfo _pushScanInfo;

        /// <summary>
        /// Starts empty and is filled by the constructor; each converter instance has its own
        /// table.
        /// </summary>
        Dictionary<PushScanInfo.colorType, ScanColorType> colorTypeDic = new Dictionary<PushScanInfo.colorType, ScanColorType>();
    }
}
