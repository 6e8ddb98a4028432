/*
 * Turns page images into output files: it checks input formats, prepares the output folder and
 * hands each batch to a routine for the requested output type. Convert is the entry point. It
 * makes sure the output directory exists, with a fallback writability check through a registered
 * IFileIO. It then routes JPEG, TIFF/PNG, multi-page TIFF, the PDF family and the OCR'd types to
 * separate routines, and PDF output can then go through searchable-PDF conversion and encryption.
 * The JPEG path walks the input list, names each output through the file-name rule utilities, and
 * either copies the source bytes or decodes, rotates and re-encodes with WPF imaging.
 * IsValidImageFileAsync checks one input against the supported input types and records its
 * resolution, while BinarizeImage and GetBrightness reduce a 32bpp ARGB image to 1bpp by a
 * brightness threshold.
 */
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
using Elravo.Common.DI;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Drawing.Imaging;
using System.Threading;

using CallbackResult = Elravo.Libraries.Common.Converter.ImageConvertCallbackResult;
using Result = Elravo.Libraries.Common.Converter.ImageConvertResult;
using Path = System.IO.Path;

namespace Elravo.Libraries.Converter
{
    public partial class ImageConverter : Elravo.Common.Base.ErrorBase, IImageConverter
    {
        // IsOCRAvailable, supportedInput, FormatTypeDic and FunctionCode stand in ImageConverter.OCR.cs, ImageConverter.TypesAndPDFConvertService.cs and ImageConverterbyCSDK.cs.

        internal bool isOCRAvailable;
        /// <summary>
        /// Static, so one value is shared by every ImageConverter instance in the process.
        /// </summary>
        private static bool licenseRegistered;
        private CancellationTokenSource cancellationTokenSource;
        internal ImageConvertCapability capability;

        /// <summary>
        /// 変換元ファイルから形式を調べる
        /// </summary>
        private FileType GetImageFormat(string path)
        {
            // GDI+ has to decode the whole file to learn its real container format; any decoding
            // failure propagates to the caller.
            using (Bitmap bmp = new Bitmap(path))
            {
                // RawFormat is rebuilt from its Guid, so ContainsValue and Equals compare by
                // format Guid against the dictionary entries.
                ImageFormat format = new ImageFormat(bmp.RawFormat.Guid);

                // A decodable format with no FileType mapping is rejected with ArgumentException;
                // in ConvertToSingleJpegImages that exception ends the whole run as an error
                // result.
                if (!this.FormatTypeDic.ContainsValue(format))
                {
                    throw new ArgumentException();
                }

                // If several FileType keys map to the same ImageFormat, the first pair in the
                // dictionary's enumeration order wins; ContainsValue has just succeeded, so
                // FirstOrDefault never falls back to the default pair here.
                KeyValuePair<FileType, ImageFormat> matchedItem = this.FormatTypeDic.FirstOrDefault(
                    delegate (KeyValuePair<FileType, ImageFormat> item)
                    {
                        return item.Value.Equals(format);
                    }
                    );
                return matchedItem.Key;
            }
        }
        /// <summary>
        /// Returns Item1 as the supported flag and Item2 as a rebuilt copy of fileInfo with its
        /// horizontal and vertical resolution filled in.
        /// </summary>
        internal async Task<Tuple<bool, InputFileInfo>> IsValidImageFileAsync(InputFileInfo fileInfo)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FunctionStarted, fileInfo).ConfigureAwait(false);

