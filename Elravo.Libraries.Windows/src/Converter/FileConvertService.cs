/*
 * Builds a PDF from a sequence of image files, one page per image, and reports each finished page
 * to the caller's callback. Convert drives a native image-to-PDF writer through a fixed order of
 * calls: open, optional password setup, one write per image, then close. After the open succeeds,
 * each return path shown closes the writer first. AsposeConvert instead loads a license from an
 * embedded zip, draws each image onto its own page of an Aspose document, optionally encrypts it
 * and saves it. Both methods report failure through a ConvertError value, and cancellation in
 * Convert ends the call with an exception.
 */
using Aspose.Pdf;
using Elravo.ADK.Utility;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Converter;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Elravo.Libraries.Windows.Converter
{
    /// <summary>
    /// 画像ファイルをPDFに変換するサービスクラスです。
    /// </summary>
    public class FileConvertService
    {
        /// <summary>
        /// 画像ファイルをPDFに変換します。
        /// </summary>
        /// <param name="images">画像ファイルPDFファイル色情報ペア</param>
        /// <param name="pdfFilePath">PDFファイルパス</param>
        /// <param name="callback">コールバック処理</param>
        /// <param name="token">キャンセル用トークン</param>
        /// <param name="pdfPassword">PDFリード用パスワード</param>
        public static ConvertError Convert(IEnumerable<FileImage> images, string pdfFilePath, Action<ImageConvertCallbackResult> callback, CancellationToken token, string pdfPassword = null)
        {
            // Logs entry with every argument, including the password, before any work is done.
            LogOutput.GetInstance().WriteAsyncSafed(LogOutput.Event.API_Enter, null, images, pdfFilePath, callback, token, pdfPassword);

            // PDFをオープン
            if (NativeMethods.BrImgPdfOpenOverWrite(pdfFilePath, true) == false)
            {
                // 失敗した場合終了する。
                LogOutput.GetInstance().WriteAsyncSafed(LogOutput.Event.Error, "PDFOpenError");
                return ConvertError.PDFOpenError;
            }
            // Only a null password skips setup, so an empty string still goes through
            // BrImgPdfSetup.
            if (pdfPassword != null)
            {
                if (NativeMethods.BrImgPdfSetup(1, pdfPassword) == false)
                {
                    //失敗した場合終了する。
                    NativeMethods.BrImgPdfClose();
                    LogOutput.GetInstance().WriteAsyncSafed(LogOutput.Event.Error, "PDFPasswordSetupError");
                    return ConvertError.PDFPasswordSetupError;
                }
            }

            var curPage = 1;
            // Counts the sequence once, before the loop, so three images give callbacks with
            // CurPage 1, 2 and 3 against TotalPage 3.
            var totalPage = images.Count();

            foreach (var file in images)
            {
                // Cancellation closes the native PDF with BrImgPdfClose and then throws out of
                // the loop.
                if (token.IsCancellationRequested)
                {
                    NativeMethods.BrImgPdfClose();
                    token.ThrowIfCancellationRequested();
                }

                //画像ファイル情報取得
                var info = file.ImageInfo.GetImageFileInfo();

                //画像ファイルをPDFに追記
                if (NativeMethods.BrImgPdfFileWrite(file.Path, ref info) == false)
                {
                    // A failed write closes the PDF and returns at once, so later images are not
                    // attempted and no callback fires for this one.
                    NativeMethods.BrImgPdfClose();
                    return ConvertError.ImageWriteError;
                }

                // Post-increment hands the current number to this callback and moves the counter
                // on, so the first image reports page 1.
                var callbackResult = new ImageConvertCallbackResult() { FilePath = file.Path, CurPage = curPage++, TotalPage = totalPage };

                LogOutput.GetInstance().WriteAsyncSafed(LogOutput.Event.API_Effi, null, callbackResult);
                // Runs synchronously after each successful write, so the caller's progress
                // handling sits inside the conversion loop.
                callback(callbackResult);
            }

            //PDF閉じる
            var isClose = NativeMethods.BrImgPdfClose();

            LogOutput.GetInstance().WriteAsyncSafed(LogOutput.Event.API_Exit, null, isClose);

            // All pages are already written here, and the close result alone decides between
            // PDFCloseError and Success.
            if (isClose == false)
            {
                return ConvertError.PDFCloseError;
            }

            return ConvertError.Success;
        }

        /// <summary>
        /// 画像ファイルをPDFに変換します。
        /// </summary>
        /// <param name="images">画像ファイルPDFファイル色情報ペア</param>
        /// <param name="pdfFilePath">PDFファイルパス</param>
        /// <param name="callback">コールバック処理</param>
        /// <param name="token">キャンセル用トークン</param>
        /// <param name="pdfPassword">PDFリード用パスワード</param>
        public static ConvertError AsposeConvert(IEnumerable<FileImage> images, string pdfFilePath, Action<ImageConvertCallbackResult> callback, CancellationToken token, string pdfPassword = null)
        {
            LogOutput.GetInstance().WriteAsyncSafed(LogOutput.Event.API_Enter, null, images, pdfFilePath, callback, token, pdfPassword);
            try
            {
                // ライセンスファイルを読み込む
                global::Aspose.Pdf.License license = new global::Aspose.Pdf.License();
                // The license comes from the first entry of an embedded zip, and any failure is
                // reported as PDFOpenError before a document is created.
                using (var setLicensestream = ZippedResourceUtil.GetMemoryStreamOfFirstFile("Aspose.Total.NET.zip", Assembly.GetExecutingAssembly()))
                {
                    license.SetLicense(setLicensestream);
                }
            }
            catch
            {
                return ConvertError.PDFOpenError;
            }

            System.GC.Collect();

            //このクラスはいくつかのネイティブリソースを使用しているため使用後のDisposeを呼んで解放する。
            using (var doc = new Document())
            {
                // The counter rises right after Pages.Add, and Aspose page collections are
                // 1-based, so doc.Pages[page] is always the page just added.
                var page = 0;

                foreach (var file in images)
                {
                    // PDFにページを追加
                    doc.Pages.Add();

                    // ページ数は採番を行う。
                    page++;

                    var sx = 0;
                    var sy = 0;
                    var width = 0;
                    var height = 0;
                    // Opens the image only to read its pixel size and disposes it before the file
                    // is opened again as a stream below.
                    using (var imgObj = System.Drawing.Image.FromFile(file.Path))
                    {
                        width = imgObj.Width;
                        height = imgObj.Height;
                    }
                    //画像サイズ取得直後にガベージコレクタに開放を強制する。
                    System.GC.Collect();
                    // Waits for finalizers after the forced collection so that image handles are
                    // released before the next step.
                    System.GC.WaitForPendingFinalizers();

                    // ページオブジェクトを取得
                    using (var pdfPage = doc.Pages[page])
                    {
                        //サイズは画像によって都度変更されるため再度ページサイズ変更
                        pdfPage.SetPageSize(width, height);

                        // 画像添付のための読み込みストリーム作成。
                        var inputStream = new System.IO.FileStream(file.Path, System.IO.FileMode.Open);
                        // GSave, the matrix, Do and GRestore are added in that order so the
                        // transform stays limited to this one image.
                        try
                        {
                            // ページリソースに画像追加
                            pdfPage.Resources.Images.Add(inputStream);

                            // コンテンツストリームに描画状態を保存するコマンドを追加
                            pdfPage.Contents.Add(new global::Aspose.Pdf.Operator.GSave());

                            // 座標変換行列の作成
                            global::Aspose.Pdf.Rectangle rectangle = new global::Aspose.Pdf.Rectangle(sx, sy, width, height);          // 矩形を生成
                            // A PDF image is drawn into a unit square, and this matrix scales it
                            // to the rectangle: an 800x600 image with sx=sy=0 gives
                            // [800,0,0,600,0,0], which fills the page that was just sized to
                            // 800x600.
                            Matrix matrix = new Matrix(new[] {rectangle.URX - rectangle.LLX, 0, 0, rectangle.URY - rectangle.LLY, rectangle.LLX, rectangle.LLY}); // 行列を生成
                            pdfPage.Contents.Add(new global::Aspose.Pdf.Operator.ConcatenateMatrix(matrix));  // 行列を連結させて座標変換後の座標を取得

                            // 画像オブジェクト取得
                            var imageObject = pdfPage.Resources.Images[pdfPage.Resources.Images.Count];

                            // 画像描画指示コマンドを追加
                            pdfPage.Contents.Add(new global::Aspose.Pdf.Operator.Do(imageObject.Name));

                            // コンテンツストリームに描画状態を復元するコマンドを追加
                            pdfPage.Contents.Add(new global::Aspose.Pdf.Operator.GRestore());
                        }
                        catch
                        {
                            // Any failure while adding the image returns ImageWriteError, and the
                            // using block still disposes the document, so nothing is saved.
                            return ConvertError.ImageWriteError;
                        }
                    }
                    // TotalPage is taken again from images.Count() for each callback.
                    var callbackResult = new ImageConvertCallbackResult() { FilePath = file.Path, CurPage = page, TotalPage = images.Count() };

                    LogOutput.GetInstance().WriteAsyncSafed(LogOutput.Event.API_Effi, null, callbackResult);
                    callback(callbackResult);
                }

                if (pdfPassword != null)
                {
                    try
                    {
                        // The same password is used for both the user and the owner password, with
                        // default permissions and AES-256.
                        doc.Encrypt(pdfPassword, pdfPassword, default(Permissions), CryptoAlgorithm.AESx256);
                    }
                    catch
                    {
                        LogOutput.GetInstance().WriteAsyncSafed(LogOutput.Event.Error, null, ConvertError.PDFPasswordSetupError);
                        return ConvertError.PDFPasswordSetupError;
                    }
                }

                // Save failures are reported as PDFCloseError, the same code Convert uses for a
                // failed close.
                try
                {
                    // PDFドキュメントを保存します
                    doc.Save(pdfFilePath);
                }
                catch
                {
                    LogOutput.GetInstance().WriteAsyncSafed(LogOutput.Event.Error, null, ConvertError.PDFCloseError);
                    return ConvertError.PDFCloseError;
                }
            }
            LogOutput.GetInstance().WriteAsyncSafed(LogOutput.Event.API_Exit, null, ConvertError.Success);
            return ConvertError.Success;
        }
    }
}
