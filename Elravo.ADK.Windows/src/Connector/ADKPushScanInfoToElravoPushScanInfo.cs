/*
 * Converts one kit push-scan info into an ElravoPushScanInfo. The two flags are copied directly,
 * and the output file settings are rebuilt through a builder. The file type is always set, while
 * the split, PDF, JPEG and TIFF options are set only when the kit value is non-null; otherwise
 * they stay unset. The split option is translated by a switch that sets an enabled flag and split
 * type, and it always copies the page count.
 */
using Norvirex.AppDevKit.Scan;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.ADK;

namespace Elravo.ADK.Windows.Connector
{
    /// <summary>
    /// Wraps one kit push-scan info and converts it into a ElravoPushScanInfo.
    /// </summary>
    public class ADKPushScanInfoToElravoPushScanInfo
    {
        private PushScanInfo _pushScanInfo;

        /// <summary>
        /// No null check is made here. A null argument fails only when GetElravoPushScanInfo reads
        /// it.
        /// </summary>
        public ADKPushScanInfoToElravoPushScanInfo(PushScanInfo pushScanInfo)
        {
            _pushScanInfo = pushScanInfo;
        }

        public ElravoPushScanInfo GetElravoPushScanInfo()
        {
            // The flags are copied as they are, and FileSettings is translated by the static
            // helper below.
            return new ElravoPushScanInfo
            {
                ScanWithDeviceParameters = _pushScanInfo.ScanWithDeviceParameters,
                HasUnsupportedParameters = _pushScanInfo.HasUnsupportedParameters,
                OutputFileSettings = GetElravoPushScanOutputFileSettings(_pushScanInfo.FileSettings)
            };
        }

        /// <summary>
        /// The file type is set unconditionally. Each of the four options below is checked for null
        /// on its own, so any combination of them can be present.
        /// </summary>
        private static PushScanOutputFileSettings GetElravoPushScanOutputFileSettings(PushScanInfo.OutputFileSettings outputFileSettings)
        {
            var fileType = outputFileSettings.FileType;
            PushScanOutputFileSettings.Builder pushScanOutputFileSettingsBuilder = PushScanOutputFileSettings.CreateBuilder();
            pushScanOutputFileSettingsBuilder.SetFileType(PushScanOutputFileTypeElementConverter.Convert(fileType));

            if (outputFileSettings.SplitOption != null)
            {
                pushScanOutputFileSettingsBuilder.SetSplitOption(GetElravoFileSaveSplit(outputFileSettings.SplitOption));
            }

            if (outputFileSettings.PDFOption != null)
            {
                pushScanOutputFileSettingsBuilder.SetPdfOption(GetElravoPushScanPDFOption(outputFileSettings.PDFOption));
            }

            if (outputFileSettings.JpegSizeLevel != null)
            {
                // Casting a null nullable value to int throws InvalidOperationException, which the
                // null check above prevents; a present level passes through as its numeric value.
                pushScanOutputFileSettingsBuilder.SetJpegCompressionLevel((int)outputFileSettings.JpegSizeLevel);
            }

            if (outputFileSettings.TiffCompress != null)
            {
                // Comparing with true turns the nullable flag into a plain bool. Inside this null
                // check, that is simply the stored value.
                pushScanOutputFileSettingsBuilder.SetTiffCompression(outputFileSettings.TiffCompress == true);
            }

            return pushScanOutputFileSettingsBuilder.Build();
        }

        private static PushScanPDFOption GetElravoPushScanPDFOption(PushScanInfo.PDFOption pdfOption)
        {
            PushScanPDFOption.Builder pushScanPdfOptionBuilder = PushScanPDFOption.CreateBuilder();
            // All four PDF flags are copied one to one, with no dependency between them.
            pushScanPdfOptionBuilder.SetImage(pdfOption.Image);
            pushScanPdfOptionBuilder.SetSecure(pdfOption.Secure);
            pushScanPdfOptionBuilder.SetSearchable(pdfOption.Searchable);
            pushScanPdfOptionBuilder.SetHighCompression(pdfOption.HighCompression);
            return pushScanPdfOptionBuilder.Build();
        }

        /// <summary>
        /// OFF gives enabled false with type PAGE, and PAGE gives enabled true with type PAGE. FILE
        /// and any other value set neither field. For example, PAGE with SplitPageNum 5 yields
        /// enabled, PAGE and a count of 5.
        /// </summary>
        private static FileSaveSplit GetElravoFileSaveSplit(PushScanInfo.FileSplitOption splitOption)
        {
            FileSaveSplit.Builder fileSaveSplitBuilder = FileSaveSplit.CreateBuilder();
            switch (splitOption.FileSplit)
            {
                case PushScanInfo.FileSplitType.OFF:
                    fileSaveSplitBuilder.SetEnabled(false);
                    fileSaveSplitBuilder.SetType(FileSaveSplit.Types.SplitType.PAGE);
                    break;
                case PushScanInfo.FileSplitType.PAGE:
                    fileSaveSplitBuilder.SetEnabled(true);
                    fileSaveSplitBuilder.SetType(FileSaveSplit.Types.SplitType.PAGE);
                    break;
                case PushScanInfo.FileSplitType.FILE:
                default:
                    break;
            }
            // The page count is copied for every split type, including OFF, where the split is
            // disabled.
            fileSaveSplitBuilder.SetPagesCount(splitOption.SplitPageNum);
            return fileSaveSplitBuilder.Build();
        }
    }
}