            bool IsSupported = false;
            var fileInfoBuilder = fileInfo.ToBuilder();
            try
            {
                // Decoding runs on the thread pool; IsSupported and fileInfoBuilder are captured,
                // written inside the lambda and read only after the await.
                await Task.Run(() =>
                {
                    // supportedInput is mapped to ImageFormat values through FormatTypeDic; a type
                    // missing from the dictionary throws KeyNotFoundException, which the bare
                    // catch below turns into 'not supported'.
                    var ImageFormatTypes = new List<ImageFormat>();
                    foreach (FileType type in supportedInput)
                    {
                        ImageFormatTypes.Add(FormatTypeDic[type]);
                    }
                    // Blank pages have no file to open, so they count as supported and get a fixed
                    // 300 x 300 dpi.
                    if (fileInfo.IsBlank)
                    {
                        IsSupported = true;
                        fileInfoBuilder.SetHorizontalResolution(300);
                        fileInfoBuilder.SetVerticalResolution(300);
                        return;
                    }
                    using (Bitmap bmp = new Bitmap(fileInfo.FilePath))
                    {
                        ImageFormat fileType = new ImageFormat(bmp.RawFormat.Guid);

                        // An unsupported format still goes on to record its resolution, so the
                        // returned info carries dpi even when Item1 is false.
                        if (ImageFormatTypes.Contains(fileType))
                        {
                            IsSupported = true;
                        }

                        fileInfoBuilder.SetHorizontalResolution(bmp.HorizontalResolution.RoundUnsignedInteger());
                        fileInfoBuilder.SetVerticalResolution(bmp.VerticalResolution.RoundUnsignedInteger());
                    }
                }
                ).ConfigureAwait(false);
            }
            catch (OutOfMemoryException memoryEx)
            {
                // Out-of-memory during decoding is raised as ImageConvertFailed instead of being
                // reported as an unsupported file, so the caller gets an exception rather than
                // false.
                throw new ElravoCoreException(memoryEx, ElravoCoreErrorCode.ImageConvertFailed);
            }
            catch
            {
                // Every other failure (missing file, undecodable data, unmapped type) is reported
                // as unsupported; the builder keeps whatever resolution it had before the failure.
                IsSupported = false;
            }

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FunctionEnded, IsSupported, fileInfoBuilder).ConfigureAwait(false);

            return new Tuple<bool, InputFileInfo>(IsSupported, fileInfoBuilder.Build());
        }

        /// <summary>
        /// isFirstSaveFileExecutor and isLastData reach only the PDF path, where isLastData
        /// together with ShouldConvertPdfSequentially decides when post-processing runs.
        /// </summary>
        internal async Task<Result> Convert(ImageFormatConvertParam param, Action<CallbackResult> callback, CancellationToken token,
            bool isFirstSaveFileExecutor = false, bool isLastData = false)
        {
            try
            {
                // Any exception from this block, including the deliberate ScanOutputFolderNotFound
                // throw when auto-creation is off, lands in the catch below, which makes a second
                // decision about the folder.
                if (!Directory.Exists(param.OutputDirectory))
                {
                    if (param.AutoCreateDirectry)
                    {
                        Directory.CreateDirectory(param.OutputDirectory);
                    }
                    else
                    {
                        throw new ElravoCoreException(ElravoCoreErrorCode.ScanOutputFolderNotFound);
                    }
                }
            }
            catch (Exception ex)
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.Exception,
                    $"Exception in WinDesktop convert , ignore {ex.Message}", LogOutput.TypeCritical, null, LogOutput.oc(param, callback, token, ex)).ConfigureAwait(false);

                // The fallback check happens only when an IFileIO implementation is registered;
                // without one the error is logged and conversion still goes on to the dispatch
                // below.
                if (RDI.IsRegistered<Elravo.Common.ExecutionEnvironment.IFileIO>())
                {
                    // A folder that FolderWriteablity reports as not writable makes Convert throw
                    // ScanOutputFolderNotFound instead of returning an error result.
                    if (
                        !await RDI.Resolve<Elravo.Common.ExecutionEnvironment.IFileIO>()
                        .FolderWriteablity(param.OutputDirectory)
                        )
                    {
                        await LogOutput.LogWriteAsync(LogOutput.Event.FunctionEnded,
                            $"IFileIO is not registered, can not confirm folder", LogOutput.TypeCritical, null, param)
                        .ConfigureAwait(false);

                        throw new ElravoCoreException(ElravoCoreErrorCode.ScanOutputFolderNotFound);
                    }

                    // Second creation attempt; with auto-creation off the ApplicationException is
                    // caught right away, so both failures return a Result carrying
                    // ScanOutputFolderNotFound instead of throwing.
                    try
                    {
                        if (param.AutoCreateDirectry)
                        {
                            Directory.CreateDirectory(param.OutputDirectory);
                        }
                        else
                        {
                            throw new ApplicationException("No output directory");
                        }
                    }
                    catch (Exception dotNetException)
                    {
                        await LogOutput.LogWriteAsync(LogOutput.Event.FunctionEnded, $"{param.OutputDirectory} is not there",
                            LogOutput.TypeCritical, null, param, dotNetException).ConfigureAwait(false);
                        return new Result()
                        { ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ScanOutputFolderNotFound) };
                    }
                }
                else
                {
                    await LogOutput.LogWriteAsync(LogOutput.Event.FunctionEnded,
                        $"IFileIO is not registered, can not confirm folder", LogOutput.TypeCritical, null, param).ConfigureAwait(false);
                }
            }

            var result = new Result();

            // Each output type has its own routine; only the PDF family gets post-processing in
            // this method.
            switch (param.OutputFileType)
            {
                case FileType.JPEG:
                    return await ConvertToSingleJpegImages(param, callback, token).ConfigureAwait(false);

                case FileType.TIFF:
                case FileType.PNG:
                    return await ConvertToSingleCommonImages(param, callback, token, true).ConfigureAwait(false);

                case FileType.MULTI_TIFF:
                    return await ConvertToMultipageTiffImage(param, callback, token).ConfigureAwait(false);

                case FileType.PDF:
                case FileType.Pdf_I:
                case FileType.PDF_IS:
                    result = await ConvertToPDF(param, isFirstSaveFileExecutor, isLastData, callback, token)
                        .ConfigureAwait(false);

                    // With sequential PDF conversion, OCR and encryption run only on the call
                    // where isLastData is true; without sequential conversion they run after every
                    // call.
                    if (isLastData || !param.ShouldConvertPdfSequentially)
                    {
                        if (result.ErrorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.NoError)
                        {
                            // Searchable conversion needs both IsOCRAvailable and IsSearchable in
                            // the CSDK parameters; a null CsdkParameter skips it.
                            if (IsOCRAvailable)
                            {
                                if (param?.CsdkParameter?.IsSearchable == true)
                                {
                                    result = await ConvertPDFToSearchablePDF(param, result.FileList, callback, token)
                                        .ConfigureAwait(false);
                                }
                            }

                            // Encryption follows OCR so it works on the OCR result's FileList, and
                            // it is skipped when OCR failed, when the type is PDF_IS, or when
                            // Password is null or empty.
                            if (result.ErrorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.NoError
                                && param.OutputFileType != FileType.PDF_IS
                                && !string.IsNullOrEmpty(param.Password))
                            {
                                result = await EncryptPDF(param, result.FileList, callback, token).ConfigureAwait(false);
                            }
                        }
                    }
                    return result;

                case FileType.OCRedTIFF:
                case FileType.OCRedPDF_I:
                case FileType.OCRedPDF_IS:
                    return await ConvertToOCRedFileByCSDK(param, callback, token).ConfigureAwait(false);

                // An unhandled output type gives an error result with ScanOutputFolderNotFound
                // rather than an exception.
                default:
                    result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ScanOutputFolderNotFound);
                    return result;
            }
        }
        /// <summary>
        /// Writes one JPEG per non-blank input page; on success FileList holds the written paths
        /// and ErrorInfo is NoError, and on any exception FileList is null and ErrorInfo holds the
        /// converted error.
        /// </summary>
        private async Task<Result> ConvertToSingleJpegImages(
            ImageFormatConvertParam param, Action<CallbackResult> callback, CancellationToken token)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FunctionStarted, param, callback, token);

            var result = new Result() { FileList = new List<string>() };

            try
            {
                // Quality is the inverse of compression: CompressionLevel 30 gives quality 70,
                // while CompressionLevel 100 gives 0, which the next check raises to 1.
                int qualityLevel = 100 - param.CompressionLevel;

                /*
                 * [TFSBUG]#44624
                 *      QualityLevel==0はSaveできない事象を回避
                 */
                if (qualityLevel == 0) { qualityLevel = 1; }

                // Base name and date come from the first valid input, not from the current page,
                // so all outputs of a batch share them and only index tells them apart.
                string firstValidImageFilePath = GetFirstValidImageFilePath(param);

                DateTime firstCreationOrScanDate =
                    GetFirstFileCreationOrScannedDate(param, firstValidImageFilePath);

                // index counts only written pages; blank pages are skipped before it is
                // incremented, so numbering and progress positions have no gaps for blanks.
                int index = 0;

                foreach (InputFileInfo currentFile in param.InputFilesList)
                {
                    // Cancellation throws OperationCanceledException, which the catch below turns
                    // into an error result instead of letting it propagate.
                    token.ThrowIfCancellationRequested();

                    if (currentFile.IsBlank) { continue; }

                    // A caller-supplied rule with at least one name block is used as is; otherwise
                    // a default rule is built from the first valid file's base name and the output
                    // type's extension, with PDF_IS mapped to the Pdf_I extension.
                    FileNameRule outputFileNameRule =
                        (param.OutputFileNameRule.NameBlockCount > 0) ? param.OutputFileNameRule
                        :
                        NameRuleUtility.CreateFileNameRule(
                            NameRuleUtility.CreateTypicalNameBlockList(
                                null,
                                Path.GetFileNameWithoutExtension(firstValidImageFilePath), null
                                ),
                            (param.OutputFileType != FileType.PDF_IS) ? GetExtension(param.OutputFileType)
                                : GetExtension(FileType.Pdf_I), null);

                    //メタ情報ひも付き対応
                    string outputFileName = Path.Combine(
                        param.OutputDirectory,
                        FileNameUtility.CreateFileName(
                            outputFileNameRule,
                            param.OutputDirectory,
                            firstCreationOrScanDate,
                            index,
                            param.ShouldOverwrite,
                            param.ScanTotalCountForMacro,
                            param.ShouldCreatePrefolder,
                            param.InputFilesList?.FirstOrDefault()?.Metadata,
                            param.SavedFileListList.ToList()));

                    // param is rebuilt with the new name appended to its saved list, so the next
                    // CreateFileName call receives every name produced earlier in this batch.
                    param = param.ToBuilder().AddSavedFileList(outputFileName).Build();

                    // A JPEG source with no compression and no rotation is copied byte for byte,
                    // so no re-encoding loss happens. File.Copy replaces an existing
                    // outputFileName only when ShouldOverwrite is set.
                    if ((GetImageFormat(currentFile.FilePath) == FileType.JPEG)
                        && param.CompressionLevel == 0
                        && currentFile.RotageDegree == InputFileInfo.Types.RotateDegree.RotateDegree0
                        )
                    {
                        // Without ShouldOverwrite an existing target makes File.Copy throw, which
                        // ends the whole batch as an error result.
                        File.Copy(currentFile.FilePath, outputFileName, param.ShouldOverwrite);

                        //既存jpg画像情報
                        result.FileList.Add(outputFileName);
                        if (callback != null)
                        {
                            // Progress is 1-based: the first written page reports position 1 out
                            // of InputFilesCount.
                            callback(new CallbackResult(
                                outputFileName,
                                index + 1,
                                param.InputFilesCount));
                        }
                    }
                    else
                    {
                        // Compressed, rotated or non-JPEG sources are decoded and re-encoded; the
                        // helper reports progress itself and returns the path it wrote.
                        result.FileList.Add(RotateAndSaveImageForJpeg(callback, qualityLevel, index, currentFile, outputFileName, param.InputFilesCount));
                    }
                    index++;
                }
            }
            catch (Exception exception)
            {
                // The exception is converted to ElravoCoreException tagged with this converter's
                // FunctionCode before it goes into ErrorInfo.
                var exceptionForWCF = ElravoCoreException.ConvertToElravoCoreException(exception, FunctionCode);

                result.ErrorInfo = new ElravoErrorInfo(exceptionForWCF);
                // Files already written before the failure stay on disk, but the result no longer
                // lists them.
                result.FileList = null;
                await LogOutput.LogWriteAsync(LogOutput.Event.Exception, "ConvertToSingleJpegImages", LogOutput.TypeCritical, null, LogOutput.oc(param, callback, token));
                return result;
            }

            result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.NoError);

            return result;
        }

        /// <summary>
        /// 取得したファイル情報をもとに Jpegファイルを変換する処理
        /// </summary>
        /// <param name="callback">コールバック</param>
        /// <param name="qualityLevel">画質</param>
        /// <param name="index">インデックス値</param>
        /// <param name="f">ファイル情報</param>
        /// <param name="dstFileName">保存ファイル名</param>
        /// <param name="inputFilesCount">入力ファイル数</param>
        /// <returns>保存ファイル名</returns>
        private static string RotateAndSaveImageForJpeg(
            Action<CallbackResult> callback, int qualityLevel,
            int index, InputFileInfo f, string dstFileName, int inputFilesCount)
        {
            // The file is written before the callback fires, so callers hear only about files that
            // exist.
            ExecuteRotateAndSaveImage(f, qualityLevel, dstFileName);
            if (callback != null)
            {
                callback(new CallbackResult(
                    dstFileName,
                    index + 1,
                    inputFilesCount));
            }

            return dstFileName;
        }

        private static void ExecuteRotateAndSaveImage(InputFileInfo f, int qualityLevel, string dstFileName)
        {
            // The decoder reads an in-memory copy of the file's bytes; the save stays inside this
            // using block because with BitmapCacheOption.Default the frame may still read from
            // sourceStream.
            using (var sourceStream = new MemoryStream(File.ReadAllBytes(f.FilePath)))
            {
                // 回転角度を決める
                double rotationDegree = 0;

                // Maps the rotation enum to degrees, and any other value means no rotation; WPF
                // RotateTransform turns positive angles clockwise.
                switch (f.RotageDegree)
                {
                    case InputFileInfo.Types.RotateDegree.RotateDegree0:
                        rotationDegree = 0;
                        break;

                    case InputFileInfo.Types.RotateDegree.RotateDegree90:
                        rotationDegree = 90;
                        break;

                    case InputFileInfo.Types.RotateDegree.RotateDegree180:
                        rotationDegree = 180;
                        break;

                    case InputFileInfo.Types.RotateDegree.RotateDegree270:
                        rotationDegree = 270;
                        break;
                    default:
                        rotationDegree = 0;
                        break;
                }

                // IgnoreColorProfile skips embedded colour profiles during decoding;
                // TransformedBitmap accepts only multiples of 90 degrees, which every case above
                // is.
                System.Windows.Media.Imaging.TransformedBitmap sourceBitmap = new System.Windows.Media.Imaging.TransformedBitmap(
                    System.Windows.Media.Imaging.BitmapFrame.Create(sourceStream,
                    System.Windows.Media.Imaging.BitmapCreateOptions.IgnoreColorProfile,
                    System.Windows.Media.Imaging.BitmapCacheOption.Default),
                    new System.Windows.Media.RotateTransform(rotationDegree)
                    );

                // Freezing makes the rotated bitmap immutable before it is wrapped in a new frame
                // for the encoder.
                sourceBitmap.Freeze();
                var jpegEncoder = new System.Windows.Media.Imaging.JpegBitmapEncoder();
                jpegEncoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(sourceBitmap));

                // JpegBitmapEncoder takes QualityLevel from 1 to 100; the caller's adjustment
                // keeps 0 out.
                jpegEncoder.QualityLevel = qualityLevel;

                // FileMode.Create truncates or replaces any existing file at dstFileName.
                using (var dstStream = new FileStream(dstFileName, FileMode.Create, FileAccess.Write))
                {
                    jpegEncoder.Save(dstStream);
                }
            }
        }

        /// <summary>
        /// 2値化した画像を返す処理
        /// </summary>
        /// <param name="srcImage">変換元画像</param>
        /// <param name="threshold">画像の閾値</param>
        /// <returns></returns>
        internal static Image BinarizeImage(Image srcImage, float threshold = 0.5f)
        {
            // A 1bpp source comes back as the same instance and is not disposed; on a successful
            // conversion srcImage is disposed and only the returned bitmap stays valid.
            if (srcImage.PixelFormat == PixelFormat.Format1bppIndexed) { return srcImage; }
            // pixels starts as all zero bits, so every pixel is palette index 0, black in the
            // default 1bpp palette, until its bit is set.
            Bitmap dstBitmap = new Bitmap(srcImage.Width, srcImage.Height, PixelFormat.Format1bppIndexed);

            BitmapData dstBitmapData = dstBitmap.LockBits(new Rectangle(0, 0, dstBitmap.Width, dstBitmap.Height), ImageLockMode.WriteOnly, dstBitmap.PixelFormat);

            // Each row takes Stride bytes, which covers Width bits plus row padding: a 10-pixel
            // row needs 2 bytes, but its stride is 4.
            byte[] pixels = new byte[dstBitmapData.Stride * dstBitmapData.Height];

            // Only a 32bpp ARGB layout of the copy is handled; any other layout returns srcImage
            // unchanged.
            using (Bitmap src = new Bitmap(srcImage))
            {
                BitmapData srcBitmapData = src.LockBits(new Rectangle(0, 0, src.Width, src.Height), ImageLockMode.WriteOnly, src.PixelFormat);
                if (src.PixelFormat != PixelFormat.Format32bppArgb)
                {
                    return srcImage;
                }

                // Rows run in parallel, and each row writes only its own Stride-sized slice of
                // pixels, so threads never share a byte.
                System.Threading.Tasks.Parallel.For(0, dstBitmapData.Height, delegate (int y)
                {
                    for (int x = 0; x < dstBitmapData.Width; x++)
                    {
                        // Brightness at or above threshold sets the bit (white); darker pixels
                        // stay black: with the default 0.5, gray (128,128,128) gives 128/255 ≈
                        // 0.502 and turns white, while (127,127,127) gives ≈ 0.498 and stays
                        // black.
                        if (GetBrightness(srcBitmapData.Scan0, x, y, srcBitmapData.Stride, true) >= threshold)
                        {
                            // Eight pixels share one byte, most significant bit first: x = 10
                            // lands in byte 1 of its row with mask 128 >> 2 = 32.
                            int offset = (x >> 3) + dstBitmapData.Stride * y;
                            pixels[offset] |= (byte)(128 >> (x & 7));
                        }
                    }
                });

                // The finished buffer goes into the locked 1bpp bits in one copy before both
                // bitmaps are unlocked.
                System.Runtime.InteropServices.Marshal.Copy(pixels, 0, dstBitmapData.Scan0, pixels.Length);
                src.UnlockBits(srcBitmapData);
                dstBitmap.UnlockBits(dstBitmapData);

                // Copying the source dpi keeps the binarized page at the same physical size.
                dstBitmap.SetResolution(srcImage.HorizontalResolution, srcImage.VerticalResolution);
                srcImage.Dispose();

                return dstBitmap;
            }
        }

        /// <summary>
        /// <para>Get the brightness(0 ~ 1) of a pixel.</para>
        /// </summary>
        private static unsafe float GetBrightness(
            IntPtr srcBitmapPtr, int x, int y, int stride, bool withAlphaChanel = true)
        {
            // 4 bytes per pixel for the 32bpp ARGB layout, 3 for 24bpp when withAlphaChanel is
            // false.
            int bytesPerPixel = 4;
            if (!withAlphaChanel) { bytesPerPixel = 3; }

            Color pixelColor;
            byte* firstObjptr = (byte*)srcBitmapPtr;

            // Stride is a row's byte length, so for x = 2, y = 1, stride = 400 and 4 bytes per
            // pixel the pixel starts at 8 + 400 = 408.
            int position = x * bytesPerPixel + stride * y;

            byte b;
            byte g;
            byte r;

            // GDI+ stores these pixels in B, G, R order, so the variable named r holds blue and b
            // holds red; FromArgb(b, g, r) therefore passes the true red, green and blue in that
            // order.
            r = firstObjptr[position];
            g = firstObjptr[position + 1];

            b = firstObjptr[position + 2];
            
            pixelColor = Color.FromArgb(b, g, r);
            // GetBrightness is HSL lightness, (max + min) / 2 scaled to 0..1, so white gives 1 and
            // black 0; alpha is never read.
            return pixelColor.GetBrightness();
        }
    }
}
