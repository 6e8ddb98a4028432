/*
 * Builds a conversion request from a list of scanned page images and the user's save settings,
 * sends it to an image converter, and turns the converter's outcome into a file-system result.
 * Save calls Convert, and Convert does all the request building. Convert copies OCR, PDF and text
 * options into a CSDK parameter, sets the output, split and barcode options, and picks a file-name
 * rule. It then adds the chosen pages as input files. The file-name helpers return rebuilt copies
 * of a rule with date blocks removed, or page-number blocks removed or added, depending on whether
 * the output can span more than one file.
 */
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Converter;
using Elravo.UI.Core.Services;
using static Elravo.UI.Core.ValueObjects.ScannedData;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FileType = Elravo.Common.Descriptor.Element.FileType;

namespace Elravo.UI.Core.ViewModels.CommonLogic
{
    /// <summary>
    /// Class for ScannedData save manager
    /// </summary>
    public class ScannedDataSaveManager
    {
        /// <summary>
        /// Save the scanned data.
        /// </summary>
        /// <param name="imageConverter">imageconverter.</param>
        /// <param name="scanImageInfoList">The scan image info list.</param>
        /// <param name="scannedDate">The scanned date.</param>
        /// <param name="outputDirPath">The output directory path.</param>
        /// <param name="param">The param.</param>
        /// <param name="applicationSettingService">The application setting service.</param>
        /// <param name="shouldOverwirte">_overwrittingFlg</param>
        /// <param name="shouldCreatePreFolder">_createPreFolderFlg</param>
        /// <returns>save</returns>
        public static async Task<FileSystemResult<List<string>>> Save(IImageConverter imageConverter, List<ScanImageInfo> scanImageInfoList, System.DateTime scannedDate, string outputDirPath, FileActionParam param, ApplicationSettingService applicationSettingService, bool shouldOverwirte = false, bool shouldCreatePreFolder = false)
        {
            // Save only interprets the converter's error code; every setting that shapes the
            // output is decided inside Convert.
            var result = await Convert(imageConverter, scanImageInfoList, scannedDate, outputDirPath, param, applicationSettingService, shouldOverwirte, shouldCreatePreFolder);
            switch (result.ErrorInfo.ElravoCoreErrorCode)
            {
                // Success and low DPI share one branch, so a low-DPI conversion that still wrote
                // files is reported as success with no error. Either code with a null or empty
                // FileList returns an empty list with TooLowDPI.
                case ElravoCoreErrorCode.OCConvert_Success_SaveSuccess:
                case ElravoCoreErrorCode.OCConvert_Failure_LowDpi:
                    if (result.FileList != null && result.FileList.Count > 0)
                    {
                        return new FileSystemResult<List<string>>(result.FileList, FileSystemError.None);
                    }

                    return new FileSystemResult<List<string>>(new List<string>(), FileSystemError.TooLowDPI);

                case ElravoCoreErrorCode.OCConvert_Failure_NotFoundDirectoryDest:
                    return new FileSystemResult<List<string>>(new List<string>(), FileSystemError.DirectoryNotFoundException);

                case ElravoCoreErrorCode.OCConvert_Failure_AccessUnauthorizedDestA:
                    return new FileSystemResult<List<string>>(new List<string>(), FileSystemError.AccessUnauthorized);

                // Lack of memory and a conflict with another application or process are both
                // reported to the caller as LowMemory.
                case ElravoCoreErrorCode.OCConvert_Failure_lackOfMemory:
                case ElravoCoreErrorCode.OCConvert_Failure_OtherApplicationAndProcess:
                    return new FileSystemResult<List<string>>(new List<string>(), FileSystemError.LowMemory);

                case ElravoCoreErrorCode.OCConvert_Failure_PathTooLongDestException:
                    return new FileSystemResult<List<string>>(new List<string>(), FileSystemError.PathTooLongException);

                // Any converter code not listed above maps to OtherError with an empty file list.
                default:
                    return new FileSystemResult<List<string>>(new List<string>(), FileSystemError.OtherError);
            }
        }

