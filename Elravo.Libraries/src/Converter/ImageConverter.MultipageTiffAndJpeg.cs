/*
 * Converts a list of input images into multipage TIFF files or into one JPEG per page in a
 * temporary folder, and checks whether non-blank pages mix pixel formats.
 * ConvertToMultipageTiffImage picks a compression from the parameters, builds three GDI+ encoder
 * parameter sets (first frame, later frames, flush) and bundles them with naming data into a
 * MultiPageTiffContext. It hands that context's SaveAsMultiPageTiff to
 * ConvertImageStreamFileListToMultiPageFormatFile and reports each saved path through the
 * callback. ConvertToJpegImagesForBrImgPDF walks the entries from SplitSrcFiles, names each JPEG
 * with FileNameUtility and appends it to a rebuilt param so later names see it, then re-encodes,
 * copies or palette-expands the image. The TIFF path returns failures inside its result, while the
 * JPEG path throws them.
 */
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Converter
{
    public partial class ImageConverter : ErrorBase, IImageConverter
    {
        /// <summary>
        /// 多Pageページに結合
        /// </summary>
        /// <param name="param">ファイル変換パラメータ</param>
        /// <returns>ファイル群のパスリスト</returns>
        private async Task<ImageConvertResult> ConvertToMultipageTiffImage(ImageFormatConvertParam param, Action<ImageConvertCallbackResult> callback, CancellationToken token)
        {
            // Logging is awaited before the try, so an exception from this call is not converted
            // by the catch below.
            await LogOutput.LogWriteAsync(LogOutput.Event.OperationStart, "ConvertToMultipageTiffImage", LogOutput.TypeMethodTrace, null, new object[] { param, callback, token }).ConfigureAwait(false);
            ImageConvertResult result = new ImageConvertResult();

            try
            {
                // 二値化するか
                bool binarizeImage = false;

                // 圧縮レベルに応じて圧縮の設定を決定
                var encoderValue = EncoderValue.CompressionNone;
                // A compression level of 0 forces uncompressed output whatever TiffCompressionType
                // says, and binarizeImage stays false; any other level chooses the codec by type.
                if (param.CompressionLevel is 0)
                {
                    encoderValue = EncoderValue.CompressionNone;
                }
                else
                {
                    // G3 and G4 are CCITT fax codecs and set binarizeImage, which is passed on in
                    // the context; LZW and any unlisted type fall back to LZW without binarizing.
                    switch (param.TiffCompressionType)
                    {
                        // MH圧縮
                        case TiffCompressionType.G3:
                            encoderValue = EncoderValue.CompressionCCITT3;
                            binarizeImage = true;
                            break;
                        // MMR圧縮
                        case TiffCompressionType.G4:
                            encoderValue = EncoderValue.CompressionCCITT4;
                            binarizeImage = true;
                            break;
                        // LZW圧縮
                        case TiffCompressionType.LZW:
                            encoderValue = EncoderValue.CompressionLZW;
                            break;
                        default:
                            encoderValue = EncoderValue.CompressionLZW;
                            binarizeImage = false;
                            break;
                    }
                }
                // The first valid image supplies the date used in generated names and, when no
                // name rule is given, the base file name.
                var firstValidImageFilePath = GetFirstValidImageFilePath(param);
                var dateTime = GetFirstFileCreationOrScannedDate(param, firstValidImageFilePath);
                // Success is preset here and is replaced only in the catch, so a normal return
                // always reports success.
                result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.Success);

                result.FileList = new List<string>();
                // Declared outside the inner try so the finally can dispose whichever sets were
                // created even if a later constructor throws.
                EncoderParameters epsFor1stPage = null;
                EncoderParameters epsForOtherPages = null;
                EncoderParameters epsForEndofFile = null;

                try
                {
                    epsFor1stPage = new EncoderParameters(2);
                    using (var ep0For1stPage = new EncoderParameter(Encoder.Compression, (long)encoderValue))
                    using (var ep1For1stPage = new EncoderParameter(Encoder.SaveFlag, (long)EncoderValue.MultiFrame))
                    {
                        epsForOtherPages = new EncoderParameters(2);
                        using (var ep0ForOtherPages = new EncoderParameter(Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage))
                        using (var ep1ForOtherPages = new EncoderParameter(Encoder.Compression, (long)encoderValue))
                        {
                            epsForEndofFile = new EncoderParameters(1);
                            using (var ep0FOrEndofFile = new EncoderParameter(Encoder.SaveFlag, (long)EncoderValue.Flush))
                            {
                                epsFor1stPage.Param[0] = ep0For1stPage;
                                epsFor1stPage.Param[1] = ep1For1stPage;
                                epsForOtherPages.Param[0] = ep0ForOtherPages;
                                epsForOtherPages.Param[1] = ep1ForOtherPages;
                                epsForEndofFile.Param[0] = ep0FOrEndofFile;

                                // With no name blocks, a typical rule is built from the first
                                // valid file's name and the output type's extension; for example
                                // "scan001.png" yields the base name "scan001".
                                var fileNameRule = param.OutputFileNameRule.NameBlockCount == 0
                                    ? NameRuleUtility.CreateFileNameRule(NameRuleUtility.CreateTypicalNameBlockList(null, Path.GetFileNameWithoutExtension(firstValidImageFilePath)), GetExtension(param.OutputFileType))
                                    : param.OutputFileNameRule;

                                var imageCodecInfo = GetEncoder(ImageFormat.Tiff);
                                var savedPageCount = 0;
                                Stream tiffImage = null;
                                var dist = "";

                                var srcFileInfo = param.InputFilesList;
                                // The context carries everything the per-file save delegate needs,
                                // including this converter as rg, so the generic multi-page
                                // routine needs no TIFF knowledge.
                                var tiffContext = new MultiPageTiffContext { rg = this, param = param, token = token, fileNameRule = fileNameRule, dateTime = dateTime, binarizeImage = binarizeImage, imageCodecInfo = imageCodecInfo, epsFor1stPage = epsFor1stPage, epsForOtherPages = epsForOtherPages, epsForEndofFile = epsForEndofFile };
                                var savedFiles = ConvertImageStreamFileListToMultiPageFormatFile(srcFileInfo, param, token, tiffContext.SaveAsMultiPageTiff, callback);
                                // Each returned path is reported to the callback with the total
                                // input file count and collected into FileList in the same order.
                                foreach (var savedFile in savedFiles)
                                {
                                    callback(new ImageConvertCallbackResult(savedFile, savedPageCount, srcFileInfo.Count));
                                    result.FileList.Add(savedFile);
                                }
                                await LogOutput.LogWriteAsync(LogOutput.Event.OperationEnd, "ConvertToMultipageTiffImage", LogOutput.TypeMethodTrace, null, new object[] { param, callback, token }).ConfigureAwait(false);
                                return result;
                            }
                        }
                    }
                }
                finally
                {
                    // Runs after the using blocks have released the individual parameters; the
                    // null-conditional calls cover a failure before a set was constructed.
                    epsFor1stPage?.Dispose();
                    epsForOtherPages?.Dispose();
                    epsForEndofFile?.Dispose();
                }
            }
            catch (Exception e)
            {
                // Every exception, cancellation included, becomes an ElravoCoreException stored in
                // ErrorInfo, with FileList set to null, so callers must inspect ErrorInfo rather
                // than catch.
                var ex = ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode, MajorCode.Common);
                result.ErrorInfo = new ElravoErrorInfo(ex);
                result.FileList = null;
                await LogOutput.LogWriteAsync(LogOutput.Event.ErrorOccurred, "ConvertToMultipageTiffImage", LogOutput.TypeCritical, null, new object[] { param, callback, token }).ConfigureAwait(false);
                return result;
            }
        }

        /// <summary>
        /// [スキャナ原ピ] すべてのファイルをJpegファイルに変換する対象ファイルのリストを得る
        /// </summary>
        private Tuple<List<InputFileInfo>, string> ConvertToJpegImagesForBrImgPDF(ImageFormatConvertParam param, CancellationToken token, Action<ImageConvertCallbackResult> callback, string jpegTempPath)
        {
            // The folder is created outside the try, so a failure here escapes without conversion
            // or error logging; CreateDirectory also creates missing parent folders.
            if (!Directory.Exists(jpegTempPath))
            {
                Directory.CreateDirectory(jpegTempPath);
            }

            var result = new List<InputFileInfo>();

            // The method is synchronous, so each log write is blocked on with Wait before
            // continuing.
            LogOutput.LogWriteAsync(LogOutput.Event.OperationStart, "ConvertToJpegImagesForBrImgPDF", LogOutput.TypeMethodTrace, null, new object[] { param, callback, token }).Wait();
            try
            {
                var firstValidImageFilePath = GetFirstValidImageFilePath(param);
                var dateTime = GetFirstFileCreationOrScannedDate(param, firstValidImageFilePath);

                var savedPageCount = 0;

                // OF-852 ユーザー要望
                // シミュレーションのデフォルト画質(=カメラと同じ画質)で保存したjpegと同等の品質で自由。
                // 　圧縮レベル(画質) = 100 - 圧縮レベル。
                // 　(例)　圧縮レベルが70 なら 画質を 30 でjpeg化。
                //       　圧縮レベルが30 なら 画質を 70 でjpeg化。
                var compRatio = 100 - param.CompressionLevel;
                // 画質にFullを使われた場合は100に
                if (param.UseHighCompressionModeForPdf)
                {
                    // PDFファイルがけるため、100に固定
                    compRatio = 100;
                }

                // Each SplitSrcFiles tuple is projected into named fields: source filename, loaded
                // image (may be null), page index, temporary file path and the originating
                // InputFileInfo.
                foreach (var src in SplitSrcFiles(param.InputFilesList.ToList()).Select(n => new { filename = n.Item1, image = n.Item2, pageIndex = n.Item3, tempFile = n.Item4, originalFileInfo = n.Item5 }))
                {
                    // 空白は未使用
                    var dist = string.Empty;
                    // Cancellation is checked once per entry before any work, and the resulting
                    // exception is rethrown through the catch below.
                    token.ThrowIfCancellationRequested();
                    if (src.image != null)
                    {
                        // Name block 0 is replaced by the source file's base name and the
                        // extension forced to jpg; for example "IMG_7.png" gives the block "IMG_7"
                        // with extension jpg.
                        var fnR = param.OutputFileNameRule.ToBuilder()
                            .SetNameBlock(0, NameRuleUtility.CreateNameBlock(NameBlock.Types.NamingTypeEnum.OriginalFilename, Path.GetFileNameWithoutExtension(src.filename), "", "")) // パイプ仕様出ないと作れない
                            .ClearExtension().SetExtension("jpg")
                            .Build();
                        // savedPageCount++ passes the value before incrementing, so the first
                        // image gets 0 and the next 1; the already saved list is passed so the
                        // generated name accounts for earlier outputs.
                        dist = Path.Combine(jpegTempPath, FileNameUtility.CreateFileName(fnR, jpegTempPath, dateTime, savedPageCount++, param.ShouldOverwrite, param.ScanTotalCountForMacro, param.ShouldCreatePrefolder, src.originalFileInfo.Metadata, param.SavedFileListList.ToList()));
                        // Rebuilding the local param appends dist so the next iteration's
                        // CreateFileName sees it; the caller's param object is not changed.
                        param = param.ToBuilder().AddSavedFileList(dist).Build();

                        // The comparison ignores case; when the output path equals the source path
                        // nothing is written, yet the image is still disposed and an entry still
                        // added.
                        if (!src.filename.ToUpper().Equals(dist.ToUpper()))
                        {
                            // jpegファイルへの変換
                            ImageFormat jpegImageFormat;
                            // If JPEG is missing from FormatTypeDic, no file is written but the
                            // entry is still recorded with dist.
                            if (FormatTypeDic.TryGetValue(FileType.JPEG, out jpegImageFormat))
                            {
                                // An 8bpp indexed image is expanded by hand into a new 24bpp
                                // bitmap through its palette before saving.
                                if (src.image.PixelFormat == PixelFormat.Format8bppIndexed)
                                {
                                    // 8bppインデックスは保存方法が変わる

                                    //Bitmapの新規作成
                                    using (Bitmap img = src.image as Bitmap)
                                    using (Bitmap newBmp = new Bitmap(img.Width, img.Height, PixelFormat.Format24bppRgb))
                                    {
                                        //ロックするメモリ範囲を決める
                                        var rect = new Rectangle(0, 0, newBmp.Width, newBmp.Height);

                                        //画像データのロック
                                        BitmapData newBmpd = newBmp.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
                                        // rect is taken from newBmp, which was created with the
                                        // source's width and height, so it covers both bitmaps
                                        // exactly.
                                        BitmapData imgbmpd = img.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);

                                        // 1色分のバイト数
                                        var newBmpdBytes = new byte[newBmpd.Height * newBmpd.Stride];
                                        // Buffers are Height × Stride because GDI+ pads each row
                                        // to a multiple of 4 bytes; a 10-pixel-wide image has a
                                        // source stride of 12 and a 24bpp stride of 32 (30 rounded
                                        // up).
                                        var imgbmpdBytes = new byte[imgbmpd.Height * imgbmpd.Stride];

                                        // 画像データを配列にコピー
                                        Marshal.Copy(imgbmpd.Scan0, imgbmpdBytes, 0, imgbmpdBytes.Length);
                                        // 配列に格納されている1Byteごとの色情報を変換
                                        var width = img.Width;
                                        // The size, strides and palette entries are read once into
                                        // locals so the parallel loop body does not access the
                                        // bitmaps.
                                        var height = img.Height;
                                        var dstStride = newBmpd.Stride;
                                        var srcStride = imgbmpd.Stride;
                                        var palette = img.Palette.Entries;

                                        // 変換前は256の情報。変換後は上限255の3レイヤー
                                        // 変換後を別箱に格納したいので、[newBmpdBytes  ・新規作成したビットマップ]
                                        Parallel.For(0, height, heightIndex =>
                                            {
                                                // Each pixel writes its own three bytes, so the
                                                // nested parallel loops never touch the same bytes;
                                                // padding bytes stay zero.
                                                Parallel.For(0, width, widthIndex =>
                                                {
                                                    // 変換前
                                                    var srcCount = heightIndex * srcStride + widthIndex;
                                                    // 変換後
                                                    var dstCount = heightIndex * dstStride + widthIndex * 3;

                                                    // BGR形式に格納
                                                    var color = palette[imgbmpdBytes[srcCount]];
                                                    // Format24bppRgb stores blue first in memory; for
                                                    // row 2, column 5 with strides 12 and 32, the source
                                                    // index is 29 and blue goes to byte 79, green to 80,
                                                    // red to 81.
                                                    newBmpdBytes[dstCount] = color.B;
                                                    newBmpdBytes[dstCount + 1] = color.G;
                                                    newBmpdBytes[dstCount + 2] = color.R;
                                                }
                                                );
                                            }
                                        );
                                        //Scan0をコピーして転記 変換済みデータを指定したbitmapLockに保存
                                        System.Runtime.InteropServices.Marshal.Copy(newBmpdBytes, 0, newBmpd.Scan0, newBmpdBytes.Length);

                                        //ロック解除
                                        newBmp.UnlockBits(newBmpd);
                                        // Both bitmaps are unlocked after the buffer is copied
                                        // back, because Save needs newBmp unlocked.
                                        img.UnlockBits(imgbmpd);

                                        //Quality : 画質オプション（1 ~ 100）圧縮率
                                        System.Drawing.Imaging.EncoderParameters encPs = new EncoderParameters(1);
                                        // The quality value is compRatio; with compression level
                                        // 70 the JPEG is written at quality 70 subtracted from
                                        // 100, that is 30.
                                        System.Drawing.Imaging.EncoderParameter encP = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)compRatio);
                                        encPs.Param[0] = encP;

                                        // The encoder is found by matching its FormatID to the
                                        // JPEG format GUID from FormatTypeDic.
                                        newBmp.Save(dist, ImageCodecInfo.GetImageEncoders().FirstOrDefault(enc => enc.FormatID == jpegImageFormat.Guid), encPs);
                                    }
                                }
                                else if (src.image.RawFormat.Guid.Equals(jpegImageFormat.Guid) && src.image.PixelFormat == PixelFormat.Format24bppRgb &&
                                    src.originalFileInfo.RotageDegree == InputFileInfo.Types.RotateDegree.RotateDegree0 && compRatio == 100)
                                {
                                    // A source that is already a 24bpp JPEG, unrotated and
                                    // targeted at quality 100 is copied byte for byte instead of
                                    // being re-encoded.
                                    File.Copy(src.filename, dist);
                                }
                                else
                                {
                                    //Quality : 画質オプション（1 ~ 100）圧縮率
                                    System.Drawing.Imaging.EncoderParameters encPs = new EncoderParameters(1);
                                    System.Drawing.Imaging.EncoderParameter encP = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)compRatio);
                                    encPs.Param[0] = encP;

                                    // All other images are re-encoded directly with the same
                                    // quality parameter.
                                    src.image.Save(dist, ImageCodecInfo.GetImageEncoders().FirstOrDefault(enc => enc.FormatID == jpegImageFormat.Guid), encPs);
                                }
                            }
                        }
                        // The image is released as soon as its page is written, so only one
                        // decoded page is held per iteration.
                        src.image.Dispose();
                        var iifb = InputFileInfo.CreateBuilder().SetFilePath(dist).SetIsBlank(src.originalFileInfo.IsBlank);
                        result.Add(iifb.Build());
                    }
                    else
                    {
                        // Entries without an image still get an item with an empty path, keeping
                        // IsBlank and the entry count in step with the processed input.
                        var iifb = InputFileInfo.CreateBuilder().SetFilePath(string.Empty).SetIsBlank(src.originalFileInfo.IsBlank);
                        result.Add(iifb.Build());
                    }

                    // result.Count() is the number of entries processed so far, counting from 1,
                    // and serves as the progress value; dist stays empty for entries without an
                    // image.
                    var aicr = new ImageConvertCallbackResult(dist, result.Count(), param.InputFilesList.Count(), src.originalFileInfo);
                    // 変換終了を通知する
                    if (callback != null)
                    {
                        callback(aicr);
                    }
                    // 一時ファイルは長い間残さないように
                    if (!string.IsNullOrEmpty(src.tempFile))
                    {
                        // The temporary file from SplitSrcFiles is deleted per entry; one left by
                        // an exception in the loop body is not removed here.
                        File.Delete(src.tempFile);
                    }
                }

                LogOutput.LogWriteAsync(LogOutput.Event.OperationEnd, "ConvertToJpegImagesForBrImgPDF", LogOutput.TypeMethodTrace, null, new object[] { param, callback, token }).Wait();
                // The temporary folder is returned with the list so the caller knows where the
                // JPEGs live.
                return Tuple.Create(result, jpegTempPath);
            }
            catch (Exception e)
            {
                var ex = ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode, MajorCode.Common);
                LogOutput.LogWriteAsync(LogOutput.Event.ErrorOccurred, "ConvertToJpegImagesForBrImgPDF", LogOutput.TypeCritical, null, new object[] { e, ex, param, callback, token }).Wait();
                // Any failure, including cancellation, is rethrown as a ElravoCoreException; pages
                // already written stay in jpegTempPath.
                throw ex;
            }
        }

        /// <summary>
        /// 空白ページ以外の画像で色の深さが混在しているかを判定する
        /// </summary>
        private bool HasMixedColorDepth(List<InputFileInfo> fileList)
        {
            // With fewer than two non-blank inputs no mix is possible, so the images are never
            // loaded.
            if (fileList.Count(i => !i.IsBlank) < 2)
                return false;

            // sfcs is loaded once; its images and temp files are released before returning.
            var sfcs = SplitSrcFiles(fileList).Select(n => new { filename = n.Item1, image = n.Item2, pageIndex = n.Item3, tempFile = n.Item4, originalFileInfo = n.Item5 }).ToList();
            try
            {
                // The first non-blank entry's pixel format is the reference; for example a
                // 24bppRgb page followed by an 8bppIndexed page returns true.
                var colorDepth = sfcs.First(i => !i.originalFileInfo.IsBlank).image.PixelFormat;
                return sfcs.Where(i => !i.originalFileInfo.IsBlank).Any(i => i.image.PixelFormat != colorDepth);
            }
            finally
            {
                // Images are disposed before their temp files are deleted, so any handle an image
                // holds on its file is released first.
                foreach (var s in sfcs)
                {
                    s.image?.Dispose();
                }
                foreach (var s in sfcs)
                {
                    // Entries with no temp file, or whose file is already gone, are skipped.
                    if (!string.IsNullOrEmpty(s.tempFile) && File.Exists(s.tempFile))
                    {
                        File.Delete(s.tempFile);
                    }
                }
            }
        }
    }
}
