/*
 * Writes a set of image files into one PDF. Convert opens each source with System.Drawing to
 * collect its pixel size and resolution into FileImage entries. It then hands the list,
 * destination path, callback, token and password to FileConvertService.Convert and maps the
 * returned ConvertError to an Elravo error code. ImageInfo carries the per-image values and copies
 * them into the native IMGFILE_INFO structure. Cancellation is checked for each source image and
 * ends in an OperationCanceledException that ImageConverter handles.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Elravo.Common;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Converter;
using System.Drawing;

namespace Elravo.Libraries.Windows.Converter
{
    /// <summary>
    /// ImageConverterで使用するPDF変換用ロジック
    /// </summary>
    public class ImageConverterToPDF
    {
        /// <summary>
        /// imageファイルをPDFへ変換するメソッド
        /// </summary>
        /// <param name="inputImageType">入力画像の種類</param>
        /// <param name="param">PDF化する入力ファイル</param>
        /// <param name="callback">コールバック関数</param>
        /// <param name="password">PDFのパスワード</param>
        /// <param name="token">キャンセル要求の通知</param>
        /// <returns>変換結果</returns>
        public static ImageConvertResult Convert(
            ImageFileType inputImageType,
            ImageConvertParam param,
            Action<ImageConvertCallbackResult> callback, 
            CancellationToken token,
            string password = null)
        {
            // The log write is waited on because this method is synchronous and runs on
            // ImageConverter's worker thread.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.LEAVE,
                LogOutput.ObjectContainer(inputImageType, param, callback, token, password)).Wait();
            ImageConvertResult result = new ImageConvertResult();
            // FileList stays empty unless FileConvertService reports success; in that case it
            // holds the one PDF path.
            result.FileList = new List<string>();

            // The output takes the first source file's base name plus ".PDF" in DstDir, e.g.
            // C:\in\a.jpg with DstDir C:\out gives C:\out\a.PDF; an existing file of that name is
            // overwritten, and removed on cancel only once writing has begun.
            string dstFilePath = Path.Combine(param.DstDir, Path.GetFileNameWithoutExtension(param.SrcFiles.FirstOrDefault()) + "." + ImageFileType.PDF);
            bool writeStarted = false;
            try
            {
                //引数でもらったイメージファイルのサイズを取得する。
                //Descriptor.element.ImageSizeだと、PDF変換用で単位がmmで特殊な対応になるのでやめておく
                List<FileImage> converterImage = new List<FileImage>();

                // Each image is open only long enough to read its size and resolution, then the
                // using block disposes it. A missing or unreadable file throws out of this method,
                // because only cancellation is caught here.
                foreach (var srcFilePath in param.SrcFiles)
                {
                    using (var src = Image.FromFile(srcFilePath))
                    {
                        // Checked after each file is opened, so a cancel takes effect before the
                        // next image is read and before any PDF writing starts.
                        token.ThrowIfCancellationRequested();
                        FileImage tmpConvertImage = new FileImage();
                        tmpConvertImage.Path = srcFilePath;
                        // Resolutions are float DPI values truncated to uint; for example, 299.9
                        // becomes 299 and 96.0 becomes 96.
                        tmpConvertImage.ImageInfo = new ImageInfo()
                        {
                            Height = (uint)src.Height,
                            Width = (uint)src.Width,
                            ResolutionX = (uint)src.HorizontalResolution,
                            ResolutionY = (uint)src.VerticalResolution
                        }; 
                        // FileImage is a struct, so the list holds a copy; this is why every field
                        // is set before Add.
                        converterImage.Add(tmpConvertImage);
                    }
                }

                //ConvertResultを想像する
                writeStarted = true;
                // converterImage is in SrcFiles order, and the callback, token and password are
                // passed on unchanged.
                var retConvert = FileConvertService.Convert(converterImage, dstFilePath ,callback, token, password);

                switch (retConvert)
                {
                    case ConvertError.PDFPasswordSetupError:
                        result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ERROR_PDF_SETUP_ERROR);
                        break;
                    case ConvertError.PDFOpenError:
                        result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ERROR_PDF_OPEN);
                        break;
                    // Close failures and image write failures share ERROR_PDF_WRITE.
                    case ConvertError.PDFCloseError:
                    case ConvertError.ImageWriteError:
                        result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ERROR_PDF_WRITE);
                        break;
                    case ConvertError.Success:
                        result.FileList.Add(dstFilePath);
                        result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ERROR_SUCCESS);
                        break;
                    default:
                        // Any other ConvertError value maps to the generic image converter code.
                        result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ERROR_OPERATION_IMAGE_CONVERTER);
                        break;
                }
            }
            // PDFを作成中にユーザーからの要求でキャンセルされた場合の処理。NG作成したPDFファイルを削除する。
            catch (OperationCanceledException opx)
            {
                // While images are still being read nothing has been written, so a file of the
                // same name left by an earlier run is not deleted.
                if (writeStarted)
                {
                    File.Delete(dstFilePath);
                }
                //キャンセルで削除した旨をログ出し
                LogOutput.GetInstance().WriteAsync(
                    LogOutput.Event.THROW,
                    "File is deleted by cancel", result.ErrorInfo,
                    LogOutput.ObjectContainer(result, dstFilePath)).Wait();
                // Rethrown as OperationCanceledException so that ImageConverter's cancel catch
                // handles it, not its general catch.
                throw new OperationCanceledException("File is deleted.",opx);
            }

            LogOutput.GetInstance().WriteAsync(LogOutput.Event.LEAVE, LogOutput.ObjectContainer(result)).Wait();
            return result;
        }
    }

    /// <summary>
    /// C DLLの構造体のImageInfo部
    /// 実際はIMGFILE_INFOが呼ばれているので、IMGFILE_INFO参考に。
    /// </summary>
    public struct ImageInfo
    {
        public uint Width { get; set; }
        public uint Height { get; set; }
        public uint ResolutionX { get; set; }
        public uint ResolutionY { get; set; }

        /// <summary>
        /// Copies the four values into the native structure with the format fixed to the JPEG
        /// constant, whatever the source type. ImageConverter accepts only JPEG input.
        /// </summary>
        internal NativeMethods.IMGFILE_INFO GetImageFileInfo()
        {
            NativeMethods.IMGFILE_INFO ret = new NativeMethods.IMGFILE_INFO();
            ret.nFileFormat = NativeMethods.BRIMG_JPEG;
            ret.dwImgPixelX = this.Width;
            ret.dwImgPixelY = this.Height;
            ret.dwResoX = this.ResolutionX;
            ret.dwResoY = this.ResolutionY;

            return ret;
        } 

    }

    /// <summary>
    /// 変換ファイルを格納する構造体
    /// </summary>
    public struct FileImage
    {
        /// <summary>
        /// Path of the source image exactly as given in SrcFiles.
        /// </summary>
        public string Path { get; set; }
        public ImageInfo ImageInfo { get; set; }
    }
}
