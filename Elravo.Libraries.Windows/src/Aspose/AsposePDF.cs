/*
 * Converts PDF files to page images with Aspose.Pdf, checks whether a file opens and whether
 * printing is allowed, and counts its pages, as the PDF side of the AsposeConvertToImageBase
 * hooks. The constructor loads the Aspose license between the base-class license mutex calls and
 * builds the exception-name map. Rendering opens a Document through CreateDocumentInstance and
 * writes each page through the device picked by GetImageDevice. CreateDocumentInstance hands back
 * the underlying FileStream, which the caller must dispose after the Document. The open-password,
 * print-privilege and page-count checks read a PdfFileInfo instead of a full Document.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Aspose.Pdf;
using Aspose.Pdf.Devices;
using Aspose.Pdf.Facades;
using Resolution = Aspose.Pdf.Devices.Resolution;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.PDF;

namespace Elravo.Libraries.Windows.Aspose;

/// <summary>
/// Asposeを使用した、PDF操作に関するクラス
/// </summary>
public class AsposePDF : AsposeConvertToImageBase, IPDF
{
    // Dispose実施状態
    private bool disposed;

    #region フィールド
    /// <summary>
    /// 例外IDコード定義（Aspose.Pdfライブラリ）
    /// </summary>
    private static readonly Dictionary<string, ElravoCoreErrorCode> PdfExceptionDic = new()
    {
        { "Aspose.Pdf.Exceptions.EmptyValueException", ElravoCoreErrorCode.CanNotOpenPdfFile },
        { "Aspose.Pdf.Exceptions.FontNotFoundException", ElravoCoreErrorCode.CanNotOpenPdfFile },
        { "Aspose.Pdf.Exceptions.IncorrectFontUsageException", ElravoCoreErrorCode.CanNotOpenPdfFile },
        { "Aspose.Pdf.Exceptions.InvalidCgmFileFormatException", ElravoCoreErrorCode.CanNotOpenPdfFile },
        { "Aspose.Pdf.Exceptions.InvalidFileFormatException", ElravoCoreErrorCode.CanNotOpenPdfFile },
        { "Aspose.Pdf.Exceptions.InvalidFormTypeOperationException", ElravoCoreErrorCode.CanNotOpenPdf_PasswordProtected },
        { "Aspose.Pdf.Exceptions.InvalidPasswordException", ElravoCoreErrorCode.CanNotOpenPdf_PasswordProtected },
        { "Aspose.Pdf.Exceptions.InvalidPdfFileFormatException", ElravoCoreErrorCode.CanNotOpenPdfFile },
        { "Aspose.Pdf.Exceptions.InvalidValueFormatException", ElravoCoreErrorCode.CanNotOpenPdfFile },
        { "Aspose.Pdf.Exceptions.UnsupportedFontTypeException", ElravoCoreErrorCode.CanNotOpenPdfFile },
    };

    /// <summary>
    /// 例外IDコード定義(2)
    /// </summary>
    private Dictionary<string, ElravoCoreErrorCode> ExceptionDic;

    #endregion

    #region コンストラクタ
    public AsposePDF()
    {
        // PDFライセンス情報をセット
        License lic = new();
        // As in the Excel class, license loading is kept between the base-class mutex calls.
        WaitLicenseMutex();
        using var stream = Elravo.ADK.Utility.ZippedResourceUtil.GetMemoryStreamOfFirstFile("Aspose.Total.NET.zip", System.Reflection.Assembly.GetExecutingAssembly());
        lic.SetLicense(stream);
        ReleaseLicenseMutex();
        // 例外情報ディクショナリをセットする
        ExceptionDic = GenerateExceptionDic(PdfExceptionDic);
    }
    #endregion

    #region プロパティ
    /// <summary>
    /// 変換ファイルに対する拡張子の定義
    /// </summary>
    protected override Dictionary<ExtensionType, string> ExtensionsDic => new()
    {
        { ExtensionType.PDF, ".pdf" }
    };
    #endregion

    #region 公開メソッド
    /// <summary>
    /// 各ページを画像ファイルに変換する
    /// </summary>
    /// <param name="dstDir">出力先ディレクトリ</param>
    /// <param name="xDpi">画像ファイルの解像度　水平方向</param>
    /// <param name="yDpi">画像ファイルの解像度　垂直方向</param>
    /// <param name="callback">変換ステータス取得コールバック</param>
    /// <param name="cts">非同期処理キャンセルトークン</param>
    /// <param name="imageFileType">出力画像ファイル種別</param>
    /// <param name="password">ファイルのパスワード</param>
    /// <exception cref="ElravoCoreException">変換処理でエラーが発生した場合</exception>
    /// <exception cref="Exception">Aspose処理でエラーが発生した場合</exception>
    /// <returns>出力先ファイルの一覧</returns>
    protected override List<string> DoConvertToImage(string dstDir, int xDpi, int yDpi, Action<ConvertCallbackResult> callback, CancellationTokenSource cts,
        ImageFileType imageFileType, string password)
    {
 
        // キャンセルされた場合
        cts.Token.ThrowIfCancellationRequested();

        // 画像ファイルパス一覧
        var imageList = new List<string>();

        // タスクを作成
        Task.Run(() =>
        {
            // Mapping happens inside the task. The resulting ElravoCoreException therefore
            // reaches the caller wrapped in AggregateException from Wait, and the unwrap here
            // handles failures nested deeper inside.
            try
            {
                // 変換処理を実施
                imageList = ConvertToImageWithAspose(dstDir, xDpi, yDpi, callback, cts, imageFileType, password);
            }
            catch (Exception ex)
            {
                if (ex is AggregateException)
                {
                    ex = ((AggregateException)ex).Flatten().InnerExceptions[0];
                }
                // An exception whose full type name is a key in the map gets that code, e.g. the
                // PdfExceptionDic entry sends InvalidPasswordException to
                // CanNotOpenPdf_PasswordProtected. A derived type does not match.
                if (ExceptionDic.ContainsKey(ex.GetType().ToString()))
                {
                    var errcode = ExceptionDic[ex.GetType().ToString()];
                    throw new ElravoCoreException(ex, errcode);
                }
                throw ElravoCoreException.ConvertToElravoCoreException(ex);
            }
        }).Wait(cts.Token);

        // imageList is reassigned inside the task, and Wait returning normally means that
        // assignment has happened. On cancellation Wait throws OperationCanceledException and no
        // list is returned.
        return imageList;
    }
    /// <summary>
    /// ドキュメントファイルが開けるかを判定する
    /// </summary>
    /// <param name="cts">キャンセルトークン</param>
    /// <param name="password">パスワード</param>
    /// <exception cref="ElravoCoreException">ドキュメントが開けなかった場合</exception>
    protected override void DoCanOpen(CancellationTokenSource cts, string password)
    {
        // キャンセルされた場合
        cts.Token.ThrowIfCancellationRequested();

        // タスクを作成
        Task.Run(() =>
        {
            // 事前にパスワードによる読み取り制限があるかを判定する
            if (password == null)
            {
                // The open-password check runs only when no password is supplied; with a password
                // the method goes straight to the Document attempt. Building the PdfFileInfo sits
                // outside the inner try, so a failure there is not turned into CanNotOpenPdfFile
                // by it.
                using (var fileInfo = CreatePdfFileInfo(password))
                {
                    try
                    {
                        // Rethrown unchanged by the first catch below, so it keeps the
                        // PasswordRequired code instead of becoming CanNotOpenPdfFile.
                        if (fileInfo.HasOpenPassword)
                            throw new ElravoCoreException(ElravoCoreErrorCode.CanNotOpenPdf_PasswordRequired);
                    }
                    // 変換できない場合は、ファイル異常のエラーにする。
                    catch (ElravoCoreException) { throw; }
                    catch (Exception e)
                    {
                        throw new ElravoCoreException(e, ElravoCoreErrorCode.CanNotOpenPdfFile);
                    }
                }
            }
            // Declared outside the try so the finally can dispose it. CreateDocumentInstance
            // writes it through out before building the Document, so it is set even if the
            // Document constructor throws.
            FileStream fs = null;
            try
            {
                // Opening and then disposing the Document is the test; the source stream is closed
                // afterwards in finally.
                using var _ = CreateDocumentInstance(password,out fs);
            }
            catch (InvalidPasswordException e)
            {
                // A rejected password is reported as CanNotOpenPdf_PasswordProtected.
                throw new ElravoCoreException(e, ElravoCoreErrorCode.CanNotOpenPdf_PasswordProtected);
            }
            catch (OperationCanceledException e)
            {
                throw new ElravoCoreException(e, ElravoCoreErrorCode.ProcessAborted);
            }
            catch (Exception ex)
            {
                if (ex is AggregateException)
                {
                    ex = ((AggregateException)ex).Flatten().InnerExceptions[0];
                }
                if (ExceptionDic.ContainsKey(ex.GetType().ToString()))
                {
                    var errcode = ExceptionDic[ex.GetType().ToString()];
                    throw new ElravoCoreException(ex, errcode);
                }
                // Unlike DoConvertToImage, unmapped failures here all become CanNotOpenPdfFile
                // rather than passing through ConvertToElravoCoreException.
                throw new ElravoCoreException(ex, ElravoCoreErrorCode.CanNotOpenPdfFile);
            }
            finally
            {
                // Runs after the using has disposed the Document. Every ElravoCoreException raised
                // inside this task reaches the caller wrapped in AggregateException by the Wait
                // below.
                if (fs != null)
                    fs.Dispose();
            }

        }).Wait(cts.Token);
    }

    /// <summary>
    /// ドキュメントファイルが印刷可能可を判定する
    /// </summary>
    /// <param name="cts">キャンセルトークン</param>
    /// <param name="password">パスワード</param>
    /// <exception cref="ElravoCoreException">ドキュメントが開けなかった場合</exception>
    /// <returns>ドキュメントが開けなかった場合はExceptionが発生、それ以外は印刷可否の判定結果</returns>
    protected override ElravoCoreErrorCode DoIsPrintPermitted(CancellationTokenSource cts, string password)
    {
        // Starts as not permitted, so only an explicit AllowPrint turns the result into
        // BasicIsUnlocked.
        var result = ElravoCoreErrorCode.CanNotPrintPdf_NotPermitted;

        cts.Token.ThrowIfCancellationRequested();

        // Privileges are read from PdfFileInfo with the same null-or-password rule as elsewhere. A
        // failure to open it is not caught here and propagates unmapped.
        using (var fileInfo = CreatePdfFileInfo(password))
        {
            cts.Token.ThrowIfCancellationRequested();

            // 印刷可能判定
            if (fileInfo.GetDocumentPrivilege().AllowPrint)
                result = ElravoCoreErrorCode.BasicIsUnlocked;
        }

        return result;
    }

    /// <summary>
    /// 画像ファイル種別に該当するイメージデバイスを返す
    /// </summary>
    /// <param name="imageFileType">画像ファイル種別</param>
    /// <param name="reso">Resolution</param>
    /// <returns>ImageDevice</returns>
    private ImageDevice GetImageDevice(ImageFileType imageFileType, Resolution reso)
    {
        // TIFF has no case, so it returns null and ConvertToImageWithAspose rejects it with
        // MSOfficeFile_InvalidImageFileFormat; any other unlisted type does the same.
        ImageDevice device = null;
        switch (imageFileType)
        {
            case ImageFileType.BMP:
                device = new BmpDevice(reso);
                break;
            case ImageFileType.GIF:
                device = new GifDevice(reso);
                break;
            case ImageFileType.JPG:
                device = new JpegDevice(reso);
                break;
            case ImageFileType.PNG:
                device = new PngDevice(reso);
                break;
        }
        return device;
    }
    /// <summary>
    /// 変換処理の準備が出来ているか判定する
    /// </summary>
    /// <returns>準備出来ている場合はtrue</returns>
    public bool IsInstalled()
    {
        // Aspose.PDFライブラリはインストール不要なのでinstance生成までは不要
        return true;
    }

    /// <summary>
    /// Runs on the thread pool with no cancellation token. The PdfFileInfo is disposed after the
    /// count is read, and open failures reach the awaiting caller without mapping.
    /// </summary>
    public async Task<int> GetTotalPages(string password)
    {
        return await Task.Run(() =>
        {
            using var pdf = CreatePdfFileInfo(password);
            return pdf.Document.Pages.Count;

        });
    }
    #endregion

    #region 保護メソッド
    /// <summary>
    /// Documentインスタンスを生成する。
    /// </summary>
    /// <param name="password">パスワード</param>
    /// <param name="fileStream">document作成元となったストリーム（要Dispose）</param>
    /// <returns>Documentインスタンス</returns>
    protected virtual Document CreateDocumentInstance(string password, out FileStream fileStream)
    {
        // The stream is handed out through out rather than disposed here because the Document is
        // built on it. Since out writes straight to the caller's variable, the caller holds the
        // stream even if the Document constructor throws.
        if (password == null)
        {
            fileStream = new FileStream(srcFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            return new Document(fileStream);
        }
        else
        {
            fileStream = new FileStream(srcFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            return new Document(fileStream, password);
        }

    }

    /// <summary>
    /// Opens by path rather than through a caller-held stream, so disposing the returned
    /// PdfFileInfo is all the caller has to do.
    /// </summary>
    private PdfFileInfo CreatePdfFileInfo(string password)
    {
        if (password == null)
        {
            return new PdfFileInfo(srcFile);
        }
        else
        {
            return new PdfFileInfo(srcFile, password);
        }
    }

    /// <summary>
    /// 画像ファイルの出力処理を実行する
    /// </summary>
    /// <param name="dstDir">出力先ディレクトリ</param>
    /// <param name="xDpi">解像度（水平）</param>
    /// <param name="yDpi">解像度（垂直）</param>
    /// <param name="callback">コールバック関数</param>
    /// <param name="cts">非同期処理キャンセルトークン</param>
    /// <param name="imageFileType">出力画像ファイル種別</param>
    /// <param name="password">ファイルのパスワード（暗号化されていない場合はnull）</param>
    /// <returns>変換ファイルのパス一覧</returns>
    protected virtual List<string> ConvertToImageWithAspose(string dstDir, int xDpi, int yDpi, Action<ConvertCallbackResult> callback, CancellationTokenSource cts,
        ImageFileType imageFileType, string password)
    {
        cts.Token.ThrowIfCancellationRequested();

        // 画像デバイス設定
        var device = GetImageDevice(imageFileType, new Resolution(xDpi, yDpi));
        // A null device means the type has no case in GetImageDevice, e.g. TIFF.
        if (device == null)
        {
            throw new ElravoCoreException(ElravoCoreErrorCode.MSOfficeFile_InvalidImageFileFormat);
        }

        // 変換後ファイルパス一覧
        var resultPath = new List<string>();
        // Documentインスタンスの作成元ストリームを保持し、最後にClose処理をする
        FileStream fileStream = null;

        try
        {
            // Documentインスタンスを生成
            using (var document = CreateDocumentInstance(password, out fileStream))
            {
                // ページ単位
                for (var pageCount = 1; pageCount <= document.Pages.Count; pageCount++)
                {
                    // Checked before each page; images already written stay on disk when it
                    // throws.
                    cts.Token.ThrowIfCancellationRequested();
                    // 出力先ファイル名を生成
                    var outputFileName = GetOutputFileName(dstDir, "." + imageFileType.ToString().ToLower());
                    // 変換処理
                    using (var imageStream = new FileStream(outputFileName, FileMode.Create))
                    {
                        ((PageDevice)device).Process(document.Pages[pageCount], imageStream);
                        resultPath.Add(outputFileName);
                    }
                    // Pages is indexed from 1 here, so CurPage is the page number itself, e.g.
                    // page 3 of a 10-page document reports CurPage 3 and TotalPage 10.
                    var convertCallbackResult = new ConvertCallbackResult()
                    {
                        CurPage = pageCount,
                        TotalPage = document.Pages.Count,
                        FilePath = outputFileName
                    };

                    // As in the Excel class, the log write is waited on and followed by a 10 ms
                    // pause before the callback runs.
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.DoPaging, "", (uint)LogType.Info, null, LogOutput.ObjectContainer(convertCallbackResult)).Wait();
                    Thread.Sleep(10);

                    // コールバックで、出力したファイルの情報を返却する。
                    callback(convertCallbackResult);

                }
            }
        }
        catch
        {
            throw;
        }
        finally
        {
            // Disposes the source stream after the using has disposed the Document, on success,
            // failure or cancellation alike.
            if (fileStream != null)
                fileStream.Dispose();
        }
        // Paths follow page order.
        return resultPath;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposed)
            return;


        // Unlike the Excel class, no forced garbage collection runs here; the flag makes the base
        // disposal happen only once.
        disposed = true;

        base.Dispose(disposing);
    }
    #endregion
}
