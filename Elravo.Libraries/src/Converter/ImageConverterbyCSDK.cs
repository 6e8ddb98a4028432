/*
 * Uses a CSDK OCR engine, Aspose.Imaging and WPF imaging for three jobs: turning scanned PDFs into
 * searchable PDFs in place, deskewing image files in place, and reporting what conversions are
 * available. ConvertPDFToSearchablePDF copies each PDF to a temp backup, then OCRs page by page
 * and writes the text layer back into the same path. On any failure or cancellation it restores
 * the backup. AutoRotateFiles preprocesses each image into a temp file and re-encodes JPEG and
 * TIFF results over the original, carrying over extra color profiles. CSDK failures become
 * ElravoCoreException codes, and the obsolete Convert overloads map the old parameter type onto
 * ImageFormatConvertParam.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Aspose.Imaging;
using Aspose.Imaging.FileFormats.Tiff;
using Aspose.Imaging.FileFormats.Tiff.Enums;
using Aspose.Imaging.FileFormats.Tiff.TiffTagTypes;
using Aspose.Imaging.ImageOptions;
using Kofax.OmniPageCSDK.ArgTypes;
using Kofax.OmniPageCSDK.Objects;
using Kofax.OmniPageCSDK.RecPDF;
using Elravo.Common;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.WinDesktop.Util;

namespace Elravo.Libraries.Converter
{
    /// <summary>
    /// Convert image file
    /// </summary>
    public partial class ImageConverter : ErrorBase, IImageConverter
    {
        public ImageConverter()
        {
            // Each instance gets its own token source, and the last error starts at Normal so
            // callers reading GetLastErrorInfo before any operation see no error.
            cancellationTokenSource = new CancellationTokenSource();
            SetLastErrorInfo(ElravoCoreErrorCode.Normal);
        }

        /// <summary>
        /// OCR Language parameter
        /// </summary>
        /// <param name="ocrLanguagesList"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        private LANGUAGES[] CreateLanguageParameter(IList<string> ocrLanguagesList, LANGUAGE_CODE code = LANGUAGE_CODE.LANGUAGE_ISO3)
        {
            // Maps language codes to CSDK LANGUAGES values in input order; with the default ISO3
            // code, a two-entry list such as two three-letter codes yields a two-element array. A
            // null list throws NullReferenceException at Count.
            List<LANGUAGES> langsList = new List<LANGUAGES>();
            // An empty list does not mean "no language". It becomes the pair LANGUAGE_NULL plus
            // AUTO, which leaves detection to the engine.
            if (ocrLanguagesList.Count == 0)
            {
                langsList.Add(LANGUAGES.LANGUAGE_NULL);
                langsList.Add(LANGUAGES.AUTO);
            }
            else
            {
                foreach (var lang in ocrLanguagesList)
                {
                    // Each code goes through Languages.Find using the chosen code scheme, so the
                    // list must use that scheme's codes.
                    langsList.Add(Languages.Find(code, lang));
                }
            }
            return langsList.ToArray();

        }

        /// <summary>
        /// スキャンされたPDFをOCRして、サーチャブルPDFに変換する。
        /// </summary>
        /// <param name="srcPDFFileList">スキャンされたPDFファイルのリスト</param>
        /// <param name="param">変換パラメータ</param>
        /// <param name="callback">コールバック</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns></returns>
        public async Task<ImageConvertResult> ConvertPDFToSearchablePDF(ImageFormatConvertParam param, List<string> srcPDFFileList, Action<ImageConvertCallbackResult> callback, System.Threading.CancellationToken token)
        {
            // The combined result starts as Normal with an empty list and only collects the
            // outputs of files that succeed.
            ImageConvertResult totalResult = new ImageConvertResult()
            {
                ErrorInfo = new ElravoErrorInfo(),
                FileList = new List<string>()
            };

            // Files are processed one at a time, in list order, and all share the callback and
            // cancellation token.
            foreach (string srcPdf in srcPDFFileList)
            {
                var result = await ConvertPDFToSearchablePDF(param, srcPdf, callback, token).ConfigureAwait(false);
            
                // Processing stops at the first file whose result is not Normal. For three files
                // where the second fails, FileList holds only the first file's paths and ErrorInfo
                // is the second file's. Exceptions from the single-file overload are not caught
                // here, so they propagate to the caller.
                if (result.ErrorInfo.ElravoCoreErrorCode != ElravoCoreErrorCode.Normal)
                {
                    totalResult.ErrorInfo = result.ErrorInfo;
                    break;
                }
                totalResult.FileList.AddRange(result.FileList);
            }
            return totalResult;
        }


        /// <summary>
        /// スキャンされたPDFをOCRして、サーチャブルPDFに変換する。
        /// </summary>
        /// <param name="srcPDFFilePath">スキャンされたPDFファイルのパス</param>
        /// <param name="param">変換パラメータ</param>
        /// <param name="callback">コールバック</param>
        /// <param name="token">キャンセルトークン</param>
        public async Task<ImageConvertResult> ConvertPDFToSearchablePDF(ImageFormatConvertParam param, string srcPDFFilePath, Action<ImageConvertCallbackResult> callback, System.Threading.CancellationToken token)
        {
            await LogOutput
                .LogWriteAsync( LogOutput.Event.Start, 
                "in ConvertPDFToSearchablePDF",
                LogOutput.TypeCritical, 
                null,
                param, srcPDFFilePath )
                .ConfigureAwait(false);

            // Returned unchanged with an empty FileList when OCR is unavailable, so callers cannot
            // tell "skipped" from "nothing produced" by ErrorInfo alone.
            ImageConvertResult result = new ImageConvertResult()
            {
                ErrorInfo = new ElravoErrorInfo(),
                FileList = new List<string>()
            };

            if (!IsOCRAvailable)
            {
                // OCR機能がないときはなにもしない
                return result;
            }

            // Stays empty until the backup copy exists. The finally block uses this to decide
            // whether there is anything to restore, so failures before the copy leave the source
            // untouched.
            string backupOriginalFilePath = string.Empty;

            // Cleared only in the catch blocks. The finally block reads it to choose between
            // discarding the backup and restoring it.
            bool convertSuccess = true;

            bool alreadyRecognized = false;
            int cnt = 0;
            try
            {
                // Opens the PDF only to read its page count and whether it already has a text
                // layer. The document and manager are disposed before any page is OCRed.
                using (var manager = Kofax.OmniPageCSDK.RecPDF.RecPDF.Initialize())
                {
                    using (Kofax.OmniPageCSDK.RecPDF.Document doc = manager.OpenDocument(srcPDFFilePath))
                    {
                        cnt = (int)doc.PageCount;
                        // A PDF that already contains text skips OCR entirely but is still added
                        // to FileList as a successful output.
                        if (doc.HasText)
                        {
                            alreadyRecognized = true;
                        }
                    }
                }
                if (!alreadyRecognized)
                {
                    using (var settings = new SettingCollection())
                    {
                        // Settings are applied in this order: defaults first, then the languages
                        // from the parameter, then the maximum-pixel limits. Each step overrides
                        // what came before it.
                        settings.SetDefaults();
                        settings.Languages.Current = CreateLanguageParameter(param.CsdkParameter.OCRLanguagesList);
                        settings.SetImageMaxPixelParameters();
                        token.ThrowIfCancellationRequested();

                        // 読み取り専用属性を外す。
                        var att = File.GetAttributes(srcPDFFilePath);
                        // MakeSearchable writes into the source path itself, so a read-only source
                        // must be made writable first.
                        att = att & (~FileAttributes.ReadOnly);
                        File.SetAttributes(srcPDFFilePath, att);

                        // キャンセル、または失敗した場合に備えて、元ファイルのバックアップを作る。
                        var backupTempPath = Path.GetTempFileName();
                        // The source is copied to a fresh temp file before any page is modified. A
                        // cancel or error part-way through can then put back the original bytes.
                        File.Copy(srcPDFFilePath, backupTempPath, true);
                        backupOriginalFilePath = backupTempPath;

                        // Pages are indexed from the CSDK first-page constant up to, but not
                        // including, the page count read earlier.
                        for (int i = Kofax.OmniPageCSDK.ArgTypes.RecAPIConstants.IMGF_FIRSTPAGE; i < cnt; i++)
                        {
                            // Checked before every page. A cancellation throws
                            // OperationCanceledException, which the generic catch converts, and
                            // the backup is then restored.
                            token.ThrowIfCancellationRequested();

                            // Load page
                            using (var page = new Kofax.OmniPageCSDK.Objects.Page(srcPDFFilePath, i, settings))
                            {
                                // Each page is loaded from the source path with the shared
                                // settings, preprocessed, then recognized. The processed image is
                                // used for the searchable layer.
                                page.Preprocess();

                                // OCR
                                page.Recognize();

                                // ここでサーチャブルPDFにする。
                                using (var pdfArea = page[IMAGEINDEX.REC_RECIMG_PROCESSED])
                                {
                                    // Writes the recognized text for page i back into the same PDF
                                    // file, so the file is modified page by page.
                                    pdfArea.MakeSearchable(srcPDFFilePath, i);
                                }

                                // Reports progress after each page as i + 1 of cnt, with no
                                // exception.
                                callback?.Invoke(new ImageConvertCallbackResult(srcPDFFilePath, i + 1, cnt, null));
                            }
                        }
                    }
                }
                // Reached only when no exception occurred, whether OCR ran or was skipped.
                result.FileList.Add(srcPDFFilePath);
            }
            catch (CSDKException cex)
            {
                // CSDKライブラリで発生した例外処理

                this.CleanupCSDK();
                // Marking failure here makes the finally block put the backup back over the partly
                // modified PDF, after this catch rethrows.
                convertSuccess = false;

                // ログ
                await LogOutput
                    .LogWriteAsync(LogOutput.Event.Error, "CSDK exception has occurd",
                    LogOutput.TypeCritical, null,
                    cex, param)
                    .ConfigureAwait(false);

                // The code is read from the engine's last error rather than from the caught
                // exception. The low-memory warning becomes InsufficientMemory, and every other
                // code becomes CSDKError with the code text in the message.
                switch (Engine.RECERR)
                {
                    case RECERR.REC_W_MEMORY_EMPTY:    // Warning: Library allocated low memory when performing function
                        throw new ElravoCoreException(cex,
                            ElravoCoreErrorCode.InsufficientMemory, "CSDK operation is failed by Low memory.");
                }

                // CSDKエラーコード
                throw new ElravoCoreException(cex,
                    ElravoCoreErrorCode.CSDKError,
                    "CSDK Erorr Code : " + Engine.RECERR.ToString());
            }
            catch (Exception ex)
            {
                // Covers cancellation and file-system errors as well as the rest. All are wrapped
                // as ImageConvert / ConvertFileFailed.
                this.CleanupCSDK();
                convertSuccess = false;
                throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.ImageConvert, MinorCode.ConvertFileFailed);
            }
            finally
            {
                // Runs after either catch has thrown, so the restore happens before the exception
                // reaches the caller.
                if (!string.IsNullOrEmpty(backupOriginalFilePath))
                {
                    // On success the backup is simply discarded. On failure the modified file is
                    // deleted and the backup is moved back to the original path.
                    if (convertSuccess)
                    {
                        File.Delete(backupOriginalFilePath);
                    }
                    else
                    {
                        // １．元ファイルを削除
                        File.Delete(srcPDFFilePath);

                        // ２．バックアップファイルを元ファイルのパスに移動
                        File.Move(backupOriginalFilePath, srcPDFFilePath);
                    }
                }
            }

            

            return result;
        }

        /// <summary>
        /// OCRをインストールされているときは、OCR能力つきのCapabilityをチェックして返す
        /// </summary>
        /// <returns></returns>
        public async Task<ImageConvertCapability> GetCapability()
        {
            // Builds the capability lazily on a thread-pool task. OCR is enabled first if it is
            // not already available.
            await LogOutput.LogWriteAsync(LogOutput.Event.Start, string.Empty).ConfigureAwait(false);
            try
            {
                await Task.Run(async () =>
                {
                    // Enabling OCR before the capability is built decides which input and output
                    // lists the capability gets.
                    if (!IsOCRAvailable)
                    {
                        await EnableOCR().ConfigureAwait(false);
                    }

                    // The capability is cached in a field after the first successful build. Later
                    // calls return the same object even if OCR availability changes afterwards.
                    if (capability == null)
                    {
                        capability = new ImageConvertCapability(
                            new SupportedImageConvertFileType(
                                IsOCRAvailable ? ImageConverter.supportedInputWithCSDK : ImageConverter.supportedInput,
                                IsOCRAvailable ? ImageConverter.supportedOutputWithCSDK : ImageConverter.supportedOutput
                            ),
                            OCRSupportLanguages,
                            IsOCRAvailable
                        );
                    }
                }).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Any failure, including one from EnableOCR, is recorded as ConvertFileFailed and
                // logged, then rethrown wrapped in an ElravoCoreException.
                SetLastErrorInfo(ElravoCoreErrorCode.ConvertFileFailed);
                await LogOutput.LogWriteAsync(LogOutput.Event.Error ,"",
                    LogOutput.TypeCritical, GetLastErrorInfo()).ConfigureAwait(false);
                throw new ElravoCoreException(ex, ElravoCoreErrorCode.ConvertFileFailed);
            }

            // The cached capability is logged on every successful call.
            await LogOutput.LogWriteAsync( LogOutput.Event.Info, "", LogOutput.TypeMethodTrace, null, capability).ConfigureAwait(false);
            return capability;
        }

        /// <summary>
        /// スキャン日時を取得する。取得できない場合は最初の有効なファイルの作成日時、それもない場合は現在日時を返す
        /// </summary>
        /// <param name="param"></param>
        /// <param name="firstValidImagePath"></param>
        /// <returns></returns>
        private static DateTime GetFirstFileCreationOrScannedDate(ImageFormatConvertParam param, string firstValidImagePath)
        {
            DateTime date;
            // A parseable ScannedDate always wins. It is parsed with DateTime.TryParse, which uses
            // the current culture.
            if (!DateTime.TryParse(param.ScannedDate, out date))
            {
                // An empty path, which GetFirstValidImageFilePath returns when every input is
                // blank, falls back to the current local time.
                if (string.IsNullOrEmpty(firstValidImagePath))
                {
                    date = DateTime.Now;
                }
                else
                {
                    // Otherwise the creation time of the first non-blank input is used as the
                    // date.
                    date = File.GetCreationTime(firstValidImagePath);
                }
            }
            return date;
        }

        /// <summary>
        /// 白紙ではない最初の入力ファイルのパスを取得する。すべて白紙の場合は空文字を返す
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private static string GetFirstValidImageFilePath(ImageFormatConvertParam param)
        {
            // Set only once a blank file has been seen in the loop. It separates "every input is
            // blank" from a list that cannot be read.
            bool allBlank = false;
            try
            {
                // First throws on an empty list, and the catch turns that into InputFileNotFound,
                // as it does any other failure while reading the list.
                var firstFile = param.InputFilesList.First();
                if (!firstFile.IsBlank)
                {
                    return firstFile.FilePath;
                }
                // The loop starts again from the first entry, so the first file is checked twice.
                // The first non-blank path found is returned.
                foreach (InputFileInfo info in param.InputFilesList)
                {
                    if (!info.IsBlank)
                    {
                        return info.FilePath;
                    }
                    allBlank = true;
                }
            }
            catch
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.InputFileNotFound);
            }
            if (allBlank)
            {
                // An all-blank list yields an empty string rather than an error, and
                // GetFirstFileCreationOrScannedDate handles that case.
                return string.Empty;
            }
            throw new ElravoCoreException(ElravoCoreErrorCode.InputFileNotFound);
        }

        [Obsolete("Don't use this for new code. only for backward compatibility")]
        public async Task<ImageConvertResult> Convert(ImageConvertParam param, string password = null)
        {
            // Forwards to the callback overload with a no-op callback, so progress reports are
            // simply dropped.
            return await Convert(param, (ImageConvertCallbackResult arg) => { }, password).ConfigureAwait(false);
        }

        [Obsolete("Don't use this for new code. only for backward compatibility")]
        public async Task<ImageConvertResult> Convert(ImageConvertParam param, Action<ImageConvertCallbackResult> callback, string password = null)
        {
            // A null password becomes an empty string. Only the output directory and password are
            // carried over, along with the input files.
            var builder = new ImageFormatConvertParam.Builder()
                .SetOutputDirectory(param.DstDir)
                .SetPassword(password ?? string.Empty);
            foreach (var srcFile in param.SrcFiles)
            {
                // Each source path becomes an InputFileInfo holding just the path, so its blank
                // flag and other properties keep the builder's defaults.
                var fileBuilder = InputFileInfo.CreateBuilder();
                fileBuilder.SetFilePath(srcFile);
                builder.AddInputFiles(fileBuilder.Build());
            }

            // Single-image formats are forced to one page per file, and so are the SinglePage PDF
            // and TIFF variants. Plain PDF and TIFF keep the builder's default page grouping. Any
            // other value sets no output type.
            switch (param.DstFileType)
            {
                case ImageFileType.BMP:
                    builder.SetOutputFileType(FileType.BMP);
                    builder.SetPagesPerFile(1);
                    break;
                case ImageFileType.GIF:
                    builder.SetOutputFileType(FileType.GIF);
                    builder.SetPagesPerFile(1);
                    break;
                case ImageFileType.JPEG:
                    builder.SetOutputFileType(FileType.JPEG);
                    builder.SetPagesPerFile(1);
                    break;
                case ImageFileType.PDF:
                    builder.SetOutputFileType(FileType.PDF);
                    break;
                case ImageFileType.PNG:
                    builder.SetOutputFileType(FileType.PNG);
                    builder.SetPagesPerFile(1);
                    break;
                case ImageFileType.TIFF:
                    builder.SetOutputFileType(FileType.TIFF);
                    break;
                case ImageFileType.SinglePagePDF:
                    builder.SetOutputFileType(FileType.PDF);
                    builder.SetPagesPerFile(1);
                    break;
                case ImageFileType.SinglePageTIFF:
                    builder.SetOutputFileType(FileType.TIFF);
                    builder.SetPagesPerFile(1);
                    break;
            }

            // Delegates to the current Convert overload with both flags false.
            return await Convert(builder.Build(), callback, false, false).ConfigureAwait(false);
        }

        /// <summary>
        /// FileTypeからImageFormatに変換するDictionary
        /// </summary>
        private Dictionary<FileType, System.Drawing.Imaging.ImageFormat> FormatTypeDic = new Dictionary<FileType, System.Drawing.Imaging.ImageFormat>()
        {
            {FileType.BMP,ImageFormat.Bmp },
            {FileType.GIF,ImageFormat.Gif },
            {FileType.JPEG,ImageFormat.Jpeg },
            {FileType.PNG,ImageFormat.Png },
            {FileType.TIFF,ImageFormat.Tiff }
        };

        /// <summary>
        /// Deskews each image in place and returns the input paths in input order. A file whose
        /// processing fails is still returned and reported through the callback, unchanged.
        /// </summary>
        public async Task<List<string>> AutoRotateFiles(List<string> inputFiles, List<string> languagesForDetection, Action<string> callback)
        {
            List<string> outputPathList = new List<string>();
            List<string> tempFiles = new List<string>();
            try
            {
                using (var settings = new SettingCollection())
                {
                    settings.SetDefaults();
                    settings.Languages.Current = CreateLanguageParameter(languagesForDetection);

                    // Rotation is fixed at zero degrees while deskew is on, so only the skew
                    // correction changes the image.
                    settings.ImageRotation = IMG_ROTATE.O_0;
                    settings.ImageDeskew = IMG_DESKEW.DESKEW_ON;
                    settings.CompressionLevel = 5;
                    settings.SetImageMaxPixelParameters();

                    foreach (var inputFile in inputFiles)
                    {
                        var imfFormat = IMF_FORMAT.IMF_JPG;

                        // The file's detected type picks the CSDK save format. Unsupported types
                        // throw before the per-file handler, so the exception leaves the method
                        // instead of skipping the file.
                        switch (ImageFileTypeChecker.GetImageFileType(inputFile))
                        {
                            case ImageFileType.JPEG:
                                imfFormat = IMF_FORMAT.IMF_JPG;
                                break;
                            case ImageFileType.TIFF:
                                imfFormat = IMF_FORMAT.IMF_TIF;
                                break;
                            case ImageFileType.BMP:
                                imfFormat = IMF_FORMAT.IMF_BMP;
                                break;
                            case ImageFileType.GIF:
                                imfFormat = IMF_FORMAT.IMF_GIF;
                                break;
                            case ImageFileType.PNG:
                                imfFormat = IMF_FORMAT.IMF_PNG;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException("Input file is not supported.");
                        }

                        try
                        {
                            // An empty path is passed straight through to the output list and
                            // callback without processing.
                            if (!string.IsNullOrEmpty(inputFile))
                            {
                                // The extra color profiles are read from the original file before
                                // it is overwritten, so they can be written back into the result.
                                var extraColorProfileService = new ExtraColorProfileService();
                                var extraColorProfile = extraColorProfileService.Get(inputFile);

                                using (var page = new Kofax.OmniPageCSDK.Objects.Page(inputFile, Kofax.OmniPageCSDK.ArgTypes.RecAPIConstants.IMGF_FIRSTPAGE, settings))
                                {
                                    await LogOutput.LogWriteAsync(LogOutput.Event.Debug, "Now rotating", LogOutput.TypeMethodTrace, null, inputFile, page).ConfigureAwait(false);
                                    page.Preprocess();
                                    // GetTempFileName already returns a full path and creates the
                                    // file, so Combine returns that path unchanged. Each temp path
                                    // is tracked for deletion once the loop finishes.
                                    string tempFile = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
                                    tempFiles.Add(tempFile);
                                    // The processed page image is written to the temp file in the
                                    // source's format. Only the JPEG and TIFF branches below copy
                                    // it back over the input file.
                                    page[IMAGEINDEX.REC_RECIMG_PROCESSED].Save(tempFile, imfFormat, false, true);
                                    if (File.Exists(tempFile))
                                    {
                                        if (imfFormat == IMF_FORMAT.IMF_JPG)
                                        {
                                            // JPEG results are re-encoded through WPF so the mono
                                            // and color profile queries can be set in the
                                            // metadata. Profiles are added only when both exist.
                                            var encoder = new JpegBitmapEncoder();
                                            var metadata = new BitmapMetadata("jpg");
                                            if (extraColorProfile != null && extraColorProfile.monoColorProfile != null && extraColorProfile.colorColorProfile != null)
                                            {
                                                metadata.SetQuery(ExtraColorProfileService.MonoColorProfileQueryForJpeg, extraColorProfile.monoColorProfile);
                                                metadata.SetQuery(ExtraColorProfileService.ColorColorProfileQueryForJpeg, extraColorProfile.colorColorProfile);
                                            }
                                            // The temp file is read fully into memory and decoded
                                            // into a WriteableBitmap before the stream closes. The
                                            // input path is then opened with FileMode.Create,
                                            // which truncates the original before the encoder
                                            // writes it.
                                            using (var fs = new MemoryStream(File.ReadAllBytes(tempFile)))
                                            {
                                                var wbitmap = new WriteableBitmap(BitmapFrame.Create(fs));
                                                fs.Close();
                                                var frame = BitmapFrame.Create(wbitmap, null, metadata, null);
                                                encoder.Frames.Add(frame);
                                                using (var stream = new FileStream(inputFile, FileMode.Create, FileAccess.Write))
                                                {
                                                    encoder.Save(stream);
                                                }
                                            }
                                        }
                                        else if (imfFormat == IMF_FORMAT.IMF_TIF)
                                        {
                                            // The compression is taken from the original file's
                                            // first frame so the result keeps it. When the
                                            // original has no frame options, it falls back to
                                            // CCITT Fax3.
                                            var compressionType = TiffCompressions.CcittFax3;
                                            // Rows per strip is set to 65535, the ushort maximum,
                                            // so images up to that height are stored in one strip.
                                            ushort rowSize = ushort.MaxValue;
                                            using (var src = (TiffImage)Aspose.Imaging.Image.Load(inputFile))
                                            {
                                                if (src.Frames.Count() > 0 && src.Frames[0].FrameOptions != null)
                                                {
                                                    compressionType = src.Frames[0].FrameOptions.Compression;
                                                }
                                            }
                                            using (var img = (TiffImage)Aspose.Imaging.Image.Load(tempFile))
                                            {
                                                // The result is saved over the input only when the
                                                // temp TIFF has frame options. Otherwise the input
                                                // is left as it was, but it is still reported as
                                                // output.
                                                if (img.Frames.Count() > 0 && img.Frames[0].FrameOptions != null)
                                                {
                                                    TiffOptions options = img.Frames[0].FrameOptions;

                                                    options.RowsPerStrip = rowSize;
                                                    options.Compression = compressionType;
                                                    // As with JPEG, the color profile tags are added
                                                    // only when both profiles exist. Each profile is
                                                    // stored as a byte-type TIFF tag.
                                                    if (extraColorProfile != null && extraColorProfile.monoColorProfile != null && extraColorProfile.colorColorProfile != null)
                                                    {
                                                        TiffByteType monoColorProfileTag = new TiffByteType(ExtraColorProfileService.MonoColorProfileTag);
                                                        monoColorProfileTag.Value = extraColorProfile.monoColorProfile;
                                                        options.AddTag(monoColorProfileTag);

                                                        TiffByteType colorColorProfileTag = new TiffByteType(ExtraColorProfileService.ColorColorProfileTag);
                                                        colorColorProfileTag.Value = extraColorProfile.colorColorProfile;
                                                        options.AddTag(colorColorProfileTag);
                                                    }
                                                    img.Save(inputFile, options);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // This throw is inside the per-file try, so the catch
                                        // below logs it and passes the file through unchanged.
                                        throw new CSDKException(RECERR.REC_E_CANTCREATEFILE, 0, string.Empty, string.Empty, string.Empty);
                                    }
                                    outputPathList.Add(inputFile);
                                    callback?.Invoke(inputFile);
                                }
                            }
                            else
                            {
                                outputPathList.Add(inputFile);
                                callback?.Invoke(inputFile);
                            }
                        }
                        catch (Exception exc)
                        {
                            // Any per-file failure, including CSDK errors raised while processing
                            // that file, is logged and does not stop the remaining files.
                            await LogOutput.LogWriteAsync(LogOutput.Event.Error, "Unexpected exception in Auto rotate.", LogOutput.TypeCritical, null, exc).ConfigureAwait(false);
                            outputPathList.Add(inputFile);

                            callback?.Invoke(inputFile);
                        }
                    }
                }
            }
            catch (CSDKException ex)
            {
                // Only CSDK failures outside the per-file handler reach here, such as those while
                // creating or configuring the settings. Both low-memory and pixel-limit warnings
                // become InsufficientMemory, and any other code becomes CSDKError.
                this.CleanupCSDK();

                switch (Engine.RECERR)
                {
                    case RECERR.REC_W_MEMORY_EMPTY:    // Warning: Library allocated low memory when performing function
                        {
                            throw new ElravoCoreException(ex,
                                ElravoCoreErrorCode.InsufficientMemory, "CSDK operation is failed by Low memory.");
                        }

                    case RECERR.REC_W_PIX_LIMIT_EXCEEDED:
                        {
                            // CSDKでこのサイズのファイルを処理できない
                            throw new ElravoCoreException(ex, ElravoCoreErrorCode.InsufficientMemory, "CSDK can't handle this size image.");
                        }
                }

                // CSDKエラーコード
                throw new ElravoCoreException(ex,
                    ElravoCoreErrorCode.CSDKError,
                    "CSDK Erorr Code : " + Kofax.OmniPageCSDK.Objects.Engine.RECERR.ToString());

            }

            // Temp files are removed only after the loop completes. A failed deletion is ignored,
            // so cleanup never hides the result.
            foreach (var file in tempFiles)
            {
                try
                {
                    File.Delete(file);
                }
                catch { }
            }
            return outputPathList;
        }

        public static string GetExtension(FileType type)
        {
            // Looks up the file extension for the type in ImageFileExtensionDic.
            return ImageFileExtensionDic[type];
        }

        protected override FunctionCode FunctionCode
        {
            get
            {
                // Supplies ImageConvert as this class's function code to the ErrorBase base class.
                return FunctionCode.ImageConvert;
            }
        }

        #region - parameter -

        /// <summary>
        /// Resolved from the RDI container when the instance is created, since field initializers
        /// run before the constructor body.
        /// </summary>
        private IMetadataValueEncryptService metadataValueEncryptService = Elravo.Common.DI.RDI.Resolve<IMetadataValueEncryptService>();

        #endregion
    }
}