        /// <summary>
        /// Convert the specified imageConverter, scanImageInfoList, scannedDate, outputDirPath, param, ApplicationSettingService, shouldOverwirte, shouldCreatePreFolder.
        /// </summary>
        /// <param name="imageConverter">The image converter.</param>
        /// <param name="scanImageInfoList">The scan image info list.</param>
        /// <param name="scannedDate">The scanned date.</param>
        /// <param name="outputDirPath">The output directory path.</param>
        /// <param name="param">The param.</param>
        /// <param name="applicationSettingService">The application setting service.</param>
        /// <param name="shouldOverwirte">_overwrittingFlg.</param>
        /// <param name="shouldCreatePreFolder">_createPreFolderFlg.</param>
        /// <returns>task.</returns>
        private static async Task<ImageConvertResult> Convert(IImageConverter imageConverter, List<ScanImageInfo> scanImageInfoList, System.DateTime scannedDate, string outputDirPath, FileActionParam param, ApplicationSettingService applicationSettingService, bool shouldOverwirte = false, bool shouldCreatePreFolder = false)
        {
            // Conversion options are copied one to one from the user's FileConvertOption. This
            // builder is built and attached to the main request further down.
            var outputFileParam = CSDKParam.CreateBuilder()
                .SetIsSearchable(param.FileConvertOption.IsSearchable)
                .SetEnableMrc(param.FileConvertOption.EnableMrc)
                .SetPdfCompatibility(param.FileConvertOption.PdfCompatibility)
                .SetPDFAuthor(param.FileConvertOption.PDFAuthor)
                .SetPDFCreator(param.FileConvertOption.PDFCreator)
                .SetPDFKeywords(param.FileConvertOption.PDFKeywords)
                .SetPDFProducer(param.FileConvertOption.PDFProducer)
                .SetPDFTitle(param.FileConvertOption.PDFTitle)
                .SetPDFSubject(param.FileConvertOption.PDFSubject)
                .SetTxtEncode(param.FileConvertOption.TxtEncode)
                .SetIsHTML40(param.FileConvertOption.IsHTML40)
                .SetRtfCompatibility(param.FileConvertOption.RtfCompatibility);

            // OCR languages are appended in list order; an empty list adds none.
            foreach (var lang in param.FileConvertOption.OCRLanguagesList)
            {
                outputFileParam.AddOCRLanguages(lang);
            }

            // This builder is changed throughout the method, and the document-split branch reads
            // its PagesPerFile back, so the order of the setter calls matters.
            var builder = ImageFormatConvertParam.CreateBuilder();
            builder.SetOutputDirectory(outputDirPath);
            builder.SetOutputFileType(param.FileSaveSetting.FileTypeOption);
            builder.SetCompressionLevel(param.FileSaveSetting.CompressionLevel);
            builder.SetShouldOverwrite(shouldOverwirte);
            builder.SetShouldCreatePrefolder(shouldCreatePreFolder);

            // The stored password is applied only when IsPassword is true; otherwise it is ignored
            // even if set.
            if (param.FileSaveSetting.IsPassword)
            {
                builder.SetPassword(param.FileSaveSetting.Password);
            }

            builder.SetCsdkParameter(outputFileParam.Build());
            builder.SetUseHighCompressionModeForPdf(param.UseHighCompressionModeForPdf);
            // The scan date is passed as text from DateTime.ToString(), so its format follows the
            // current culture.
            builder.SetScannedDate(scannedDate.ToString());
            builder.SetScanTotalCountForMacro(applicationSettingService.AppSetting.ScanTotalCountForMacro);

            // Create barcode utility supported PDF when all pages are scanned with supported devices
            bool shouldCreateSearchablePdf = false;
            // ModelName is overwritten on each page, so when every page qualifies it ends as the
            // last page's model and becomes the barcode key. A page with null device info yields
            // an empty string, and an empty list leaves the flag false.
            string ModelName = string.Empty;
            foreach (var item in scanImageInfoList)
            {
                ModelName = item.ScannedDeviceInfo?.ModelName ?? string.Empty;
                if (item.IsScannedWithBarcodeUtilitySupportedDevice)
                {
                    shouldCreateSearchablePdf = true;
                }
                else
                {
                    // One page from an unsupported device clears the flag and stops the loop, so
                    // the barcode-supported PDF is requested only when every page qualifies.
                    shouldCreateSearchablePdf = false;
                    break;
                }
            }

            if (shouldCreateSearchablePdf)
            {
                builder.SetCreateBarcodeUtilitySupportedPdf(true);
                builder.SetBarcodeUtilityKey(ModelName);
            }

            // DateCreated blocks are stripped once here, and every rule variant set below is
            // derived from this copy, not from the original rule.
            var fileNameRule = RemoveDateBlock(param.FileSaveSetting.FileNameRule);

            // This is the default pages per file; the split branches may override it.
            builder.SetPagesPerFile(param.FileSaveSetting.SplitOption.PagesCount);

            // This filter decides which pages become input files. If it stays null, a
            // blank-skipping filter is applied later.
            System.Func<ScanImageInfo, bool> scanedImageFilterFunc = null;

            // Splitting applies only when a split type is present and splitting is enabled;
            // otherwise naming depends on whether the file type holds many pages.
            if (param.FileSaveSetting.SplitOption.HasType && param.FileSaveSetting.SplitOption.Enabled)
            {
                switch (param.FileSaveSetting.SplitOption.Type)
                {
                    case FileSaveSplit.Types.SplitType.OnCount:
                        builder.SetPagesPerFile(param.FileSaveSetting.SplitOption.PagesCount);
                        // A number suffix is added only when more than one file can result. For
                        // example, PagesCount 3 with 7 pages gets a suffix, while PagesCount 10
                        // with 7 pages gets none. The count here includes blank pages.
                        if (param.FileSaveSetting.SplitOption.PagesCount < scanImageInfoList.Count)
                        {
                            builder.SetOutputFileNameRule(AddNumberBlock(fileNameRule));
                        }
                        else
                        {
                            builder.SetOutputFileNameRule(RemoveNumberBlock(fileNameRule));
                        }

                        // Splitting by count leaves blank pages out of the input.
                        scanedImageFilterFunc = ifi => !ifi.IsBlankPage;
                        break;
                    case FileSaveSplit.Types.SplitType.OnDocument:
                        // Count image page and blank image page
                        bool isDuplex = false;
                        bool is1To2 = false;
                        // A single duplex page is enough to treat the whole batch as duplex; the
                        // 1-to-2 check below works the same way.
                        foreach (var item in scanImageInfoList)
                        {
                            if (item.IsScannedDuplex)
                            {
                                isDuplex = true;
                                break;
                            }
                        }

                        foreach (var item in scanImageInfoList)
                        {
                            if (item.IsScanned1To2)
                            {
                                is1To2 = true;
                                break;
                            }
                        }

                        // Duplex and 1-to-2 each double the images per document. For example,
                        // DocumentsCount 2 gives 8 pages per file with both, 4 with one of them,
                        // and 2 with neither.
                        if (isDuplex && is1To2)
                        {
                            builder.SetPagesPerFile(param.FileSaveSetting.SplitOption.DocumentsCount * 4);
                        }
                        else if (isDuplex || is1To2)
                        {
                            builder.SetPagesPerFile(param.FileSaveSetting.SplitOption.DocumentsCount * 2);
                        }
                        else
                        {
                            builder.SetPagesPerFile(param.FileSaveSetting.SplitOption.DocumentsCount);
                        }

                        bool isBlankExist = false;
                        foreach (var item in scanImageInfoList)
                        {
                            if (item.IsBlankPage)
                            {
                                isBlankExist = true;
                                break;
                            }
                        }

                        // When any blank page exists, the converter is told to count blanks toward
                        // pages per file. This matches the filter below, which passes blank pages
                        // through.
                        if (isBlankExist)
                        {
                            builder.SetCountBlankPageForPagesPerFile(true);
                        }

                        // This reads back the pages per file just computed; more scanned pages
                        // than that means several output files, so the number block is added.
                        if (builder.PagesPerFile < scanImageInfoList.Count)
                        {
                            builder.SetOutputFileNameRule(AddNumberBlock(fileNameRule));
                        }
                        else
                        {
                            builder.SetOutputFileNameRule(RemoveNumberBlock(fileNameRule));
                        }

                        // Splitting by document keeps every page, blanks included, so that
                        // per-document page counts stay aligned.
                        scanedImageFilterFunc = ifi => true;
                        break;
                    // An unknown split type sets no file-name rule here, keeps pages per file at
                    // PagesCount, and falls back to the blank-skipping filter.
                    default:
                        break;
                }
            }
            else
            {
                // A multi-page format puts every page into one file, so no number suffix is used.
                // Pages per file is the full list count, blanks included.
                if (IsMutipleImagesDocument(param.FileSaveSetting.FileTypeOption))
                {
                    builder.SetOutputFileNameRule(RemoveNumberBlock(fileNameRule));
                    builder.SetPagesPerFile(scanImageInfoList.Count);
                }
                else
                {
                    // A single-image format writes one file per page, so a suffix is needed only
                    // for more than one non-blank page. For example, 3 pages with 1 blank make 2
                    // files and get a suffix.
                    if (scanImageInfoList.Where(ifi => !ifi.IsBlankPage).Count() > 1)
                    {
                        builder.SetOutputFileNameRule(AddNumberBlock(fileNameRule));
                    }
                    else
                    {
                        builder.SetOutputFileNameRule(RemoveNumberBlock(fileNameRule));
                    }
                }
            }

            // Any SourceFileName block forces the number block out, overriding whatever rule the
            // branches above chose.
            if (param.FileSaveSetting.FileNameRule.NameBlockList.Count(nb => nb.NamingType == NameBlock.Types.NamingTypeEnum.SourceFileName) > 0)
            {
                builder.SetOutputFileNameRule(RemoveNumberBlock(fileNameRule));
            }

            // The TIFF compression type is set only when the settings carry one.
            if (param.FileSaveSetting.HasTiffCompressionType)
            {
                builder.SetTiffCompressionType(param.FileSaveSetting.TiffCompressionType);
            }

            // This covers the non-split path and unknown split types: blank pages are skipped.
            if (scanedImageFilterFunc == null)
            {
                scanedImageFilterFunc = ifi => !ifi.IsBlankPage;
            }

            // Each kept page becomes one input entry. A null path becomes an empty string, the
            // angle is mapped to a rotation value, and the color depth is cast to uint.
            foreach (var imageFile in scanImageInfoList.Where(scanedImageFilterFunc))
            {
                var inputBuilder = InputFileInfo.CreateBuilder()
                    .SetFilePath(imageFile.FilePath ?? string.Empty)
                    .SetRotageDegree(ConvertAngle(imageFile.Angle))
                    .SetIsBlank(imageFile.IsBlankPage)
                    .SetColorDepth((uint)imageFile.ColorDepth);
                builder.AddInputFiles(inputBuilder.Build());
            }

            var imageFormatConvertParam = builder.Build();

            // The progress callback is empty, so progress reports from the converter are ignored.
            return await imageConverter.Convert(imageFormatConvertParam, result =>
            {
                // progress callback
            }, false, false);
        }

