/*
 * Turns a list of scanned input files into either one output image per page or PDF output.
 * ConvertToSingleCommonImages walks pages lazily produced by SplitSrcFiles, which opens each
 * non-blank file, splits multi-page TIFFs into temporary files and applies each file's rotation.
 * Each page then gets a name from the name-rule utilities and is either copied, re-encoded as
 * JPEG, or saved through CommonSingleImageConverter, and the callback fires once per page.
 * ConvertToPDF either closes the shared LimitedSequentialPDFImageConverter when isLastData is set,
 * or passes a per-group delegate to ConvertImageStreamFileListToMultiPageFormatFile that builds
 * FileImage lists and writes them to the sequential writer or through PDFConvertService. The
 * single-image path reports failures in its result, while the PDF path rethrows them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.WinDesktop.Converter;
using Elravo.Libraries.WinDesktop.Util;

namespace Elravo.Libraries.Converter
{
    /// <summary>
    /// 画像変換を行うクラス。
    /// </summary>
    public partial class ImageConverter : Elravo.Common.Base.ErrorBase, Libraries.Common.Converter.IImageConverter
    {

        /// <summary>
        /// シングルファイル版Imageの変換
        /// </summary>
        /// <param name="param"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        private async Task<ImageConvertResult> ConvertToSingleCommonImages(ImageFormatConvertParam param, Action<ImageConvertCallbackResult> callback, CancellationToken token, bool ignoreBlank = true)
        {
            // The matching OUT log is written only when the page loop finishes without an
            // exception.
            await LogOutput.LogWriteAsync(LogOutput.Event.IN, "ConvertToSingleCommonImages", LogOutput.TypeMethodTrace, null, LogOutput.oc(param, callback, token)).ConfigureAwait(false);
            var result = new ImageConvertResult();

            try
            {
                // The first valid image and its creation or scanned date are resolved once, so
                // every output name built in the loop uses the same date.
                var firstValidImageFilePath = GetFirstValidImageFilePath(param);

                var firstSrcFilePath = param.InputFilesList.First().FilePath;
                var firstFileCreationOrScannedDate = GetFirstFileCreationOrScannedDate(param, firstValidImageFilePath);

                // Starts as None and is replaced only in the catch block.
                result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.None);
                result.FileList = new List<string>();
                // Advances only on the JPEG re-encode branch, where it is passed post-incremented
                // as the index to RotateAndSaveImageForJpeg.
                var imageCount = 0;
                // When ignoreBlank is true (the default), blank inputs are dropped before
                // splitting; otherwise they reach SplitSrcFiles, which yields them with a null
                // image. Because SplitSrcFiles is an iterator, each file is opened only when the
                // loop reaches it.
                foreach (var imageSrc in SplitSrcFiles(param.InputFilesList.Where(b => !(ignoreBlank && b.IsBlank)).ToList()).Select(w => new { filename = w.Item1, image = w.Item2, count = w.Item3, tempFile = w.Item4, originalFileInfo = w.Item5 }))
                {
                    // Stays empty for blank pages, so the callback receives an empty path for
                    // them.
                    var dist = string.Empty;

                    // Checked once per page, before it is written; the exception is caught by the
                    // generic handler below and turned into an error result rather than rethrown.
                    token.ThrowIfCancellationRequested();

                    if (imageSrc.image != null)
                    {
                        //保存ファイル名の作成
                        var nameruleMacro = param.OutputFileNameRule.NameBlockCount != 0 ? param.OutputFileNameRule : NameRuleUtility.CreateFileNameRule(NameRuleUtility.CreateTypicalNameBlockList(null, Path.GetFileNameWithoutExtension(imageSrc.filename), null), GetExtension(param.OutputFileType), null);
                        // A rule with zero name blocks is replaced by a typical rule built from
                        // the source base name and the output type's extension. The zero-based
                        // page index and the paths already saved are passed in. The new path is
                        // then added to param's saved list, so the next page's name is built with
                        // it included.
                        dist = Path.Combine(param.OutputDirectory, FileNameUtility.CreateFileName(nameruleMacro, param.OutputDirectory, firstFileCreationOrScannedDate, imageSrc.count, param.ShouldOverwrite, param.ScanTotalCountForMacro
                            , param.ShouldCreatePrefolder, imageSrc.originalFileInfo.Metadata, param.SavedFileListList.ToList()));

                        //ここで、一度 保存先情報を追加しておく必要があると思われる。
                        param = param.ToBuilder().AddSavedFileList(dist).Build();

                        //変換の実施
                        if (FormatTypeDic.TryGetValue(param.OutputFileType, out ImageFormat format))
                        {
                            // Case-insensitive match. If the destination equals the source path,
                            // for example C:\scan\A.JPG against c:\scan\a.jpg, nothing is written,
                            // but the path is still added to FileList.
                            if (!imageSrc.filename.ToUpper().Equals(dist.ToUpper()))
                            {
                                // JPEG output with compression 0 and no rotation copies the
                                // original file byte for byte instead of decoding and re-encoding
                                // it. File.Copy without an overwrite flag throws if dist already
                                // exists, which ends in the catch block.
                                if (format == ImageFormat.Jpeg && param.CompressionLevel == 0 && imageSrc.originalFileInfo.RotageDegree == InputFileInfo.Types.RotateDegree.RotateDegree0)
                                {
                                    File.Copy(imageSrc.originalFileInfo.FilePath, dist);
                                }
                                else if (format == ImageFormat.Jpeg)
                                {
                                    // Other JPEG cases are re-encoded from the original file at
                                    // quality 100 minus CompressionLevel, so level 30 gives
                                    // quality 70. The delegate's count does not yet include the
                                    // current page, because dist is added to FileList only
                                    // afterwards.
                                    RotateAndSaveImageForJpeg(res => callback?.Invoke(new ImageConvertCallbackResult(res.FilePath, result.FileList.Count(), param.InputFilesList.Count(), res.inputFileInfo)),
                                        100 - param.CompressionLevel, imageCount++, imageSrc.originalFileInfo, dist, param.InputFilesCount);
                                }
                                else
                                {
                                    // Non-JPEG formats save the already decoded and rotated page.
                                    // If OutputFileType has no entry in FormatTypeDic, nothing is
                                    // written, but dist is still added to FileList.
                                    await CommonSingleImageConverter(imageSrc.image, dist, format, 100 - param.CompressionLevel).ConfigureAwait(false);
                                }
                            }
                        }

                        // Disposing releases the file the image was loaded from, which for split
                        // TIFF pages lets the temporary file be deleted below.
                        imageSrc.image.Dispose();
                        result.FileList.Add(dist);
                    }
                    else
                    {
                        // An empty entry keeps FileList positions aligned with the page sequence.
                        result.FileList.Add(string.Empty);
                    }

                    // The count is taken after adding, so it is 1-based: after the third page it
                    // reports 3. The total is InputFilesList.Count(), which counts input files,
                    // not split pages.
                    ImageConvertCallbackResult resultImage = new ImageConvertCallbackResult(dist, result.FileList.Count(), param.InputFilesList.Count(), imageSrc.originalFileInfo);
                    callback?.Invoke(resultImage);

                    // Only pages split out of a multi-page TIFF carry a temporary path; it is
                    // deleted once the page has been reported.
                    if (!string.IsNullOrEmpty(imageSrc.tempFile))
                    {
                        File.Delete(imageSrc.tempFile);
                    }
                }

                await LogOutput.LogWriteAsync(LogOutput.Event.OUT, "ConvertToSingleCommonImages", LogOutput.TypeMethodTrace, null, LogOutput.oc(param, callback, token)).ConfigureAwait(false);
                return result;
            }
            catch (Exception ex)
            {
                // Any failure, including cancellation, yields an error result with FileList set to
                // null instead of a partial list.
                var rex = ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.None);
                result.ErrorInfo = new ElravoErrorInfo(rex);
                result.FileList = null;
                await LogOutput.LogWriteAsync(LogOutput.Event.ERR, "ConvertToSingleCommonImages", LogOutput.TypeCritical, null, LogOutput.oc(param, callback, token));
                return result;
            }
        }

        /// <summary>
        /// image を取得。カラープロファイルは開発者により、指定が異なるため、表示される画像が元画像と違う状態となり、混乱する。そのため、すべて使用しない状態で取得する。
        /// </summary>
        /// <param name="srcFile"></param>
        /// <returns></returns>
        private Image GetImageFromFile(InputFileInfo srcFile, bool useEmbeddedColorProfile)
            => Image.FromFile(srcFile.FilePath, useEmbeddedColorProfile);

        /// <summary>
        /// 複数ページのTIFFファイルなどを、個別のファイルに展開する
        /// </summary>
        /// <param name="srcFiles"></param>
        /// <returns></returns>
        private IEnumerable<Tuple<string, Image, int, string, InputFileInfo>> SplitSrcFiles(List<InputFileInfo> srcFiles)
        {
            // Starts at -1 and is pre-incremented, so indices run continuously across files: a
            // 3-page TIFF followed by a JPEG yields 0, 1, 2, 3.
            int count = -1;
            foreach (var src in srcFiles)
            {
                if (src.IsBlank)
                {
                    // Blank inputs are never opened; they yield a null image and no temporary
                    // path.
                    yield return Tuple.Create(src.FilePath, (Image)null, ++count, string.Empty, src);
                }
                else
                {
                    // The embedded colour profile is ignored when an original is opened.
                    var image = GetImageFromFile(src, false);
                    // Only images exposing the Page frame dimension are checked for several pages;
                    // all others go straight to rotation.
                    if (image.FrameDimensionsList.Contains(FrameDimension.Page.Guid))
                    {
                        // 複数ページのあるTIFFファイルならば ★このif文に入らないケースあり
                        int PageCount = image.GetFrameCount(FrameDimension.Page);
                        // Each page is selected, rotated, written to its own temporary TIFF,
                        // reopened from disk and yielded with that path, so the consumer can
                        // dispose and delete it.
                        if (PageCount > 1)
                        {
                            for (int i = 0; i < PageCount; i++)
                            {
                                // A GUID in "N" form plus the page index gives a unique name, e.g.
                                // page 2 becomes 32 hex digits followed by "2.tiff".
                                string tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + $"{i}.tiff");
                                // The frame is selected before RotateFlip, so each page is rotated
                                // individually.
                                image.SelectActiveFrame(FrameDimension.Page, i);
                                image.RotateFlip(rotateDictionary[src.RotageDegree]);
                                image.Save(tempPath, ImageFormat.Tiff);
                                // The reopened page is loaded with its embedded colour profile,
                                // unlike the original file. Because yield suspends here, the
                                // source image is disposed only after the consumer has taken every
                                // page.
                                yield return Tuple.Create(src.FilePath, Image.FromFile(tempPath, true), ++count, tempPath, src);
                            }
                            //複数ページに分割後、元ファイルはリソースを解放しておく
                            image.Dispose();
                        }
                        else
                        {
                            // A single-page image with a Page dimension is rotated in place and
                            // handed over; the consumer disposes it.
                            image.RotateFlip(rotateDictionary[src.RotageDegree]);
                            yield return Tuple.Create(src.FilePath, image, ++count, string.Empty, src);
                        }
                    }
                    else
                    {
                        // Images without a Page dimension are handled like single-page ones.
                        image.RotateFlip(rotateDictionary[src.RotageDegree]);
                        yield return Tuple.Create(src.FilePath, image, ++count, string.Empty, src);
                    }
                }
            }
        }

        /// <summary>
        /// 回転角度をRotateFlipTypeに変換する
        /// </summary>
        /// <param name="rotateDegree"></param>
        /// <returns></returns>
        private static System.Drawing.RotateFlipType GetRotateFlipType(InputFileInfo.Types.RotateDegree rotateDegree)
            => rotateDictionary[rotateDegree];

        /// <summary>
        /// System.Drawing.Imageの単一画像を変換指定したFormatの形式のFileにして保存。変換中にエラーが発生すれば例外スロー。
        /// 圧縮
        /// </summary>
        /// <param name="srcImage"></param>
        /// <param name="dstStr"></param>
        /// <param name="format"></param>
        private async Task CommonSingleImageConverter(Image srcImage, string dstStr, ImageFormat format, int quality = 100)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.IN, "In CommonSingleImageConverter", LogOutput.TypeMethodTrace, null, LogOutput.oc(srcImage, dstStr, format, quality)).ConfigureAwait(false);

            // Encoding runs on a thread-pool thread; exceptions from Save surface through the
            // await.
            await Task.Run(() =>
            {
            // When the target matches the image's raw format and quality is 100, the image is
            // saved without encoder parameters. The image has already been rotated at this point.
            if (new ImageFormat(srcImage.RawFormat.Guid).Equals(format) && quality == 100) { srcImage.Save(dstStr); return; }

                // For TIFF, quality only chooses the compression: 100 saves uncompressed, any
                // lower value uses LZW, so compression level 10 (quality 90) gives LZW.
                if (format == ImageFormat.Tiff)
                {
                    using (EncoderParameters encoderParameters = new EncoderParameters(1))
                    {
                        using (EncoderParameter encoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, quality == 100 ? (long)EncoderValue.CompressionNone : (long)EncoderValue.CompressionLZW))
                        {
                            encoderParameters.Param[0] = encoderParameter;
                            // GetEncoder returns null when no codec matches the format.
                            ImageCodecInfo imageEncoder = GetEncoder(format);
                            srcImage.Save(dstStr, imageEncoder, encoderParameters);
                        }
                    }
                }
                else
                {
                    // デフォルト OMNPageCSDKの画像領域をJPEGで無駄に圧縮すると、画像情報落ちになるため、必要に応じて圧縮するようにする。
                    using (EncoderParameters encoderParameters = new EncoderParameters(1))
                    {
                        // Other formats receive the value as Encoder.Quality on a 0–100 scale.
                        using (EncoderParameter encoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality))
                        {
                            encoderParameters.Param[0] = encoderParameter;
                            ImageCodecInfo imageEncoder = GetEncoder(format);
                            srcImage.Save(dstStr, imageEncoder, encoderParameters);
                        }
                    }
                }

            }).ConfigureAwait(false);
        }

        private ImageCodecInfo GetEncoder(ImageFormat format)
        {
            // Matches on FormatID among the codecs returned by GetImageDecoders and returns null
            // when none matches.
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageDecoders())
            {
                if (codec.FormatID == format.Guid) { return codec; }
            }
            return null;
        }

        #region imgtopdf

        /// <summary>
        /// 複数の画像ファイルをPDFファイルに変換する
        /// </summary>
        /// <param name="param"></param>
        /// <returns><c>ElravoErrorInfo.ErrorCode</c>がRodemCoreErrorCode.Noneの</returns>
        internal async Task<ImageConvertResult> ConvertToPDF(ImageFormatConvertParam param, bool isFirstPage, bool isLastData, Action<ImageConvertCallbackResult> callback, CancellationToken token)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.IN, "", LogOutput.TypeMethodTrace, null, LogOutput.oc(param, callback, token)).ConfigureAwait(false);

            // Initialised empty so that both the close branch and the conversion loop can add to
            // it.
            var result = new ImageConvertResult();
            result.FileList = new List<string>();

            List<Tuple<ConvertError, string>> deleteTargetList = null;
            List<InputFileInfo> convertedStreamFileList = null;
            try
            {
                // 複数ファイルを同時に変換しつつ、順序は保持するように調整を行う。
                if (param.ShouldConvertPdfSequentially & isLastData)
                {
                    // 最終処理を行ったのちに処理を終了する。
                    var closeResult = Libraries.WinDesktop.Converter.LimitedSequentialPDFImageConverter.GetInstance().Close();
                    // On the final call in sequential mode, the shared singleton writer is closed
                    // and its ConvertError is mapped to an error code. ImageWriteError is reported
                    // as PDFCloseError, and only Success adds the closed PDF's path. The method
                    // returns here without reading the input files.
                    switch (closeResult.Item1)
                    {
                        case ConvertError.PDFPasswordSetupError:
                            result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.PDFPasswordSetupError);
                            break;
                        case ConvertError.PDFOpenError:
                            result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.PDFOpenError);
                            break;
                        case ConvertError.PDFPathTooLong:
                            result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.PDFPathTooLong);
                            break;
                        case ConvertError.PDFCloseError:
                        case ConvertError.ImageWriteError:
                            result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.PDFCloseError);
                            break;
                        case ConvertError.Success:
                            result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.None);
                            result.FileList.Add(closeResult.Item2);
                            break;
                        default:
                            result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.PDFConvertError);
                            break;
                    }
                    return result;
                }




                // Cancellation is checked before any PDF work starts.
                token.ThrowIfCancellationRequested();



                // Used only in non-sequential mode, where it is passed post-incremented, so the
                // first PDF gets index 0.
                int pdfIndex = 0;
                // Captured by the delegate, so a profile read in one group is reused by later
                // groups within this call.
                ExtraColorProfile extraColorProfile = null;
                // The delegate receives a group p of input files and returns an error code with a
                // file name. Each string the enumeration yields is added to FileList.
                foreach (var dist in ConvertImageStreamFileListToMultiPageFormatFile(param.InputFilesList, param, token, p =>
                {
                    var fileImages = new List<FileImage>();
                    for (int i = 0; i < p.InputFilesList.Count; i++)
                    {
                        InputFileInfo srcFile = p.InputFilesList[i];
                        // 必要な時のみ、カラープロファイルを取得する
                        if ((param.ShouldConvertPdfSequentially & isFirstPage) || (!param.ShouldConvertPdfSequentially && extraColorProfile == null))
                        {
                            // In sequential mode the profile is re-read for every file of a
                            // first-page call, so the last file's profile is kept. Otherwise it is
                            // read once, from the first file processed.
                            var colorService = new ExtraColorProfileService();
                            extraColorProfile = colorService.Get(srcFile.FilePath);
                        }

                        // Imprinting runs with the file's index within its group, before rotation
                        // and compression.
                        ExecuteDigitalImprinterIfNeeded(param, srcFile, i);

                        // FileImages are collected in group order, rotated and compressed
                        // according to the PDF settings.
                        var fileImage = RotateAndCompressImageForPDF(srcFile, param.UseHighCompressionModeForPdf, param.CompressionLevel);
                        fileImages.Add(fileImage);
                    }
                    // Password
                    var password = param.Password;
                    // The password is dropped for searchable CSDK output and in high-compression
                    // mode; otherwise param.Password is used as given.
                    if (param.HasCsdkParameter && param.CsdkParameter.IsSearchable)
                    {
                        password = null;
                    }
                    if (param.UseHighCompressionModeForPdf)
                    {
                        password = null;
                    }

                    // PDF変換
                    var pdfParamBuilder = param.ToBuilder().SetOutputFileType(p.OutputFileType).AddRangeInputFiles(p.InputFilesList);
                    // Last cancellation check before the PDF is written.
                    token.ThrowIfCancellationRequested();


                    // Every branch below overwrites this default.
                    Tuple<ConvertError, string> filename = Tuple.Create(ConvertError.Success, string.Empty);
                    if (param.ShouldConvertPdfSequentially)
                    {
                        // 複数ファイルを同時に変換しつつ、順序は保持するように調整を行う。
                        if (isFirstPage)
                        {
                            // The first call in sequential mode opens the shared writer.
                            var firstValidImageFilePath = GetFirstValidImageFilePath(param);

                            var firstFileCreationOrScannedDate = GetFirstFileCreationOrScannedDate(param, firstValidImageFilePath);
                            var nameruleMacro = param.OutputFileNameRule;
                            // The name is built with the current time, index 0 and the first
                            // input's metadata, which is read null-safely.
                            var destPath = Path.Combine(param.OutputDirectory, FileNameUtility.CreateFileName(nameruleMacro, param.OutputDirectory, DateTime.Now, 0, param.ShouldOverwrite, param.ScanTotalCountForMacro
                          , param.ShouldCreatePrefolder, param.InputFilesList?.FirstOrDefault()?.Metadata, param.SavedFileListList.ToList()));

                            // Open receives the group's parameters, both colour profiles (null
                            // when none was read), the password and the destination.
                            var r = Libraries.WinDesktop.Converter.LimitedSequentialPDFImageConverter.GetInstance().Open(pdfParamBuilder.Build(), extraColorProfile?.colorColorProfile, extraColorProfile?.monoColorProfile, password, destPath);

                            // Records destPath in the saved list for the rest of this call.
                            param = param.ToBuilder().AddSavedFileList(destPath).Build();

                            // Pages are inserted only if Open succeeded. Item2 stays empty even on
                            // success; the PDF's path is reported later by the isLastData call.
                            filename = Tuple.Create(r, string.Empty);

                            if (filename.Item1.Equals(ConvertError.Success))
                            {
                                // Later calls in sequential mode also append to the already opened
                                // writer through Insert.
                                filename = Tuple.Create(Libraries.WinDesktop.Converter.LimitedSequentialPDFImageConverter.GetInstance().Insert(fileImages), string.Empty);
                            }
                        }
                        else
                        {
                            // 2回目以降のタイミング
                            filename = Tuple.Create(Libraries.WinDesktop.Converter.LimitedSequentialPDFImageConverter.GetInstance().Insert(fileImages), string.Empty);
                        }
                    }
                    else
                    {
                        // Without sequential mode, each group becomes its own PDF, and
                        // PDFConvertService returns that PDF's path in Item2.
                        filename = PDFConvertService.Convert(fileImages, pdfParamBuilder.Build(), callback, token, password, pdfIndex++, extraColorProfile);
                    }

                    // Uses the same error mapping as the close branch; the tuple goes back to
                    // ConvertImageStreamFileListToMultiPageFormatFile.
                    switch (filename.Item1)
                    {
                        case ConvertError.PDFPasswordSetupError:
                            return Tuple.Create(ElravoCoreErrorCode.PDFPasswordSetupError, string.Empty);
                        case ConvertError.PDFOpenError:
                            return Tuple.Create(ElravoCoreErrorCode.PDFOpenError, string.Empty);
                        case ConvertError.PDFPathTooLong:
                            return Tuple.Create(ElravoCoreErrorCode.PDFPathTooLong, string.Empty);
                        case ConvertError.PDFCloseError:
                        case ConvertError.ImageWriteError:
                            return Tuple.Create(ElravoCoreErrorCode.PDFCloseError, string.Empty);
                        case ConvertError.Success:
                            return Tuple.Create(ElravoCoreErrorCode.None, filename.Item2);
                        default:
                            return Tuple.Create(ElravoCoreErrorCode.PDFConvertError, string.Empty);
                    }

                }, callback))
                {
                    // ErrorInfo is set here only when at least one name is yielded.
                    result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.None);
                    result.FileList.Add(dist);
                }

                // When separation is enabled but no file was produced, the result carries
                // NoBlankSeparatePageError.
                if (param.ShouldUsingSeparationSetting && !result.FileList.Any())
                {
                    result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.NoBlankSeparatePageError);
                }
            }
            catch (OperationCanceledException oe)
            {
                if (deleteTargetList != null)
                {
                    foreach (var f in deleteTargetList)
                    {
                        if (File.Exists(f.Item2)) { File.Delete(f.Item2); }

                        LogOutput.LogWriteAsync(LogOutput.Event.ERR, "File is deleted by cancel", LogOutput.TypeMethodTrace, result.ErrorInfo, result, f.Item2).Wait();
                    }
                }
                // Cancellation is rethrown wrapped, keeping the original exception as the inner
                // one.
                throw new OperationCanceledException("Some file may be deleted by cancel.", oe);
            }
            catch (Exception ex)
            {
                var rex = ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.None);
                await LogOutput.LogWriteAsync(LogOutput.Event.ERR, "ConvertToPDF - " + ex.Message + " ", LogOutput.TypeCritical, null, LogOutput.oc(ex, rex, param, callback, token));
                // Any other exception is thrown to the caller as a ElravoCoreException, unlike the
                // single-image path, which returns an error result instead.
                throw rex; // 予期できない
            }
            finally
            {
                if (convertedStreamFileList != null)
                {
                    // 削除する
                    foreach (var f in convertedStreamFileList)
                    {
                        if (!string.IsNullOrEmpty(f.FilePath))
                        {
                            File.Delete(f.FilePath);
                        }
                    }
                }
            }

            // Not reached by the sequential close branch, which returns earlier without an OUT
            // log.
            LogOutput.LogWriteAsync(LogOutput.Event.OUT, "", LogOutput.TypeMethodTrace, null, result).Wait();
            return result;
        }

        #endregion
    }
}
