/*
 * Implements the shared PDF interfaces on macOS with PdfKit. Initialize must be called first: it
 * checks that the file exists and stores the path, and each later operation checks the path again
 * before opening the file. ConvertToImage runs the page-by-page rendering of ConvertPDFToJpeg on
 * the thread pool, which reports each written image through a callback. CanOpen and
 * IsPrintPermitted open the document to test its lock state and print permission. Calls are traced
 * in the shared log with any password masked, and most failures are logged and rethrown as
 * ElravoCoreException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Foundation;
using PdfKit;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.MSOffice;
using Elravo.Libraries.Common.PDF;

namespace Elravo.Libraries.Mac.PDF
{
    /// <summary>
    /// OSX版PDFライブラリ向けのPDFConverter
    /// </summary>
    public class PDF : IPDF, IMSOfficeBase, IDisposable
    {
        /// <summary>
        /// Null until Initialize succeeds, and IsAvailableSrcFile treats null as unavailable.
        /// </summary>
        protected string srcFile;

        /// <summary>
        /// PDFConverter初期化
        /// </summary>
        /// <param name="srcFile">変換元ファイル</param>
        public void Initialize(string srcFile)
        {
            // Initialize is synchronous, so each log write is waited on with Wait().
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROCING_START, LogCode.NONE, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(srcFile), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "Initialize", 26).Wait();

            // A missing file throws before the field is assigned, so a failed call leaves any
            // earlier path in place.
            if (!File.Exists(srcFile))
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR_OCCURRED, LogCode.LOGIC_ERROR_PRECONDITION_START, LogOutput.TypeDebug, null, LogOutput.ObjectContainer(srcFile), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "Initialize", 29).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.ERR_BASE_FILE_NOT_FOUND);
            }

            this.srcFile = srcFile;

            LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROCING_END, LogCode.NONE, LogOutput.TypeMethodTrace, null, null, "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "Initialize", 34).Wait();
        }

        /// <summary>
        /// このクラスではXPSへの変換は行わない
        /// </summary>
        /// <param name="dstDir"></param>
        /// <param name="cts"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public Task<string> ConvertToXPS(string dstDir, CancellationTokenSource cts, string password = null)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// このクラスではPDFへの変換は行わない
        /// </summary>
        /// <param name="dstDir"></param>
        /// <param name="cts"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public Task<string> ConvertToPDF(string dstDir, CancellationTokenSource cts, string password = null)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// PDFを解像度をJpegへ変換
        /// </summary>
        /// <param name="dstDir">変換先ディレクトリ</param>
        /// <param name="xDpi">X解像度</param>
        /// <param name="yDpi">Y解像度</param>
        /// <param name="cts"></param>
        /// <param name="imageFileType">保存形式（JPEGやPNG）</param>
        /// <param name="password">PDFのパスワード</param>
        public async Task<List<string>> ConvertToImage(string dstDir, int xDpi, int yDpi, CancellationTokenSource cts, ImageFileType imageFileType = ImageFileType.JPEG, string password = null)
        {
            // Passes a callback that does nothing, so no progress is reported.
            return await ConvertToImage(dstDir, xDpi, yDpi, _ => { }, cts, imageFileType, password);
        }

        /// <summary>
        /// PDFを解像度をJpegへ変換
        /// </summary>
        /// <param name="dstDir">変換先ディレクトリ</param>
        /// <param name="xDpi">X解像度</param>
        /// <param name="yDpi">Y解像度</param>
        /// <param name="callback">分割完了</param>
        /// <param name="cts"></param>
        /// <param name="imageFileType">保存形式（JPEGやPNG）</param>
        /// <param name="password">PDFのパスワード</param>
        public async Task<List<string>> ConvertToImage(string dstDir, int xDpi, int yDpi, Action<ConvertCallbackResult> callback, CancellationTokenSource cts, ImageFileType imageFileType = ImageFileType.JPEG, string password = null)
        {
            // The password is replaced by a mask before logging, so its value is never written to
            // the log.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROCING_START, LogCode.NONE, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(dstDir, xDpi, yDpi, cts, imageFileType, password == null ? null : "********"), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "ConvertToImage", 84);

            // Fails when Initialize was never called or when the file has been removed since.
            if (!IsAvailableSrcFile())
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR_OCCURRED, LogCode.LOGIC_ERROR_PRECONDITION_START, LogOutput.TypeDebug, null, LogOutput.ObjectContainer(srcFile), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "ConvertToImage", 88).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.ERR_BASE_FILE_NOT_FOUND);
            }

            try
            {
                cts.Token.ThrowIfCancellationRequested();

                // The conversion is blocking work, so it runs on the thread pool. The PROCING_END
                // entry is written there before the list is returned.
                return await Task.Run(() =>
                {
                    List<string> dstFiles = ConvertPDFToJpeg(dstDir, xDpi, yDpi, callback, cts, imageFileType, password);

                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROCING_END, LogCode.NONE, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(dstFiles), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "ConvertToImage", 99).Wait();

                    return dstFiles;
                });
            }
            catch (Exception e)
            {
                // Every failure, cancellation included, leaves this method as a
                // ElravoCoreException.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROCING_END, LogCode.EXCEPTION, LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "ConvertToImage", 105).Wait();
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.ELRAVO_BASE, MajorCode.NONE, MinorCode.NONE);
            }
        }


        /// <summary>
        /// 対象のPDFを開くことが可能
        /// </summary>
        /// <param name="cts"></param>
        /// <param name="password">当該PDFに対してのパスワード</param>
        /// <returns></returns>
        public async Task CanOpen(CancellationTokenSource cts, string password = null)
        {
            // Completes normally when the PDF can be opened and throws a ElravoCoreException
            // when it cannot. Unlike IsPrintPermitted, a missing file also throws here.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROCING_START,LogCode.NONE, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(cts, password == null ? null : "********"), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "CanOpen", 117);

            if (!IsAvailableSrcFile())
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR_OCCURRED, LogCode.LOGIC_ERROR_PRECONDITION_START, LogOutput.TypeDebug, null, LogOutput.ObjectContainer(srcFile), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "CanOpen", 121).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.ERR_BASE_FILE_NOT_FOUND);
            }

            // The document stays open for the rest of the method, including the background check
            // below.
            using var data = NSData.FromFile(srcFile);
            using var pdfDoc = new PdfDocument(data);
            {
                try
                {
                    cts.Token.ThrowIfCancellationRequested();

                    await Task.Run(() =>
                    {
                        //パスワードなしの場合
                        if (password == null)
                        {
                            try
                            {
                                if (pdfDoc.IsLocked)
                                {
                                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR_OCCURRED, LogCode.EXCEPTION, LogOutput.TypeDebug, null, LogOutput.ObjectContainer(), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "CanOpen", 139).Wait();
                                    throw new ElravoCoreException(ElravoCoreErrorCode.ERR_BASE_NOT_UNLOCKED_PDF);
                                }
                            }
                            catch (ElravoCoreException)
                            {
                                // Rethrown unchanged so the general handler below does not turn
                                // the lock error into a file-type error.
                                throw;
                            }
                            catch (System.Exception e)
                            {
                                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR_OCCURRED, LogCode.EXCEPTION, LogOutput.TypeDebug, null, LogOutput.ObjectContainer(e), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "CanOpen", 149).Wait();
                                // The extension picks the code. A name ending in .pdf, in any
                                // letter case, gives ERR_BASE_NOT_PDF, and any other name gives
                                // ERR_BASE_NOT_SUPPORTED_FILE.
                                if (System.IO.Path.GetExtension(this.srcFile).ToLower().Equals(".pdf"))
                                {
                                    throw new ElravoCoreException(e, ElravoCoreErrorCode.ERR_BASE_NOT_PDF);
                                }
                                else
                                {
                                    throw new ElravoCoreException(e, ElravoCoreErrorCode.ERR_BASE_NOT_SUPPORTED_FILE);
                                }
                            }
                        }
                        else if (pdfDoc.IsLocked && !pdfDoc.Unlock(password))
                        {
                            throw new ElravoCoreException(ElravoCoreErrorCode.ERR_BASE_NOT_UNLOCKED_PDF);
                        }

                    });

                    // The end entry is written only when the check passed.
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROCING_END, LogCode.NONE, LogOutput.TypeMethodTrace, null, null, "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "CanOpen", 161);
                }
                catch (Exception e)
                {
                    // Wraps everything thrown above, including cancellation, through
                    // ConvertToElravoCoreException.
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR_OCCURRED, LogCode.EXCEPTION, LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "CanOpen", 165).Wait();
                    throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.ELRAVO_BASE, MajorCode.NONE, MinorCode.NONE);
                }
            }
        }

        /// <summary>
        /// 印刷許可されているか
        /// </summary>
        /// <param name="cts"></param>
        /// <param name="password">当該PDFに対してのパスワード</param>
        /// <returns></returns>
        public async Task<ElravoCoreErrorCode> IsPrintPermitted(CancellationTokenSource cts, string password = null)
        {
            // Unlike CanOpen, returns most outcomes as a code. These are PRINT_PERMITTED,
            // NOT_PRINT_PERMITTED, ERR_BASE_FILE_NOT_FOUND for a missing file, and
            // ERR_BASE_NOT_PDF or ERR_BASE_NOT_SUPPORTED_FILE when reading the document throws.
            // Cancellation, and exceptions outside the inner handler, are thrown wrapped as
            // ElravoCoreException.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROCING_START, LogCode.NONE, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(cts, password == null ? null : "********"), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "IsPrintPermitted", 178);

            if (!IsAvailableSrcFile())
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR_OCCURRED, LogCode.LOGIC_ERROR_PRECONDITION_START, LogOutput.TypeDebug, null, LogOutput.ObjectContainer(srcFile), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "IsPrintPermitted", 182).Wait();
                // A missing file is returned as a code, not thrown.
                return ElravoCoreErrorCode.ERR_BASE_FILE_NOT_FOUND;
            }

            using var data = NSData.FromFile(srcFile);
            using var pdfDoc = new PdfDocument(data);
            {
                try
                {
                    cts.Token.ThrowIfCancellationRequested();

                    return await Task.Run(() =>
                    {
                        try
                        {
                            // Starts from refusal, so only a true AllowsPrinting reports
                            // permission.
                            ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.NOT_PRINT_PERMITTED;

                            if (password != null && pdfDoc.IsLocked)
                            {
                                // The result of Unlock is ignored, and permission is then read
                                // from whatever state the document is in.
                                pdfDoc.Unlock(password);
                            }

                            if (pdfDoc.AllowsPrinting)
                            {
                                errorCode = ElravoCoreErrorCode.PRINT_PERMITTED;
                            }

                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.PROCING_END, LogCode.NONE, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(errorCode), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "IsPrintPermitted", 200).Wait();

                            return errorCode;
                        }
                        catch (ElravoCoreException)
                        {
                            throw;
                        }
                        catch (System.Exception e)
                        {
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR_OCCURRED, LogCode.EXCEPTION, LogOutput.TypeDebug, null, LogOutput.ObjectContainer(e), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "IsPrintPermitted", 209).Wait();
                            // Uses the same extension rule as CanOpen, but returns the code
                            // instead of throwing it.
                            if (System.IO.Path.GetExtension(this.srcFile).ToLower().Equals(".pdf"))
                            {
                                return ElravoCoreErrorCode.ERR_BASE_NOT_PDF;
                            }
                            else
                            {
                                return ElravoCoreErrorCode.ERR_BASE_NOT_SUPPORTED_FILE;
                            }
                        }
                    });
                }
                catch (Exception e)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR_OCCURRED, LogCode.EXCEPTION, LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "IsPrintPermitted", 223).Wait();
                    throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.ELRAVO_BASE, MajorCode.NONE, MinorCode.NONE);
                }
            }
        }


        /// <summary>
        /// 変換処理が可能であればTrue
        /// </summary>
        /// <param name="cts"></param>
        /// <returns></returns>
        public bool IsAvailable(CancellationTokenSource cts)
        {
            // A cancelled token throws here, and otherwise the result is always true.
            cts.Token.ThrowIfCancellationRequested();

            return true;
        }


        /// <summary>
        /// ファイルが有効か
        /// </summary>
        /// <returns></returns>
        protected bool IsAvailableSrcFile()
        {
            // False before Initialize has stored a path, or once the file is gone from disk.
            return (this.srcFile != null && File.Exists(this.srcFile));
        }


        /// <summary>
        /// PDFを解像度をJpegへ変換
        /// </summary>
        /// <param name="dstDir">変換先ディレクトリ</param>
        /// <param name="xDpi">X解像度</param>
        /// <param name="yDpi">Y解像度</param>
        /// <param name="callback">分割完了</param>
        /// <param name="cts"></param>
        /// <param name="imageFileType">保存形式（JPEGやPNG）</param>
        /// <param name="password">PDFのパスワード</param>
        protected List<string> ConvertPDFToJpeg(string dstDir, int xDpi, int yDpi, Action<ConvertCallbackResult> callback, CancellationTokenSource cts, ImageFileType imageFileType = ImageFileType.JPEG, string password = null)
        {
            // This separate open only supplies the total page count for progress reports, since
            // ConvertFromPDF opens and renders the file itself.
            using var data = NSData.FromFile(srcFile);
            using var doc = new PdfDocument(data);
            if (password != null && doc.IsLocked)
            {
                // The result of Unlock is not checked before PageCount is read below.
                doc.Unlock(password);
            }

            List<string> imageFiles = new List<string>();

            // Despite the method name, the output format follows imageFileType. ConvertFromPDF
            // only stores the NSObject passed in.
            ConvertFromPDF imageReader = new ConvertFromPDF(new NSObject());

            int curPage = 0;
            // Each iteration renders and writes one page before the loop body runs. So
            // cancellation is seen only between pages, and a cancelled run leaves the pages
            // already written on disk.
            foreach (var imageFile in imageReader.GetImageFiles(srcFile, xDpi, yDpi, imageFileType, dstDir, password))
            {
                cts.Token.ThrowIfCancellationRequested();
                imageFiles.Add(imageFile);
                curPage++;

                // CurPage counts from 1, so a 3-page file gives callbacks with 1 of 3, 2 of 3 and
                // 3 of 3, each with that page's path.
                var result = new ConvertCallbackResult
                {
                    CurPage = curPage,
                    TotalPage = (int)doc.PageCount,
                    FilePath = imageFile
                };

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.PARAMETER_CONFIRM, LogCode.NONE, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result), "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/PDF/PDF.cs", "ConvertPDFToJpeg", 268).Wait();
                // When reached through ConvertToImage, this runs on a thread-pool thread, not the
                // caller's thread.
                callback(result);
            }
            return imageFiles;
        }

        /// <summary>
        /// Nothing to release, because the class holds only the path string.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