        /// <summary>
        /// Determines whether this instance is mutiple images document the specified fileType.
        /// </summary>
        /// <param name="fileType">File type.</param>
        /// <returns>true:fileType is mutiple images document</returns>
        private static bool IsMutipleImagesDocument(FileType fileType)
        {
            // PDF, TIFF, RTF, Pptx and Docx count as multi-page containers; any other type is
            // written one image per file.
            if (fileType == FileType.PDF || fileType == FileType.TIFF || fileType == FileType.RTF || fileType == FileType.Pptx || fileType == FileType.Docx)
            {
                return true;
            }

            return false;
        }

        private static InputFileInfo.Types.RotateDegree ConvertAngle(int rotate)
        {
            // Only exact right angles map to their rotation value.
            switch (rotate)
            {
                case 0:
                    return InputFileInfo.Types.RotateDegree.RotateDegree0;
                case 90:
                    return InputFileInfo.Types.RotateDegree.RotateDegree90;
                case 180:
                    return InputFileInfo.Types.RotateDegree.RotateDegree180;
                case 270:
                    return InputFileInfo.Types.RotateDegree.RotateDegree270;
                // Any other value, such as a negative angle or 360, falls back to no rotation.
                default:
                    return InputFileInfo.Types.RotateDegree.RotateDegree0;
            }
        }

