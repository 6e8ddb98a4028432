/*
 * Splits a sequence of scanned pages into batches according to a separation setting and lazily
 * yields the output file path for each batch, which the caller-supplied convertFunc converts into
 * one multi-page file. The method is an iterator, so no work runs until the result is enumerated,
 * and conversion happens batch by batch as the caller advances. Running counters for pages in the
 * current batch, the current page and the total page count are shared with the local
 * ImageFormatConvert function, which reports progress through the optional callback. A failed
 * conversion raises ElravoCoreException and ends the enumeration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Aspose.Imaging;
using Aspose.Imaging.FileFormats.Tiff;
using Aspose.Imaging.FileFormats.Tiff.Enums;
using Aspose.Imaging.ImageOptions;
using Google.ProtocolBuffers.FieldAccess;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Libraries.Common.Converter;
using static Elravo.Libraries.Common.Imprinter.BsAdditionalImageProcessing;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.WinDesktop;
using Brush = System.Drawing.Brush;
using Color = System.Drawing.Color;
using Exception = System.Exception;
using Image = System.Drawing.Image;
using Matrix = System.Drawing.Drawing2D.Matrix;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using Newtonsoft.Json;
using EmfAsposeImage = Aspose.Imaging.Image;

// ReSharper disable InconsistentNaming
// ReSharper disable ConvertToUsingDeclaration

namespace Elravo.Libraries.Converter
{
    // ReSharper disable once InconsistentNaming
    public partial class ImageConverter : ErrorBase, IImageConverter
    {
        // ReSharper disable once InconsistentNaming
        private IEnumerable<string> ConvertImageStreamFileListToMultiPageFormatFileBySeparationSetting(
            IEnumerable<InputFileInfo> srcInputFiles,
            ImageFormatConvertParam param,
            CancellationToken token,
            Func<ImageFormatConvertParam, Tuple<ElravoCoreErrorCode, string>> convertFunc,
            Action<ImageConvertCallbackResult> callback = null)
        {
            // This trace runs on the first MoveNext, not when the method is called.
            LogOutput.LogWriteAsync(LogOutput.Event.Info, "", LogOutput.TypeMethodTrace, null,
                LogOutput.oc(srcInputFiles, param, token, convertFunc)).Wait();

            // When the caller supplies no name blocks, the default output name comes from the file
            // name of the first valid image, minus its extension.
            string firstValidImagefile = GetFirstValidImageFilePath(param);
            string fileNameWithoutExt = Path.GetFileNameWithoutExtension(firstValidImagefile);

            if (param.OutputFileNameRule.NameBlockCount == 0)
            {
                // MERGED_PDF output takes the plain PDF extension, so a merged result still ends
                // in the PDF extension rather than one of its own.
                param = param.ToBuilder().SetOutputFileNameRule(NameRuleUtility.CreateFileNameRule(
                    NameRuleUtility.CreateTypicalNameBlockList(null, fileNameWithoutExt, null),
                    (param.OutputFileType != Elravo.Common.Descriptor.Element.FileType.MERGED_PDF ? GetExtension(
                        param.OutputFileType) :
                        GetExtension(Elravo.Common.Descriptor.Element.FileType.PDF)))).Build();
            }

            // A missing setting falls back to OFF, which yields all pages as a single file.
            SeparationSetting separationSetting =
                param.SeparationSetting ??
                SeparationSetting.CreateBuilder()
                    .SetType(SeparationType.OFF)
                    .Build();

            // Counts the non-blank pages in the batch being collected; with PAGE_NUMBER it can
            // also count blanks. Resetting it to zero marks the start of a new batch.
            var convertedPagesCount = 0;
            var currentPage = 0;
            // Sum of converted, blank and removed separator pages, reported to the callback as
            // TotalPage.
            var totalPageCount = 0;
            ImageSourceContainer imageSourceData = null;
            var fileIndex = 0;

            foreach (InputFileInfo src in srcInputFiles)
            {
                // Cancellation is checked once per page and throws OperationCanceledException out
                // of the enumeration.
                token.ThrowIfCancellationRequested();
                if (convertedPagesCount == 0)
                    imageSourceData = new ImageSourceContainer();
                // Blank pages never enter a batch; they only add to the total.
                if (!src.IsBlank)
                {
                    imageSourceData.intputFiles.Add(src);
                    convertedPagesCount++;
                }
                else
                {
                    totalPageCount++;
                }

                currentPage++;
                var isSourceImageCreated = false;
                string ocrValue;
                string barcodeValue;

                switch (separationSetting.Type)
                {
                    case SeparationType.OFF:
                        // srcInputFiles is enumerated again here and in ElementAt, so it must
                        // produce the same sequence on every pass.
                        isSourceImageCreated = currentPage == srcInputFiles.Count();
                        break;
                    case SeparationType.BLANK_PAGE:
                        LogOutput.LogWriteAsync(LogOutput.Event.Debug,
                            $"Separation page info: PageIndex: {currentPage} Is blank page: {src.IsBlank}", LogOutput.TypeAnalysis, null,
                            LogOutput.oc(srcInputFiles, param, token, convertFunc));

                        // In duplex mode a split needs both sides of a sheet blank: an even page
                        // that is blank and whose previous page (index fileIndex - 1) is also
                        // blank. In simplex, pages A, blank, B yield [A] at page 2 and [B] at page
                        // 3.
                        isSourceImageCreated = (param.IsDuplex
                            ? currentPage % 2 == 0 && src.IsBlank &&
                            srcInputFiles.ElementAt(fileIndex -
                                1).IsBlank
                            : src.IsBlank) ||
                            currentPage == srcInputFiles.Count();
                        break;
                    case SeparationType.PAGE_NUMBER:
                        // With PagesPerFile = 2, pages A, B, C give [A, B] at page 2 and [C] at
                        // the last page. If blanks are counted, A, blank, B gives [A] and then
                        // [B].
                        if (src.IsBlank && param.CountBlankPageForPagesPerFile)
                            convertedPagesCount++;
                        isSourceImageCreated = (convertedPagesCount >= param.PagesPerFile ||
                            currentPage == srcInputFiles.Count());
                        break;
                    case SeparationType.SPLIT_ZONAL_OCR:
                        if (!src.IsBlank)
                        {
                            // The page added above is taken out again, because whether it belongs
                            // to the current batch or the next one is decided only after matching.
                            imageSourceData.intputFiles.Remove(src);
                            convertedPagesCount--;
                        }

                        // The value comes from the OCR area whose Guid equals the selected id. A
                        // null result becomes an empty string before it is compared.
                        ocrValue = metadataValueEncryptService.Decrypt(
                            src.Metadata?.ZonalOcrAreaSettingList?.FirstOrDefault(p =>
                                p.Guid == separationSetting.ZonalOcrSetting.SelectedId)?.Value) ?? String.Empty;

                        LogOutput.LogWriteAsync(LogOutput.Event.Debug,
                            $"Separation page info: PageIndex: {currentPage} OCR value: {ocrValue}", LogOutput.TypeAnalysis, null,
                            LogOutput.oc(srcInputFiles, param, token, convertFunc));
                        isSourceImageCreated =
                            IsStringMatched(ocrValue, separationSetting.ZonalOcrSetting.CompareValue,
                                separationSetting.ZonalOcrSetting.CompareType, true);
                        break;
                    case SeparationType.SPLIT_BARCODE:
                        if (!src.IsBlank)
                        {
                            imageSourceData.intputFiles.Remove(src);
                            convertedPagesCount--;
                        }

                        // "Barcode-Auto" takes the first scanned barcode area; any other id
                        // selects the configured barcode area with that Guid.
                        barcodeValue = (separationSetting.BarcodeSetting.SelectedId == "Barcode-Auto"
                            ? metadataValueEncryptService.Decrypt(
                                src.Metadata?.ScanBarcodeAreaList?.FirstOrDefault()?.Value)
                            : metadataValueEncryptService.Decrypt(
                                src.Metadata?.BarcodeAreaSettingList?.FirstOrDefault(p =>
                                    p.Guid == separationSetting.BarcodeSetting.SelectedId)?.Value)) ??
                            String.Empty;

                        LogOutput.LogWriteAsync(LogOutput.Event.Debug,
                            $"Separation page info: PageIndex: {currentPage} Barcode value: {barcodeValue}", LogOutput.TypeAnalysis, null,
                            LogOutput.oc(srcInputFiles, param, token, convertFunc));
                        isSourceImageCreated = IsStringMatched(barcodeValue,
                            separationSetting.BarcodeSetting.CompareValue,
                            separationSetting.BarcodeSetting.CompareType,
                            separationSetting.BarcodeSetting.ShouldUseCompareValue);
                        break;
                }

                // On a split, the batch collected so far is converted. The split page itself is
                // not in it, since for SPLIT modes it was removed above and a blank is never
                // added.
                if (isSourceImageCreated)
                {
                    if (imageSourceData?.intputFiles?.Count > 0)
                        yield return ImageFormatConvert(imageSourceData.intputFiles);

                    // The container is not replaced here; the next page starts a new one, either
                    // at the top of the loop or in the SPLIT branches below.
                    convertedPagesCount = 0;
                }

                // A SPLIT page goes back into a batch if it did not match, or if it matched but
                // separator pages are kept. A kept separator therefore becomes the first page of
                // the next batch.
                if ((separationSetting.Type == SeparationType.SPLIT_ZONAL_OCR &&
                        (!isSourceImageCreated ||
                        !separationSetting.ZonalOcrSetting.ShouldRemoveSeparatorPage)) ||
                    (separationSetting.Type == SeparationType.SPLIT_BARCODE &&
                        (!isSourceImageCreated ||
                        !separationSetting.BarcodeSetting.ShouldRemoveSeparatorPage))
                   )
                {
                    // On the first page the container created at the top of the loop is used as
                    // is.
                    if (convertedPagesCount == 0 && currentPage != 1)
                        imageSourceData = new ImageSourceContainer();

                    if (!src.IsBlank)
                    {
                        imageSourceData.intputFiles.Add(src);
                        convertedPagesCount++;
                    }


                    // SPLIT modes never match on the last page by themselves, so the remaining
                    // batch is flushed here.
                    if (currentPage == srcInputFiles.Count() &&
                        imageSourceData?.intputFiles?.Count > 0)
                    {
                        yield return ImageFormatConvert(imageSourceData.intputFiles);
                    }
                }
                else if ((((separationSetting.Type == SeparationType.SPLIT_ZONAL_OCR &&
                        isSourceImageCreated) &&
                        separationSetting.ZonalOcrSetting.ShouldRemoveSeparatorPage)
                        || ((separationSetting.Type == SeparationType.SPLIT_BARCODE &&
                        isSourceImageCreated) &&
                        separationSetting.BarcodeSetting.ShouldRemoveSeparatorPage))
                       )
                {
                    // A matched separator that is removed is left out of every batch. The
                    // container is still reset so the last-page check below does not convert the
                    // batch that was already yielded.
                    if (convertedPagesCount == 0 && currentPage != 1)
                        imageSourceData = new ImageSourceContainer();
                    if (!src.IsBlank)
                    {
                        // The dropped page is reported with its zero-based index and TotalPage 0.
                        // A blank separator is not reported, because it was already counted as
                        // blank.
                        callback?.Invoke(new ImageConvertCallbackResult
                        {
                            CurPage = fileIndex,
                            FilePath = src.FilePath,
                            TotalPage = 0,
                        });
                        totalPageCount++;
                    }

                    if (currentPage == srcInputFiles.Count() &&
                        imageSourceData?.intputFiles?.Count > 0)
                    {
                        yield return ImageFormatConvert(imageSourceData.intputFiles);
                    }
                }

                fileIndex++;
            }

            // This end trace is written only if the caller enumerates every file.
            LogOutput.LogWriteAsync(LogOutput.Event.End, "End of all files", LogOutput.TypeMethodTrace, null,
                LogOutput.oc(srcInputFiles)).Wait();

            // Local function to convert the collected pages into one output file
            string ImageFormatConvert(List<InputFileInfo> file)
            {
                // Copies the shared parameters but replaces the input list with just this batch.
                ImageFormatConvertParam newParam = param.ToBuilder()
                    .ClearInputFiles().AddRangeInputFiles(file).Build();

                // The batch is added to the total before conversion, so the callback's TotalPage
                // includes the file being reported.
                totalPageCount += file.Count;
                var result = convertFunc(newParam);
                var opResult = new
                {
                    errorCode = result.Item1,
                    convertedFilePath = result.Item2
                };

                if (opResult.errorCode == ElravoCoreErrorCode.Success)
                {
                    // CurPage carries the batch page count at the moment of conversion, not a page
                    // index.
                    callback?.Invoke(new ImageConvertCallbackResult()
                    {
                        CurPage = convertedPagesCount,
                        FilePath = opResult.convertedFilePath,
                        TotalPage = totalPageCount,
                    });
                    return opResult.convertedFilePath;
                }

                // Throwing inside the iterator ends the enumeration, and batches already yielded
                // remain on disk.
                throw new ElravoCoreException(opResult.errorCode);
            }
        }
    }
}
