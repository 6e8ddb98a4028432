/*
 * Base for Aspose-backed converters that turn an office file or PDF into page images. A caller
 * first passes the source file to Initialize, which checks that it exists and has an extension the
 * subclass lists. ConvertToImage, CanOpen and IsPrintPermitted then check the file again and log
 * entry. They stop early if cancellation was already requested, then run the subclass's Do method
 * on a thread-pool task. Any exception from that work is logged and rethrown as an
 * ElravoCoreException tagged with the OfficeConverter function code.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Converter;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static Elravo.Common.Log.LogOutput;

namespace Elravo.Libraries.Windows.Aspose
{
    /// <summary>
    /// Asposeから画像への変換をおこなうインターフェース実装です
    /// </summary>
    public abstract class AsposeConvertToImageBase : AsposeBase
    {
        /// <summary>
        /// 拡張子の一覧です
        /// </summary>
        public enum ExtensionType
        {
            DOC,
            DOCX,
            XLS,
            XLSX,
            PPT,
            PPTX,
            PDF
        }

        /// <summary>
        /// 拡張子の辞書を返します
        /// </summary>
        protected abstract Dictionary<ExtensionType, string> ExtensionsDic { get; }

        /// <summary>
        /// ExtenssionをリストにしたものをListで返します
        /// </summary>
        protected List<string> Extensions { get => new List<string>(ExtensionsDic.Values); }

        /// <summary>
        /// 共通で扱う例外型を辞書で定義しています
        /// </summary>
        protected static readonly Dictionary<string, ElravoCoreErrorCode> CommonExceptionDic = new Dictionary<string, ElravoCoreErrorCode>()
        {
            { "System.NullReferenceException", ElravoCoreErrorCode.A_GENERAL },
            { "System.InvalidOperationException", ElravoCoreErrorCode.A_GENERAL },
            { "System.OutOfMemoryException", ElravoCoreErrorCode.S_INSUFFICIENT_RESOURCE }
        };

        /// <summary>
        /// 各Officeライブラリ向けの例外辞書に共通の例外辞書を結合して返します
        /// </summary>
        /// <param name="officeExceptionDic"></param>
        /// <returns></returns>
        protected Dictionary<string, ElravoCoreErrorCode> GenerateExceptionDic(Dictionary<string, ElravoCoreErrorCode> officeExceptionDic)
        {
            // Concat then ToDictionary throws ArgumentException on a duplicate key, so a
            // subclass's dictionary must not repeat any of the three common exception names.
            return officeExceptionDic.Concat(CommonExceptionDic).ToDictionary(e => e.Key, e => e.Value);
        }

        /// <summary>
        /// 初期化メソッド
        /// </summary>
        /// <param name="srcFile"></param>
        public void Initialize(string srcFile)
        {
            // Logging is awaited synchronously with Wait, so the entry record is written before
            // validation runs.
            LogOutput.GetInstance().WriteAsync(Event.Entrance, "", 1, null, LogOutput.ObjectContainer(srcFile)).Wait();
            // Path.GetExtension keeps the leading dot and the result is lowercased, so a file
            // matches only when ExtensionsDic holds values like ".docx"; for example Report.DOCX
            // becomes ".docx".
            if (!File.Exists(srcFile) || !Extensions.Contains(Path.GetExtension(srcFile).ToLower()))
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.P_PARAM_INVALID);
            }
            // Stored for IsAvailableSrcFile and GetOutputFileName; calling Initialize again
            // replaces it.
            this.srcFile = srcFile;
            LogOutput.GetInstance().WriteAsync(Event.Exit, "").Wait();
        }

        /// <summary>
        /// 画像形式の出力
        /// </summary>
        public async Task<List<string>> ConvertToImage(string dstDir, int xDpi, int yDpi, CancellationTokenSource cts,ImageFileType imageFileType = ImageFileType.JPEG, string password = null)
        {
            // Same as the other overload, with a callback that ignores each page result.
            return await ConvertToImage(dstDir, xDpi, yDpi, _ => { }, cts, imageFileType, password);
        }

        /// <summary>
        /// 画像形式の出力
        /// </summary>
        public async Task<List<string>> ConvertToImage(string dstDir, int xDpi, int yDpi,Action<ConvertCallbackResult> callback, CancellationTokenSource cts,ImageFileType imageFileType = ImageFileType.JPEG, string password = null)
        {
            // The password is logged only as "****", or null when none was given.
            await LogOutput.GetInstance().WriteAsync(Event.Entrance, "", 1, null, LogOutput.ObjectContainer(dstDir, xDpi, yDpi, cts, imageFileType, password != null ? "****" : null));
            // This check is outside the try, so its P_PARAM_INVALID error reaches the caller
            // unconverted; it also fails when Initialize was never called, since srcFile is then
            // null.
            if (!IsAvailableSrcFile())
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.P_PARAM_INVALID);
            }
            try
            {
                // Cancellation is checked here only once; after the task starts, stopping depends
                // on what DoConvertToImage does with cts.
                cts.Token.ThrowIfCancellationRequested();
                return await Task.Run(() =>
                {
                    List<string> ret = DoConvertToImage(dstDir, xDpi, yDpi ,callback , cts, imageFileType, password);
                    // The exit record, with the list of paths, is written on the worker thread
                    // before the result is returned.
                    LogOutput.GetInstance().WriteAsync(Event.Exit, "", 1, null, LogOutput.ObjectContainer(ret)).Wait();
                    return ret;
                });
            }
            catch (Exception e)
            {
                LogOutput.GetInstance().WriteAsync(Event.Exception, "", 8, null, LogOutput.ObjectContainer(e)).Wait();
                // Also applies to the OperationCanceledException from the check above, which
                // leaves the try as a converted error.
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.OfficeConverter);
            }
        }

        /// <summary>
        /// 画像形式への変換
        /// </summary>
        /// <param name="dstDir"></param>
        /// <param name="xDpi"></param>
        /// <param name="yDpi"></param>
        /// <param name="cts"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        protected abstract List<string> DoConvertToImage(string dstDir, int xDpi, int yDpi,Action<ConvertCallbackResult> callback,CancellationTokenSource cts, ImageFileType imageFileType, string password);

        /// <summary>
        /// Aspose converts documents to page images only: no XPS or PDF output.
        /// </summary>
        public Task<string> ConvertToXPS(string dstDir, CancellationTokenSource cts, string password = null) => throw new NotSupportedException();

        /// <summary>
        /// Being expression-bodied and not async, this and ConvertToXPS throw when called instead
        /// of returning a faulted task.
        /// </summary>
        public Task<string> ConvertToPDF(string dstDir, CancellationTokenSource cts, string password = null) => throw new NotSupportedException();

        /// <summary>
        /// 解析できるか
        /// </summary>
        /// <param name="cts"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public async Task CanOpen(CancellationTokenSource cts, string password = null)
        {
            await LogOutput.GetInstance().WriteAsync(Event.Entrance, "", 1, null, LogOutput.ObjectContainer(cts, password != null ? "****" : null));
            if (!IsAvailableSrcFile())
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.P_PARAM_INVALID);
            }
            try
            {
                cts.Token.ThrowIfCancellationRequested();
                // Success is signalled only by completing without an exception, since DoCanOpen
                // returns nothing.
                await Task.Run(() =>
                {
                    DoCanOpen(cts, password);
                });
                // The exit record is written only after DoCanOpen has finished without throwing.
                await LogOutput.GetInstance().WriteAsync(Event.Exit, "");
            }
            catch (Exception e)
            {
                LogOutput.GetInstance().WriteAsync(Event.Exception, "", 8, null, LogOutput.ObjectContainer(e)).Wait();
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.OfficeConverter);
            }
        }

        /// <summary>
        /// 印刷の許可が出ているか
        /// </summary>
        /// <param name="cts"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public async Task<ElravoCoreErrorCode> IsPrintPermitted(CancellationTokenSource cts, string password = null)
        {
            await LogOutput.GetInstance().WriteAsync(Event.Entrance, "", 1, null, LogOutput.ObjectContainer(cts, password != null ? "****" : null));
            if (!IsAvailableSrcFile())
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.P_PARAM_INVALID);
            }
            try
            {
                cts.Token.ThrowIfCancellationRequested();
                return await Task.Run(() =>
                {
                    // Whatever code the subclass returns is logged and passed back as a value, not
                    // thrown.
                    ElravoCoreErrorCode ret = DoIsPrintPermitted(cts, password);
                    LogOutput.GetInstance().WriteAsync(Event.Exit, "", 1, null, LogOutput.ObjectContainer(ret)).Wait();
                    return ret;
                });
            }
            catch (Exception e)
            {
                LogOutput.GetInstance().WriteAsync(Event.Exception, "", 8, null, LogOutput.ObjectContainer(e)).Wait();
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.OfficeConverter);
            }
        }

        /// <summary>
        /// 各Officeライブラリ向けのファイルオープン可否判定
        /// </summary>
        /// <param name="cts"></param>
        /// <param name="password"></param>
        protected abstract void DoCanOpen(CancellationTokenSource cts, string password);

        /// <summary>
        /// 各Officeライブラリ向けの印刷許可判定
        /// </summary>
        /// <param name="cts"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        protected abstract ElravoCoreErrorCode DoIsPrintPermitted(CancellationTokenSource cts, string password);

        /// <summary>
        /// キャンセル可能かを判定する
        /// キャンセルした場合は、OperationCanceledExceptionをスローする
        /// </summary>
        /// <param name="cts"></param>
        /// <returns></returns>
        public bool IsAvailable(CancellationTokenSource cts)
        {
            // Never returns false: either cancellation was requested and
            // OperationCanceledException is thrown, or it returns true.
            cts.Token.ThrowIfCancellationRequested();
            return true;
        }

        /// <summary>
        /// ソースファイルの存在と格納ファイルの対象チェック
        /// </summary>
        /// <returns>
        /// フラグ
        /// true：対象
        /// false： 非対象
        /// </returns>
        protected bool IsAvailableSrcFile()
        {
            // Same rules as Initialize, rechecked on each call so a file deleted after Initialize
            // is caught.
            return srcFile != null && File.Exists(srcFile) && Extensions.Contains(Path.GetExtension(srcFile).ToLower());
        }

        /// <summary>
        /// 出力ファイル名を拡張子と親階層のパスまで含めて返します
        /// </summary>
        /// <param name="dstDir"></param>
        /// <param name="ext"></param>
        /// <returns></returns>
        protected string GetOutputFileName(string dstDir, string ext)
        {
            // Delegates to FileNameUtility with the stored source path and 0 as the last argument.
            return Libraries.Common.Util.FileNameUtility.GetOutputFileName(srcFile, dstDir, ext, 0);
        }
    }
}