        private static FileNameRule RemoveNumberBlock(FileNameRule fileNameRule)
        {
            // Protocol Buffers messages are immutable, so the rule is copied to a builder,
            // cleared, and refilled; the input rule is left unchanged.
            var nameRuleBuilder = fileNameRule.ToBuilder();
            nameRuleBuilder.ClearNameBlock();

            // Every WithPageNumber block is dropped, and the other blocks keep their order.
            foreach (var nb in fileNameRule.NameBlockList.Where(nb => nb.NamingType != NameBlock.Types.NamingTypeEnum.WithPageNumber))
            {
                nameRuleBuilder.AddNameBlock(nb);
            }

            return nameRuleBuilder.Build();
        }

        private static FileNameRule AddNumberBlock(FileNameRule fileNameRule)
        {
            var nameRuleBuilder = fileNameRule.ToBuilder();
            nameRuleBuilder.ClearNameBlock();

            // An existing number block keeps its position and settings; the loop copies every
            // block unchanged.
            bool hasNumberBlock = false;
            foreach (var nb in fileNameRule.NameBlockList)
            {
                if (nb.NamingType == NameBlock.Types.NamingTypeEnum.WithPageNumber)
                {
                    hasNumberBlock = true;
                }

                nameRuleBuilder.AddNameBlock(nb);
            }

            // A new block is appended only if none existed. For example, a rule with a single
            // prefix block becomes that prefix followed by "_" and the suffix number format.
            if (!hasNumberBlock)
            {
                nameRuleBuilder.AddNameBlock(NameBlock.CreateBuilder()
                .SetNamingType(NameBlock.Types.NamingTypeEnum.WithPageNumber)
                .SetBody(ValueObjects.FileNameRule.SuffixNumberFormat)
                .SetPreSeparator("_")
                .SetPostSeparator(string.Empty)
                .Build());
            }

            return nameRuleBuilder.Build();
        }

        private static FileNameRule RemoveDateBlock(FileNameRule fileNameRule)
        {
            var nameRuleBuilder = fileNameRule.ToBuilder();
            nameRuleBuilder.ClearNameBlock();

            // Only DateCreated blocks are dropped, and the remaining blocks keep their original
            // order.
            foreach (var nb in fileNameRule.NameBlockList.Where(nb => nb.NamingType != NameBlock.Types.NamingTypeEnum.DateCreated))
            {
                nameRuleBuilder.AddNameBlock(nb);
            }

            return nameRuleBuilder.Build();
        }
    }
}
