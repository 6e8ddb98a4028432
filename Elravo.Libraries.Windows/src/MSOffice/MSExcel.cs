/*
 * Converts Excel, PowerPoint and Word documents through Office COM automation: MSExcel exports a
 * workbook or one sheet straight to XPS or PDF, while the Driver subclasses print the document to
 * a queue found by name and wait for the output file to appear. Each DoConvert shown first opens
 * the document when any of its cached Office objects is null. In MSExcel, DoOpen fills the cached
 * Application, Workbook, Sheets and name-to-Worksheet map as protected fields. ConvertToXPS,
 * ConvertToPDF and GetSheetNameList hold a shared try-lock for their work, and Dispose releases
 * the COM objects child-first before quitting Excel.
 */
using Microsoft.Office.Interop.Excel;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Libraries.Windows.Device;
using Elravo.Libraries.Windows.Converter;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Windows.MSOffice
{
    /// <summary>
    /// Replaces Excel's fixed-format export with a print to the queue returned for "Print &amp;
    /// Scan Driver", then waits for the file that print produces. It inherits the opening, locking
    /// and disposal logic of MSExcel.
    /// </summary>
    public class MSExcelDriver : MSExcel
    {
        /// <summary>
        /// Passed to every PrintWaitUtil this class creates, so one value bounds how long a print
        /// job may take to produce its file.
        /// </summary>
        private int timeOut = 600 * 1000;//タイムアウトは10分
        /// <summary>
        /// Prints the whole workbook and blocks its pool thread until the wait utility reports the
        /// .xps file or gives up. The cts parameter is used only for the queue lookup; the pool
        /// task itself is tied to this.cts.Token.
        /// </summary>
        protected override async Task DoConvert(string dstFile, System.Threading.CancellationTokenSource cts, ConvertType type, string password)
        {
            if (excel == null || workBook == null || sheets == null)
            {
                await DoOpen(cts, password);
            }
            await Task.Run(() =>
            {
                // The lookup runs inside the pool task. A null result stops the conversion before
                // any file is deleted or printed.
                string queueName = ElravoDriverHandler.GetBrDriversQueueName(cts, "Print & Scan Driver");
                if (queueName == null)
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodePrintQueueNameIsNull);
                }
                ElravoDriverHandler.PrintWaitUtil waitUtil = null;
                try
                {
                    object Missing = Type.Missing;
                    object printOutMissing = Type.Missing;
                    int copies = 1; //印刷部数
                    bool printToFile = false; //印刷ファイル生成オプション
                    bool collate = true; //部単位で印刷するかどうか
                    bool printFileChange = true; //印刷後にファイルを切り替えるか
                    bool ignorePrintAreas = false; //印刷エリアを無視して印刷する
                    string printerName = queueName; //デバイス名
                    // The print target sits beside dstFile with its extension replaced, e.g.
                    // C:\out\book.pdf gives C:\out\book.xps.
                    string rpnsFile = Path.Combine(Path.GetDirectoryName(dstFile), Path.GetFileNameWithoutExtension(dstFile) + ".xps"); //オフィスの印刷コマンド生成ファイル

                    // Old files at both paths are deleted before the wait is armed, so a file left
                    // by an earlier run is already gone when PrepareWait is called.
                    if (File.Exists(rpnsFile))
                    {
                        File.Delete(rpnsFile);
                    }
                    if (File.Exists(dstFile))
                    {
                        File.Delete(dstFile);
                    }
                    waitUtil = new ElravoDriverHandler.PrintWaitUtil(rpnsFile, timeOut);

                    // PrepareWait is called before PrintOutEx so that the wait is already set up
                    // when Excel starts producing output.
                    waitUtil.PrepareWait();
                    // By position in Excel's PrintOutEx (From, To, Copies, Preview, ActivePrinter,
                    // PrintToFile, Collate, PrToFileName, IgnorePrintAreas), Excel receives: all
                    // pages, one copy, Preview false, the queue as printer, PrintToFile true,
                    // Collate true, rpnsFile as output name, and print areas honoured.
                    workBook.PrintOutEx(
                        Missing,
                        printOutMissing,
                        copies,
                        printToFile,
                        printerName,
                        collate,
                        printFileChange,
                        rpnsFile,
                        ignorePrintAreas);
                    // A false result means no file was reported within timeOut. This is raised as
                    // a timeout error rather than returning a path that may not exist.
                    if (!waitUtil.CreateWait())
                    {
                        throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodeTimeOut);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Runs on success, timeout and failure alike, so the wait utility is disposed
                    // whichever way the block ends.
                    if (waitUtil != null)
                    {
                        waitUtil.Dispose();
                    }
                }
            }, this.cts.Token);
        }
        /// <summary>
        /// Uses the same print-and-wait sequence as the override above, but prints only one
        /// worksheet from workSheetDic. An unknown sheet name throws ArgumentException before any
        /// file is touched. Here the queue lookup sits outside the try, and the output file takes a
        /// .pns extension.
        /// </summary>
        private async Task DoConvert(string dstFile, ConvertType type, string sheetName, string password)
        {
            if (excel == null || workBook == null || sheets == null)
            {
                await DoOpen(cts, password);
            }
            await Task.Run(() =>
            {
                if (!workSheetDic.ContainsKey(sheetName))
                {
                    throw new ArgumentException();
                }
                ElravoDriverHandler.PrintWaitUtil waitUtil = null;
                string queueName = ElravoDriverHandler.GetBrDriversQueueName(cts, "Print & Scan Driver");
                if (queueName == null)
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodePrintQueueNameIsNull);
                }
                try
                {
                    object Missing = Type.Missing;
                    object printOutMissing = Type.Missing;
                    int copies = 1; //印刷部数
                    bool printToFile = false; //印刷ファイル生成オプション
                    bool collate = true; //部単位で印刷するかどうか
                    bool printFileChange = true; //印刷後にファイルを切り替えるか
                    bool ignorePrintAreas = false; //印刷エリアを無視して印刷する
                    string printerName = queueName; //デバイス名
                    string rpnsFile = Path.GetDirectoryName(dstFile) + Path.GetFileNameWithoutExtension(dstFile) + ".pns";

                    if (File.Exists(rpnsFile))
                    {
                        File.Delete(rpnsFile);
                    }
                    if (File.Exists(dstFile))
                    {
                        File.Delete(dstFile);
                    }
                    waitUtil = new ElravoDriverHandler.PrintWaitUtil(rpnsFile, timeOut);
                    waitUtil.PrepareWait();
                    workSheetDic[sheetName].PrintOutEx(
                        Missing,
                        printOutMissing,
                        copies,
                        printToFile,
                        printerName,
                        collate,
                        printFileChange,
                        rpnsFile,
                        ignorePrintAreas);
                    if (!waitUtil.CreateWait())
                    {
                        throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodeTimeOut);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (waitUtil != null)
                    {
                        waitUtil.Dispose();
                    }
                }
            }, cts.Token);
        }

        /// <summary>
        /// Both checks must pass. The driver check runs only when the base reports Excel usable.
        /// </summary>
        public override bool IsAvailable(CancellationTokenSource cts)
        {
            return base.IsAvailable(cts) ? ElravoDriverHandler.IsAvailableDriver(cts) : false;
        }

    }
    /// <summary>
    /// Prints a presentation to the "Print &amp; Scan Driver" queue through PowerPoint's
    /// PrintOptions and PrintOut, then waits for the resulting .xps file.
    /// </summary>
    public class MSPowerPointDriver : MSPowerPoint
    {
        private int timeOut = 600 * 1000;//タイムアウトは10分

        /// <summary>
        /// Unlike the Excel driver, this resolves the queue before entering the pool task. The
        /// Task.Run call is given no cancellation token.
        /// </summary>
        protected override async Task DoConvert(string dstFile, System.Threading.CancellationTokenSource cts, ConvertType type, string password)
        {
            if (powerPoint == null || presentation == null)
            {
                await DoOpen(cts, password);
            }
            string queueName = ElravoDriverHandler.GetBrDriversQueueName(cts, "Print & Scan Driver");
            if (queueName == null)
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodePrintQueueNameIsNull);
            }
            await Task.Run(() =>
            {
                string printerName = queueName;
                // Builds the path with an explicit backslash, so C:\out\deck.pdf gives
                // C:\out\deck.xps.
                string rpnsFile = Path.GetDirectoryName(dstFile) + @"\" + Path.GetFileNameWithoutExtension(dstFile) + ".xps";

                ElravoDriverHandler.PrintWaitUtil waitUtil = null;
                // Only this driver creates the destination folder when it is missing, before
                // deleting old output there.
                if (!Directory.Exists(Path.GetDirectoryName(dstFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(dstFile));
                }
                if (File.Exists(rpnsFile))
                {
                    File.Delete(rpnsFile);
                }
                if (File.Exists(dstFile))
                {
                    File.Delete(dstFile);
                }
                try
                {
                    // These settings live on the presentation's PrintOptions object, so the chosen
                    // printer, fit-to-page, hidden-slide and colour settings apply to the PrintOut
                    // call below.
                    Microsoft.Office.Interop.PowerPoint.PrintOptions options = presentation.PrintOptions;
                    options.ActivePrinter = printerName;
                    options.Collate = Microsoft.Office.Core.MsoTriState.msoTrue;
                    options.FitToPage = Microsoft.Office.Core.MsoTriState.msoTrue;
                    options.FrameSlides = Microsoft.Office.Core.MsoTriState.msoFalse;
                    options.HandoutOrder = Microsoft.Office.Interop.PowerPoint.PpPrintHandoutOrder.ppPrintHandoutHorizontalFirst;
                    options.NumberOfCopies = 1;
                    options.OutputType = Microsoft.Office.Interop.PowerPoint.PpPrintOutputType.ppPrintOutputSlides;
                    options.PrintColorType = Microsoft.Office.Interop.PowerPoint.PpPrintColorType.ppPrintColor;
                    options.PrintComments = Microsoft.Office.Core.MsoTriState.msoFalse;
                    options.PrintFontsAsGraphics = Microsoft.Office.Core.MsoTriState.msoFalse;
                    options.PrintHiddenSlides = Microsoft.Office.Core.MsoTriState.msoTrue;
                    // With background printing on, PrintOut can return before the file is written.
                    // CreateWait below is what holds the thread until the output exists.
                    options.PrintInBackground = Microsoft.Office.Core.MsoTriState.msoTrue;
                    options.RangeType = Microsoft.Office.Interop.PowerPoint.PpPrintRangeType.ppPrintAll;
                    options.PrintInBackground = Microsoft.Office.Core.MsoTriState.msoTrue;

                    int from = -1;
                    int to = -1;
                    int copies = 1;
                    waitUtil = new ElravoDriverHandler.PrintWaitUtil(rpnsFile, timeOut);
                    waitUtil.PrepareWait();

                    // PowerPoint's PrintOut takes From, To, PrintToFile, Copies and Collate in
                    // that order. Here the range ends are both -1 alongside RangeType ppPrintAll,
                    // output goes to rpnsFile, with one copy and collation on.
                    presentation.PrintOut(from, to, rpnsFile, copies, Microsoft.Office.Core.MsoTriState.msoTrue);
                    if (!waitUtil.CreateWait())
                    {
                        throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodeTimeOut);
                    }
                }
                catch (Exception ex)
                {
                    // Only this one HRESULT is converted to a driver-operation error that keeps
                    // the original as inner exception. All other exceptions leave unchanged.
                    if (ex.HResult == -2147467259)
                    {
                        throw new ElravoCoreException(ex, ElravoCoreErrorCode.ElravoCoreErrorCodeDriverOperationException);
                    }
                    throw ex;
                }
                finally
                {
                    if (waitUtil != null)
                    {
                        waitUtil.Dispose();
                    }
                }
            });
        }

        public override bool IsAvailable(CancellationTokenSource cts)
        {
            return base.IsAvailable(cts) ? ElravoDriverHandler.IsAvailableDriver(cts) : false;
        }
    }
    /// <summary>
    /// Prints the open Word document to the "Print &amp; Scan Driver" queue, writing to an .xps
    /// file beside the requested output and waiting for that file.
    /// </summary>
    public class MSWordDriver : MSWord
    {
        private int timeOut = 600 * 1000;//タイムアウトは10分
        /// <summary>
        /// The queue is resolved before the pool task, and the task is tied to this.cts.Token
        /// rather than the cts parameter.
        /// </summary>
        protected override async Task DoConvert(string dstFile, CancellationTokenSource cts, ConvertType type, string password)
        {
            if (word == null || document == null)
            {
                await DoOpen(cts, password);
            }
            string queueName = ElravoDriverHandler.GetBrDriversQueueName(cts, "Print & Scan Driver");
            if (queueName == null)
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodePrintQueueNameIsNull);
            }
            await Task.Run(() =>
            {
                ElravoDriverHandler.PrintWaitUtil waitUtil = null;

                // These locals feed Word's positional PrintOut call below, where each takes the
                // slot given by its place in the argument list, not by its name.
                Microsoft.Office.Interop.Word.WdPrintOutRange Range = 0;

                Microsoft.Office.Interop.Word.WdPrintOutItem Item = 0;
                int PageType = 1;
                bool PrintToFile = true;
                bool Collate = true;
                Microsoft.Office.Interop.Word.WdPrintOutPages PrintZoomColumn = 0;
                string PrintZoomRow = "";
                object oMissing = System.Reflection.Missing.Value;
                // ActivePrinter is set on the Word application object, so it applies to everything
                // that Word instance prints afterwards, not just this document.
                word.ActivePrinter = queueName;

                // Activates the document and turns on both background options before printing, so
                // these take effect for the PrintOut below.
                document.Activate();
                this.word.Options.PrintBackgrounds = true;
                this.word.Options.PrintBackground = true;

                string xpsFile = Path.Combine(Path.GetDirectoryName(dstFile), Path.GetFileNameWithoutExtension(dstFile) + ".xps"); //XPSのファイル
                if (File.Exists(xpsFile))
                {
                    File.Delete(xpsFile);
                }
                if (File.Exists(dstFile))
                {
                    File.Delete(dstFile);
                }
                // The using block disposes the wait utility even when the timeout exception below
                // is thrown.
                using (waitUtil = new ElravoDriverHandler.PrintWaitUtil(xpsFile, timeOut))
                {
                    waitUtil.PrepareWait();
                    // By position in Word's PrintOut, Background is true, Append false,
                    // OutputFileName is xpsFile, and the Copies slot receives PageType's value of
                    // 1. PrintToFile and Collate are both true. Because Background is true, the
                    // call may return before the file exists, so CreateWait is needed.
                    document.PrintOut(true, false, Range, xpsFile, oMissing, oMissing, Item, PageType, PrintZoomRow, PrintZoomColumn, PrintToFile, Collate, oMissing, false, oMissing, oMissing, oMissing, oMissing);
                    if (!waitUtil.CreateWait())
                    {
                        throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodeTimeOut);
                    }
                }
            }, this.cts.Token);
        }
        /// <summary>
        /// Both the base check and the driver check must pass. The driver check is evaluated only
        /// when the base returns true.
        /// </summary>
        public override bool IsAvailable(CancellationTokenSource cts)
        {
            return base.IsAvailable(cts) ? ElravoDriverHandler.IsAvailableDriver(cts) : false;
        }
    }
    /// <summary>
    /// Automates a hidden Excel instance to export a workbook or single worksheet to XPS or PDF, to
    /// list sheet names and to count pages. State is cached across calls until Dispose.
    /// </summary>
    public class MSExcel : MSOfficeBase, Elravo.Libraries.Common.MSOffice.IMSExcel
    {
        /// <summary>
        /// Supplied to the base class through the ProgID, MinSupportedVersion and
        /// HRESULTReadOnlyPasswordisInvalid overrides below.
        /// </summary>
        protected const string PROGID = "Excel.Application";
        protected const float MIN_SUPPERTED_VERSION = 12.0F;
        protected const uint HRESULT_READ_ONLY_PASSWORD_IS_INVALID = 0x800A03EC;
        protected Microsoft.Office.Interop.Excel.Application excel = null;
        protected Workbook workBook = null;
        protected Sheets sheets = null;
        /// <summary>
        /// Built in DoOpen from the workbook's sheets and keyed by Worksheet.Name. Sheet lookups by
        /// name here are case-sensitive.
        /// </summary>
        protected Dictionary<string, Worksheet> workSheetDic = null;

        protected override string ProgID { get { return PROGID; } }
        protected override float MinSupportedVersion { get { return MIN_SUPPERTED_VERSION; } }
        protected override uint HRESULTReadOnlyPasswordisInvalid { get { return HRESULT_READ_ONLY_PASSWORD_IS_INVALID; } }

        /// <summary>
        /// Only XPS and PDF have entries, so DoConvert with any other ConvertType throws
        /// KeyNotFoundException at the lookup.
        /// </summary>
        protected Dictionary<ConvertType, XlFixedFormatType> FormatTypeDic = new Dictionary<ConvertType, XlFixedFormatType>()
        {
            {ConvertType.ConvertTypeXPS,XlFixedFormatType.xlTypeXPS},
            {ConvertType.ConvertTypePDF,XlFixedFormatType.xlTypePDF},
        };
        /// <summary>
        /// A new dictionary is built on every read, so callers cannot change the mapping through
        /// it.
        /// </summary>
        protected override Dictionary<ExtensionType, string> ExtensionsDic { get { return new Dictionary<ExtensionType, string>() { { ExtensionType.XLS, ".xls" }, { ExtensionType.XLSX, ".xlsx" } }; } }

        /// <summary>
        /// Reuses an existing Application when there is one but always opens the workbook again,
        /// then rebuilds the sheet map. The task uses this.cts.Token, not the cts parameter.
        /// </summary>
        protected override async Task DoOpen(CancellationTokenSource cts, string password)
        {
            await Task.Run(() =>
            {
                if (excel == null)
                {
                    excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
                }
                excel.Visible = false;
                // With alerts off, Excel does not show dialogs during the automated open and
                // export that would block this thread.
                excel.DisplayAlerts = false;

                object Missing = System.Reflection.Missing.Value;
                object ReadOnlyVale = true;
                if (password == null)
                {
                    // The third argument opens the workbook read-only. The only difference in the
                    // password branch is the fifth argument, Workbooks.Open's Password slot.
                    workBook = excel.Workbooks.Open(srcFile, Missing, ReadOnlyVale, Missing, Missing, Missing, Missing, Missing, Missing, Missing, Missing, Missing, Missing, Missing, Missing);
                }
                else
                {
                    workBook = excel.Workbooks.Open(srcFile, Missing, ReadOnlyVale, Missing, password, Missing, Missing, Missing, Missing, Missing, Missing, Missing, Missing, Missing, Missing);
                }
                sheets = workBook.Sheets;
                // The map is replaced rather than added to, so a second DoOpen does not hit
                // duplicate keys from the first. Excel keeps sheet names unique within a workbook.
                workSheetDic = new Dictionary<string, Worksheet>();
                foreach (Worksheet sheet in sheets)
                {
                    workSheetDic.Add(sheet.Name, sheet);
                }
            }, this.cts.Token);
        }

        /// <summary>
        /// Exports the entire workbook using standard quality and document properties, with print
        /// areas honoured and all pages included. Excel does not open the file afterwards.
        /// </summary>
        protected override async Task DoConvert(string dstFile, CancellationTokenSource cts, ConvertType type, string password)
        {
            if (excel == null || workBook == null || sheets == null)
            {
                await DoOpen(cts, password);
            }
            await Task.Run(() =>
            {
                XlFixedFormatType targetType = FormatTypeDic[type];
                XlFixedFormatQuality quality = XlFixedFormatQuality.xlQualityStandard;
                bool openAfterPublish = false;
                bool includeDocProperties = true;
                bool ignorePrintAreas = false;

                // The arguments follow ExportAsFixedFormat's order: Type, Filename, Quality,
                // IncludeDocProperties, IgnorePrintAreas, From, To, OpenAfterPublish, then the
                // extension class pointer.
                workBook.ExportAsFixedFormat(targetType, dstFile, quality, includeDocProperties, ignorePrintAreas, Type.Missing, Type.Missing, openAfterPublish, Type.Missing);
            }, this.cts.Token);
        }

        /// <summary>
        /// Being private, this is the overload ConvertToXPS and ConvertToPDF call, including on a
        /// derived driver instance. It exports only the named sheet with the same settings as the
        /// workbook export.
        /// </summary>
        private async Task DoConvert(string dstFile, CancellationTokenSource cts, ConvertType type, string sheetName, string password)
        {
            if (excel == null || workBook == null || sheets == null)
            {
                await DoOpen(cts, password);
            }
            await Task.Run(() =>
            {
                // A sheet name not in the map throws ArgumentException. The public callers convert
                // it to an ElravoCoreException.
                if (!workSheetDic.ContainsKey(sheetName))
                {
                    throw new ArgumentException();
                }
                XlFixedFormatType targetType = FormatTypeDic[type];
                XlFixedFormatQuality quality = XlFixedFormatQuality.xlQualityStandard;
                bool openAfterPublish = false;
                bool includeDocProperties = true;
                bool ignorePrintAreas = false;

                workSheetDic[sheetName].ExportAsFixedFormat(targetType, dstFile, quality, includeDocProperties, ignorePrintAreas, Type.Missing, Type.Missing, openAfterPublish, Type.Missing);
            }, this.cts.Token);
        }
        /// <summary>
        /// Gives back the same print-enabled code every time, after a 500 ms delay.
        /// </summary>
        protected override async Task<ElravoCoreErrorCode> DoIsPrintPermitted(CancellationTokenSource cts, string password)
        {
            //印刷権限があると仮定する
            await Task.Delay(500);

            return ElravoCoreErrorCode.ElravoCoreErrorCodeErrDocumentIsPrintAnabled;
        }
        /// <summary>
        /// XPSに変換する
        /// </summary>
        /// <param name="dstDir">変換先フォルダ</param>
        /// <param name="sheetName">変換するシート(nullはブック全体)</param>
        /// <param name="cts">中止操作</param>
        /// <param name="password">パスワード</param>
        /// <returns>XPSファイルフルパス</returns>
        public async Task<string> ConvertToXPS(string dstDir, string sheetName, CancellationTokenSource cts, string password = null)
        {
            // TryLock does not wait: a second caller gets DriverBusy right away instead of queuing
            // behind the running conversion.
            if (tryLockSemaphore.TryLock())
            {
                if (!IsAvailableSrcFile())
                {
                    // These two checks sit outside the try/finally, so they release the lock
                    // themselves before throwing. Missing source and missing destination folder
                    // both report DriverFileNotFound.
                    tryLockSemaphore.Release();
                    throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodeDriverFileNotFound);
                }
                else if (!Directory.Exists(dstDir))
                {
                    tryLockSemaphore.Release();
                    throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodeDriverFileNotFound);
                }
                try
                {
                    // GetOutputFileName chooses the name inside dstDir, and
                    // convertTypeExtensionDic provides the extension for XPS.
                    string dstFile = GetOutputFileName(dstDir, convertTypeExtensionDic[ConvertType.ConvertTypeXPS]);
                    await DoConvert(dstFile, cts, ConvertType.ConvertTypeXPS, sheetName, password);
                    return dstFile;
                }
                catch (Exception e)
                {
                    // Exceptions from opening, sheet lookup or export are all rethrown in
                    // converted form, tagged with FunctionCode.Driver.
                    throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Driver);
                }
                finally
                {
                    // The cancel flag is cleared under its lock before the semaphore is released,
                    // so the next caller holding the lock never sees a request left from this run.
                    lock (cancelLockObj)
                    {
                        cancelRequested = false;
                    }
                    tryLockSemaphore.Release();
                }
            }
            else
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodeDriverBusy);
            }
        }
        /// <summary>
        /// Uses the same lock, checks and cleanup as ConvertToXPS but requests PDF. The resulting
        /// path is returned.
        /// </summary>
        public async Task<string> ConvertToPDF(string dstDir, string sheetName, CancellationTokenSource cts, string password = null)
        {
            if (tryLockSemaphore.TryLock())
            {
                if (!IsAvailableSrcFile())
                {
                    tryLockSemaphore.Release();
                    throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodeDriverFileNotFound);
                }
                else if (!Directory.Exists(dstDir))
                {
                    tryLockSemaphore.Release();
                    throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodeDriverFileNotFound);
                }
                try
                {
                    string dstFile = GetOutputFileName(dstDir, convertTypeExtensionDic[ConvertType.ConvertTypePDF]);
                    await DoConvert(dstFile, cts, ConvertType.ConvertTypePDF, sheetName, password);
                    return dstFile;
                }
                catch (Exception e)
                {
                    throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Driver);
                }
                finally
                {
                    lock (cancelLockObj)
                    {
                        cancelRequested = false;
                    }
                    tryLockSemaphore.Release();
                }
            }
            else
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodeDriverBusy);
            }
        }

        /// <summary>
        /// Passes a callback that does nothing, so callers who need no progress reports can skip
        /// it.
        /// </summary>
        public async Task<List<string>> ConvertToImage(string dstDir, string sheetName, int xDpi, int yDpi, CancellationTokenSource cts, ImageFileType imagefiletype = ImageFileType.png, string password = null)
        {
            return await ConvertToImage(dstDir, sheetName, xDpi, yDpi, (arg) => { }, cts, imagefiletype, password);
        }
        /// <summary>
        /// Takes no lock of its own: ConvertToXPS holds the semaphore only while producing the
        /// intermediate file, and rasterizing runs after it has been released.
        /// </summary>
        public async Task<List<string>> ConvertToImage(string dstDir, string sheetName, int xDpi, int yDpi, Action<Libraries.Common.Converter.ConvertCallbackResult> callback, CancellationTokenSource cts, ImageFileType imagefiletype = ImageFileType.png, string password = null)
        {
            if (!IsAvailableSrcFile())
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodeDriverFileNotFound);
            }
            try
            {
                List<string> ret = null;
                // The sheet name, password and cts pass straight through, so any error from the
                // XPS step is already an ElravoCoreException and gets wrapped once more by the
                // catch blocks below.
                string xpsFile = await ConvertToXPS(dstDir, sheetName, cts, password);
                await Task.Run(()=> 
                {
                    // Images are written to dstDir under the source file's base name, e.g.
                    // C:\in\report.xlsx with dstDir C:\out gives C:\out\report as the prefix
                    // passed to the rasterizer.
                    Task<List<string>> tmp = XPSRasterizer.Rasterize(xpsFile, imagefiletype,
                           Path.Combine(dstDir, Path.GetFileNameWithoutExtension(srcFile))
                           , xDpi, yDpi, callback);
                    // The pool thread blocks on the rasterizer task, so its failures arrive as an
                    // AggregateException.
                    tmp.Wait();
                    ret = tmp.Result;
                }, this.cts.Token);
                // The intermediate XPS is deleted only when rasterizing succeeds. On an exception
                // it stays in dstDir.
                File.Delete(xpsFile);
                return ret;
            }
            catch (AggregateException e)
            {
                // If any flattened inner exception is an OperationCanceledException, the whole
                // failure is reported as a cancel. Otherwise it is wrapped as a general error.
                foreach (var ex in e.Flatten().InnerExceptions)
                {
                    if (ex is OperationCanceledException)
                    {
                        throw new ElravoCoreException(e, ElravoCoreErrorCode.ElravoCoreErrorCodeCancelOperation);
                    }
                }
                throw new ElravoCoreException(e);
            }
            catch (Exception e)
            {
                throw new ElravoCoreException(e);
            }
        }
        /// <summary>
        /// シート名の一覧を取得する
        /// </summary>
        /// <param name="cts">中止操作</param>
        /// <returns>シート名一覧</returns>
        public async Task<List<string>> GetSheetNameList(CancellationTokenSource cts)
        {
            if (tryLockSemaphore.TryLock())
            {
                try
                {
                    return await Task.Run(() =>
                    {
                        if (excel == null || workBook == null || sheets == null)
                        {
                            // Blocks the pool thread until DoOpen finishes so that the map exists
                            // when the next line reads it.
                            DoOpen(cts, srcFile).Wait();
                        }
                        return new List<string>(workSheetDic.Keys);
                    }, this.cts.Token);
                }
                catch (Exception e)
                {
                    throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Driver);
                }
                finally
                {
                    lock (cancelLockObj)
                    {
                        cancelRequested = false;
                    }
                    tryLockSemaphore.Release();
                }
            }
            else
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.ElravoCoreErrorCodeDriverBusy);
            }
        }
        /// <summary>
        /// Takes no lock and uses this.cts to open. The count is the sum of PageSetup.Pages.Count
        /// over every sheet, e.g. sheets of 2, 1 and 4 pages return 7.
        /// </summary>
        public async Task<int> GetTotalPages(string password)
        {
            if (excel == null || workBook == null || sheets == null)
            {
                await DoOpen(cts, password);
            }
            return await Task.Run(() =>
            {
                int totalPageCount = 0;
                foreach (Worksheet sheet in sheets)
                {
                    totalPageCount += sheet.PageSetup.Pages.Count;
                }
                return totalPageCount;
            });

        }
        /// <summary>
        /// Guards Dispose so that the COM objects are released and Excel quit at most once.
        /// </summary>
        protected bool disposed = false;
        /// <summary>
        /// Releases COM objects child-first (each worksheet, then the Sheets collection, then the
        /// workbook) before quitting the application. Each field is set to null so later checks
        /// treat it as closed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (workSheetDic != null)
                {
                    foreach (Worksheet sheet in workSheetDic.Values)
                    {
                        Marshal.ReleaseComObject(sheet);
                    }
                    workSheetDic.Clear();
                    workSheetDic = null;
                }
                if (sheets != null)
                {
                    Marshal.ReleaseComObject(sheets);
                    sheets = null;
                }

                if (workBook != null)
                {
                    try
                    {
                        // Missing arguments leave the save choice to Excel. The finally still
                        // releases the workbook wrapper when Close throws.
                        workBook.Close(System.Type.Missing, System.Type.Missing, System.Type.Missing);
                    }
                    finally
                    {
                        Marshal.ReleaseComObject(workBook);
                        workBook = null;
                    }
                }
                if (excel != null)
                {
                    try
                    {
                        // If Quit throws, the finally still releases the Application wrapper and
                        // clears the field before the exception propagates.
                        excel.Quit();
                    }
                    finally
                    {
                        Marshal.ReleaseComObject(excel);
                        excel = null;
                    }
                }

                // Forces a collection and waits for finalizers, so runtime wrappers not released
                // explicitly above are freed too.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                disposed = true;
                base.Dispose(disposing);
            }
        }
    }
}
