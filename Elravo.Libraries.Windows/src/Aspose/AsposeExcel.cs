/*
 * Converts Excel workbooks (.xls, .xlsx) into page images with Aspose.Cells, lists their sheet
 * names and checks whether a file can be opened, through the AsposeConvertToImageBase hooks. The
 * constructor loads the Aspose license between the base-class license mutex calls and builds the
 * exception-name map that turns Aspose failures into ElravoCoreException codes. Conversion renders
 * either every sheet (DoConvertToImage, via the whole-workbook ConvertToImageWithAspose) or one
 * named sheet (public ConvertToImage). Either way it writes one file per rendered page, named by
 * GetOutputFileName, and reports each file to the caller's callback. Workbooks are opened through
 * CreateWorkbookInstance, which reads srcFile from a shared stream and applies the password when
 * one is given.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Aspose.Cells;
using Aspose.Cells.Drawing;
using Aspose.Cells.Rendering;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.MSOffice;

namespace Elravo.Libraries.Windows.Aspose;

/// <summary>
/// Asposeを使用した、MSExcel操作に関するクラス
/// </summary>
public class AsposeExcel : AsposeConvertToImageBase, IMSExcel
{
    // Dispose実施状態
    private bool disposed;

    #region フィールド
    /// <summary>
    /// 例外IDコード定義（Aspose.Cellsライブラリ）
    /// </summary>
    private static readonly Dictionary<string, ElravoCoreErrorCode> ExcelExceptionDic = new()
    {
        {"Aspose.Cells.CellsException", ElravoCoreErrorCode.CanNotOpenExcelFile}
    };

    /// <summary>
    /// ImageFormatタイプと出力画像ファイルタイプのディクショナリ
    /// </summary>
    private readonly Dictionary<ImageFileType, ImageFormat> formatDic = new()
    {
        { ImageFileType.BMP, ImageFormat.Bmp},
        { ImageFileType.PNG, ImageFormat.Png},
        { ImageFileType.TIFF, ImageFormat.Tiff},
        { ImageFileType.JPG, ImageFormat.Jpeg},
        { ImageFileType.GIF, ImageFormat.Gif},
    };

    /// <summary>
    /// Imageタイプと出力画像ファイルタイプのディクショナリ
    /// </summary>
    private readonly Dictionary<ImageFileType, ImageType> typeDic = new()
    {
        { ImageFileType.BMP, ImageType.Bmp},
        { ImageFileType.PNG, ImageType.Png},
        { ImageFileType.TIFF, ImageType.Tiff},
        { ImageFileType.JPG, ImageType.Jpeg},
        { ImageFileType.GIF, ImageType.Gif},
    };

    /// <summary>
    /// 例外IDコード定義
    /// </summary>
    private readonly Dictionary<string, ElravoCoreErrorCode> ExceptionDic;
    #endregion
    #region コンストラクタ
    public AsposeExcel()
    {
        // Asposeライセンスファイルの設定
        var lic = new License();
        // License setup sits between the base-class WaitLicenseMutex and ReleaseLicenseMutex
        // calls; keep any change to the license loading inside that pair.
        WaitLicenseMutex();
        // The first file in the embedded zip resource is read into a memory stream. The stream is
        // disposed when the constructor returns, after SetLicense has consumed it.
        using var stream = Elravo.ADK.Utility.ZippedResourceUtil.GetMemoryStreamOfFirstFile("Aspose.Total.NET.zip", System.Reflection.Assembly.GetExecutingAssembly());
        lic.SetLicense(stream);
        ReleaseLicenseMutex();
        // 例外情報ディクショナリをセットする
        ExceptionDic = GenerateExceptionDic(ExcelExceptionDic);
    }
    #endregion

    #region プロパティ
    /// <summary>
    /// 変換ファイルに対する拡張子の定義
    /// </summary>
    protected override Dictionary<ExtensionType, string> ExtensionsDic => new()
    {
        { ExtensionType.XLS, ".xls" },
        { ExtensionType.XLSX, ".xlsx" }
    };
    #endregion
    #region 公開メソッド
    /// <summary>
    /// コールバック付きで各ページを画像ファイルを変換する
    /// </summary>
    /// <param name="sheetName">シート名</param>
    /// <param name="dstDir">出力先ディレクトリ</param>
    /// <param name="xDpi">画像ファイルの解像度　水平方向</param>
    /// <param name="yDpi">画像ファイルの解像度　垂直方向</param>
    /// <param name="callback">変換ステータス取得コールバック</param>
    /// <param name="cts">非同期処理キャンセルトークン</param>
    /// <param name="imagefiletype">出力画像ファイル種別　デフォルト(Jpg)</param>
    /// <param name="password">ファイルのパスワード</param>
    /// <exception cref="ElravoCoreException">変換処理でエラーが発生した場合</exception>
    /// <exception cref="Exception">Aspose処理でエラーが発生した場合</exception>
    /// <returns>出力先ファイルの一覧</returns>
    public async Task<List<string>> ConvertToImage(string dstDir, string sheetName, int xDpi, int yDpi, Action<ConvertCallbackResult> callback, CancellationTokenSource cts, ImageFileType imagefiletype = ImageFileType.JPG,
        string password = null)
    {
        // Every failure leaves this method as a ElravoCoreException. A source file that cannot
        // be viewed is reported as an invalid image format before any conversion task starts.
        try
        {
            // 対象のファイルが閲覧できない場合
            if (!IsAvailableSrcFile())
            {
                // Thrown inside the try, so it also passes through the catch below before leaving
                // the method.
                throw new ElravoCoreException(ElravoCoreErrorCode.MSOfficeFile_InvalidImageFileFormat);
            }

            // The sheet-specific overload runs on a worker thread. That overload also opens the
            // workbook from srcFile using the password argument.
            return await Task.Run(() => ConvertToImageWithAspose(dstDir, sheetName, xDpi, yDpi, callback, cts, imagefiletype, password));
        }
        catch (Exception ex)
        {
            // The sheet overload waits on its inner task, so Aspose failures arrive wrapped in
            // AggregateException. Flattening and taking the first inner exception exposes the
            // original type for the lookup below.
            if (ex is AggregateException)
            {
                ex = ((AggregateException)ex).Flatten().InnerExceptions[0];
            }
            // The map is keyed by the full type name string, e.g. "Aspose.Cells.CellsException",
            // so only an exact runtime type matches; a derived exception type falls through to the
            // generic conversion.
            if (ExceptionDic.ContainsKey(ex.GetType().ToString()))
            {
                var errcode = ExceptionDic[ex.GetType().ToString()];
                throw new ElravoCoreException(ex, errcode);
            }
            // Anything whose type name is not a key in the map is converted by
            // ConvertToElravoCoreException.
            throw ElravoCoreException.ConvertToElravoCoreException(ex);
        }
    }

    /// <summary>
    /// One sheet's page images, no progress callback.
    /// </summary>
    public Task<List<string>> ConvertToImage(string dstDir, string sheetName, int xDpi, int yDpi, CancellationTokenSource cts, ImageFileType imagefiletype = ImageFileType.TIFF, string password = null)
        => ConvertToImage(dstDir, sheetName, xDpi, yDpi, _ => { }, cts, imagefiletype, password);

    /// <summary>
    /// Aspose converts sheets to page images only: no XPS or PDF output.
    /// </summary>
    public Task<string> ConvertToXPS(string dstDir, string sheetName, CancellationTokenSource cts, string password = null) => throw new NotSupportedException();

    /// <summary>
    /// Like ConvertToXPS, this method is not async, so the NotSupportedException is thrown at the
    /// call itself rather than stored in a returned task.
    /// </summary>
    public Task<string> ConvertToPDF(string dstDir, string sheetName, CancellationTokenSource cts, string password = null) => throw new NotSupportedException();

    /// <summary>
    /// シート名一覧を取得する
    /// </summary>
    /// <param name="cts">非同期処理キャンセルトークン</param>
    /// <exception cref="ElravoCoreException">変換処理でエラーが発生した場合</exception>
    /// <exception cref="Exception">Aspose処理でエラーが発生した場合</exception>
    /// <returns>シート名一覧</returns>
    public async Task<List<string>> GetSheetNameList(CancellationTokenSource cts)
    {
        // Unlike ConvertToImage, every failure here goes straight to ConvertToElravoCoreException,
        // including an AggregateException from the inner Wait, with no unwrapping and no type-name
        // lookup.
        try
        {
            // 対象のファイルが閲覧できない場合
            if (!IsAvailableSrcFile())
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.MSOfficeFile_InvalidImageFileFormat);
            }

            // Checked once before any work starts; after this, cancellation is observed only by
            // the Wait on the inner task.
            cts.Token.ThrowIfCancellationRequested();

            // タスクを作成
            return await Task.Run(() =>
            {
                // シート名一覧
                List<string> nameList = null;

                // The workbook is opened by path with no password or load options, unlike
                // CreateWorkbookInstance. Wait(cts.Token) returns once the inner task finishes; on
                // cancellation it throws OperationCanceledException while that task keeps running
                // in the background.
                Task.Run(() =>
                {
                    // Workbookインスタンスを生成
                    using (var paperCountBook = new Workbook(srcFile))
                    {
                        // シート名一覧取得
                        nameList = paperCountBook.Worksheets.Select(s => s.Name).ToList();
                    }
                }).Wait(cts.Token);

                // nameList is assigned only by the inner task, so it is set whenever Wait returns
                // normally. For a workbook with sheets "A" then "B" the result is ["A", "B"] in
                // worksheet collection order.
                return nameList;
            });
        }
        catch (Exception ex)
        {
            throw ElravoCoreException.ConvertToElravoCoreException(ex);
        }
    }
    #endregion

    #region 保護メソッド
    /// <summary>
    /// 変換処理を実行する
    /// </summary>
    /// <param name="dstDir">出力先ディレクトリ</param>
    /// <param name="xDpi">解像度（水平）</param>
    /// <param name="yDpi">解像度（垂直）</param>
    /// <param name="callback">コールバック関数</param>
    /// <param name="cts">非同期処理キャンセルトークン</param>
    /// <param name="imageFileType">出力画像ファイル種別</param>
    /// <param name="password">パスワード</param>
    /// <returns>画像ファイルパス</returns>
    /// <exception cref="ElravoCoreException">画像ファイル種別が不正であった場合</exception>
    protected override List<string> DoConvertToImage(string dstDir, int xDpi, int yDpi, Action<ConvertCallbackResult> callback, CancellationTokenSource cts,
        ImageFileType imageFileType, string password)
    {
        // タスクを作成
        Task.Run(() =>
        {
            // 画像ファイル種別判定
            if (!typeDic.ContainsKey(imageFileType))
                throw new ElravoCoreException(ElravoCoreErrorCode.MSOfficeFile_InvalidImageFileFormat);
        }).Wait(cts.Token);

        // 画像ファイルパス一覧
        var imageList = new List<string>();

        // 変換処理を実施
        try
        {
            // The format check above runs outside this try, so an unmapped file type leaves the
            // method as an AggregateException wrapping MSOfficeFile_InvalidImageFileFormat rather
            // than through the mapping below. This call uses the whole-workbook overload, which
            // renders every sheet.
            imageList = ConvertToImageWithAspose(dstDir, xDpi, yDpi, callback, cts, imageFileType, password);
        }
        catch (Exception ex)
        {
            // The whole-workbook overload waits on one task per page, so a failure while rendering
            // a page arrives as an AggregateException. It is unwrapped to its first inner
            // exception before the type-name lookup.
            if (ex is AggregateException)
            {
                ex = ((AggregateException)ex).Flatten().InnerExceptions[0];
            }
            if (ExceptionDic.ContainsKey(ex.GetType().ToString()))
            {
                var errcode = ExceptionDic[ex.GetType().ToString()];
                throw new ElravoCoreException(ex, errcode);
            }
            throw ElravoCoreException.ConvertToElravoCoreException(ex);
        }

        return imageList;
    }

    /// <summary>
    /// ドキュメントインスタンスを生成する。
    /// </summary>
    /// <param name="cts">キャンセルトークン</param>
    /// <param name="password">パスワード</param>
    /// <returns>Excelインスタンス</returns>
    private Workbook CreateWorkbookInstance(CancellationTokenSource cts, string password)
    {
        // Cancellation is checked only here, before the file is opened; loading itself is not
        // interrupted by this method.
        cts.Token.ThrowIfCancellationRequested();

        // Only null selects the plain load; any non-null password, even an empty one, goes through
        // LoadOptions.
        if (password == null)
        {
            // FileShare.ReadWrite lets the file be opened while another process holds it open for
            // writing. The stream is disposed when this method returns, right after the Workbook
            // has been constructed from it.
            using var fs = new FileStream(srcFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            return new Workbook(fs);
        }
        else
        {
            // The password reaches Aspose only through LoadOptions at construction time.
            var option = new LoadOptions();
            option.Password = password;
            using var fs = new FileStream(srcFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            return new Workbook(fs, option);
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
    /// <param name="password">パスワード</param>
    /// <returns>変換ファイルのパス一覧</returns>
    protected virtual List<string> ConvertToImageWithAspose(string dstDir, int xDpi, int yDpi, Action<ConvertCallbackResult> callback, CancellationTokenSource cts,
        ImageFileType imageFileType, string password)
    {

        // 画像ファイルパス一覧
        var imageList = new List<string>();
        // Declared outside the per-page lambdas so every page task reads and updates the same
        // counters.
        int totalPageCount;
        int pageCount;
        using (var workbook = CreateWorkbookInstance(cts, password))
        {
            // 出力イメージの設定を行う
            var options = new ImageOrPrintOptions();
            // The same options object drives both the workbook render used for the total count and
            // each sheet render. That keeps resolution, image type and blank-page handling the
            // same for counting and output.
            options.HorizontalResolution = xDpi;
            options.VerticalResolution = yDpi;
            options.ImageType = typeDic[imageFileType];
            // IgnoreBlank asks the renderer to skip blank pages. The single-sheet overload does
            // not set this, so its page counts can differ from this one's.
            options.PrintingPage = PrintingPageType.IgnoreBlank;

            // Excelの(PageCountを事前に求めるが、Aspose.Cells.Renderingを使用しないとPageCountと、シートで生成したファイル総数があわない。)
            var render = new WorkbookRender(workbook, options);

            // ページ数
            totalPageCount = render.PageCount;
            // pageCount is a running total across all sheets, not per sheet. With sheets of 2 and
            // 3 pages, callbacks report CurPage 1 through 5 against a TotalPage taken from the
            // workbook render.
            pageCount = 0;

            // ExcelをWorkBook単位でループ
            for (var sheetIndex = 0; sheetIndex < workbook.Worksheets.Count; sheetIndex++)
            {
                // 一シートを取得
                var sheet = workbook.Worksheets[sheetIndex];

                // WorkBook単位をSheet単位に変換したレンダリングを生成
                var sheetRender = new SheetRender(sheet, options);

                // SheetをPage単位でループ
                for (var page = 0; page < sheetRender.PageCount; page++)
                {
                    // タスクを作成
                    Task.Run(() =>
                    {
                        // 出力先ファイル名を生成
                        var outputFileName = GetOutputFileName(dstDir, "." + imageFileType.ToString().ToLower());
                        // 変換処理
                        using (Bitmap bitmap = sheetRender.ToImage(page))
                        {
                            // The bitmap is saved in the format mapped by formatDic. The file
                            // extension comes from the lowercased enum name, so TIFF gives ".tiff"
                            // and JPG gives ".jpg".
                            bitmap.Save(outputFileName, formatDic[imageFileType]);
                            imageList.Add(outputFileName);

                            // Incremented only after the save succeeds, so CurPage counts files
                            // written so far.
                            ++pageCount;
                            //  変換処理完了後、ログ出力を行う(念のため、Delayをいれておく)
                        }

                        var convertCallbackResult = new ConvertCallbackResult()
                        {
                            CurPage = pageCount,
                            TotalPage = totalPageCount,
                            FilePath = outputFileName
                        };
                        // The log write is waited on synchronously and followed by a 10 ms pause,
                        // so each page's log entry is written before its callback runs. With N
                        // pages the pauses add N × 10 ms.
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.DoPaging, "", (uint)LogType.Info, null, LogOutput.ObjectContainer(convertCallbackResult)).Wait();
                        Thread.Sleep(10);
                        // コールバックで、出力したファイルの情報を返却する。
                        callback(convertCallbackResult);

                    }).Wait();  // 非同期で開始
                    // Each page task is waited without a token, so a started page always finishes,
                    // and the captured loop variable page still holds this iteration's value while
                    // the task runs. Cancellation is checked only between pages; images already
                    // saved stay on disk when it throws.
                    cts.Token.ThrowIfCancellationRequested();
                }
            }
        }

        // Paths are in output order: sheet order, then page order within each sheet.
        return imageList;
    }

    /// <summary>
    /// シートを指定し画像ファイルの出力処理を実行する
    /// </summary>
    /// <param name="dstDir">出力先ディレクトリ</param>
    /// <param name="sheetName">シート名</param>
    /// <param name="xDpi">解像度（水平）</param>
    /// <param name="yDpi">解像度（垂直）</param>
    /// <param name="callback">コールバック関数</param>
    /// <param name="cts">非同期処理キャンセルトークン</param>
    /// <param name="imagefiletype">出力画像ファイル種別</param>
    /// <param name="password">パスワード</param>
    /// <returns>変換ファイルのパス一覧</returns>
    protected virtual List<string> ConvertToImageWithAspose(string dstDir, string sheetName, int xDpi, int yDpi, Action<ConvertCallbackResult> callback,
        CancellationTokenSource cts, ImageFileType imagefiletype, string password)
    {
        // 画像ファイルパス一覧
        var imageList = new List<string>();

        // タスクを作成
        Task.Run(() =>
        {
            // Workbookインスタンスを生成
            using (var workbook = CreateWorkbookInstance(cts, password))
            {
                // 出力イメージの設定を行う
                var options = new ImageOrPrintOptions();
                // Unlike the whole-workbook overload, PrintingPage is left at its default here, so
                // blank pages are not asked to be skipped.
                options.HorizontalResolution = xDpi;
                options.VerticalResolution = yDpi;
                // Indexing typeDic throws KeyNotFoundException for a type without an entry, since
                // this path has no earlier format check. The sheet lookup that follows compares
                // names with ==, so it is case-sensitive, and First throws
                // InvalidOperationException when no sheet matches.
                options.ImageType = typeDic[imagefiletype];

                // 一シートを取得
                var sheet = workbook.Worksheets.Where(s => s.Name == sheetName).First();

                // WorkBook単位をSheet単位に変換したレンダリングを生成
                var sheetRender = new SheetRender(sheet, options);

                // SheetをPage単位でループ
                for (var page = 0; page < sheetRender.PageCount; page++)
                {
                    // Checked before each page, so cancellation stops the loop before the next
                    // file is written.
                    cts.Token.ThrowIfCancellationRequested();
                    // 出力先ファイル名を生成
                    var outputFileName = GetOutputFileName(dstDir, "." + imagefiletype.ToString().ToLower());
                    // 変換処理
                    sheetRender.ToImage(page, outputFileName);
                    // ToImage with a path writes the file itself in the type set in options.
                    // CurPage below is page + 1, so pages are reported 1-based against this
                    // sheet's own PageCount.
                    imageList.Add(outputFileName);

                    // コールバックで、出力したファイルの情報を返却する。
                    callback(new ConvertCallbackResult()
                    {
                        CurPage = page + 1,
                        TotalPage = sheetRender.PageCount,
                        FilePath = outputFileName
                    });
                }
            }
        }).Wait(cts.Token);  // 非同期で開始


        // imageList is filled by the task. On cancellation, Wait(cts.Token) throws while the task
        // can keep writing until its own next per-page check.
        return imageList;
    }

    protected override void Dispose(bool disposing)
    {
        // The flag makes the collection and the base disposal run only once per instance.
        if (disposed)
            return;

        // A full collection and a wait for pending finalizers run on the first Dispose, whether or
        // not disposing is true.
        GC.Collect();
        GC.WaitForPendingFinalizers();

        disposed = true;

        base.Dispose(disposing);
    }

    protected override void DoCanOpen(CancellationTokenSource cts, string password)
    {
        cts.Token.ThrowIfCancellationRequested();

        // 暗号化されている場合は、例外をスローする（Aspose.Cellsだとパスワードなしで変換できてしまう）
        if (password == null && Converter.OLEAnalyzer.IsReadOnlyPasswordFile(srcFile))
            throw new ElravoCoreException(ElravoCoreErrorCode.CanNotOpenExcel_PasswordRequired);

        // タスクを作成
        try
        {
            // The PasswordRequired exception above is thrown before this try and leaves unchanged.
            // Failures in the open attempt below are sorted into codes by the catches that follow.
            try
            {
                // Opening the workbook and disposing it at once is the whole test: success means
                // the file loads with the given password.
                Task.Run(() =>
                {
                    using var _ = CreateWorkbookInstance(cts, password);
                }).Wait(cts.Token);
            }
            catch (AggregateException ex)
            {
                // Rethrowing the first inner exception unwraps the AggregateException from Wait,
                // so the typed catches below can match CellsException or
                // OperationCanceledException.
                foreach (var innerEx in ex.Flatten().InnerExceptions)
                {
                    throw innerEx;
                }
            }
        }
        catch (CellsException e)
        {
            // パスワード保護されている場合はメッセージを変更する
            if (e.Code == ExceptionType.IncorrectPassword)
                throw new ElravoCoreException(e, ElravoCoreErrorCode.CanNotOpenExcel_PasswordProtected);

            // その他エラーの場合は、ファイル不正で統一する。
            throw new ElravoCoreException(e, ElravoCoreErrorCode.CanNotOpenExcelFile);
        }
        catch (OperationCanceledException e)
        {
            // Reached when Wait(cts.Token) is cancelled and also when the check inside
            // CreateWorkbookInstance throws within the task.
            throw new ElravoCoreException(e, ElravoCoreErrorCode.ProcessAborted);
        }
        catch (Exception e)
        {
            // Any other failure, such as a missing file or an I/O error, is reported as
            // CanNotOpenExcelFile.
            throw new ElravoCoreException(e, ElravoCoreErrorCode.CanNotOpenExcelFile);
        }
    }

    protected override ElravoCoreErrorCode DoIsPrintPermitted(CancellationTokenSource cts, string password)
    {
        cts.Token.ThrowIfCancellationRequested();

        // The result does not depend on the file or password: apart from cancellation this always
        // returns BasicIsUnlocked.
        return ElravoCoreErrorCode.BasicIsUnlocked;
    }
    #endregion
}
