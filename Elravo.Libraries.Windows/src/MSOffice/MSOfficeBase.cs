/*
 * Shared base for converting Office documents through COM automation. Initialize records a source
 * file, and the conversion, open-check and print-permission operations then run against it, with
 * subclasses supplying how the application opens, exports and reports print permission. A
 * TryLockSemaphore with one slot lets only one of Convert, CanOpen and IsPrintPermitted run at a
 * time; a second concurrent call fails at once with NOW_IN_PROGRESS instead of waiting. Cancel
 * trips and replaces the shared cts field under cancelLockObj, and each guarded operation clears
 * cancelRequested in its finally so the next one can be cancelled. Most failures are rethrown
 * through ConvertToElravoCoreException with the office function code.
 */
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Util;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.MSOffice;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.Windows.Converter;
using Elravo.Libraries.Windows.Util;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Windows.MSOffice
{
    public abstract class MSOfficeBase : DisposableBase
    {
        /// <summary>
        /// Keys for each subclass's ExtensionsDic; the dictionary values, not these names, decide
        /// which file extensions Initialize accepts.
        /// </summary>
        public enum ExtensionType
        {
            DOC,
            DOCX,
            XLS,
            XLSX,
            PPT,
            PPTX
        }

        /// <summary>
        /// Selects the fixed-layout output: convertTypeExtensionDic maps it to the output file
        /// extension, and each subclass maps it to its own export format constant.
        /// </summary>
        protected enum ConvertType
        {
            ConvertTypeXPS,
            ConvertTypePDF
        }

        /// <summary>
        /// ProgID
        /// </summary>
        protected abstract string ProgID
        {
            // Passed to Type.GetTypeFromProgID in IsInstalled; if no COM class is registered under
            // it, IsInstalled returns false.
            get;
        }

        /// <summary>
        /// Minimum supported version
        /// </summary>
        protected abstract float MinSupportedVersion
        {
            // Default threshold for IsInstalled, where the parsed installed version must be
            // greater than or equal to it. For example, 12 accepts a parsed 12.0 or 15.0.
            get;
        }

        /// <summary>
        /// HRESULT_READ_ONLY_PASSWORD_IS_INVALID
        /// </summary>
        protected abstract uint HRESULTReadOnlyPasswordisInvalid
        {
            // Compared in CanOpen against a COMException's HResult after an unchecked cast to int,
            // so a value with the high bit set is matched in its negative form.
            get;
        }

        /// <summary>
        /// File extensions supported
        /// </summary>
        protected List<string> Extensions
        {
            get
            {
                // A fresh list is built from the subclass's dictionary values on every read.
                // Lookups compare against the lowercased extension of the source path, so the
                // values must be lowercase with a leading dot, e.g. ".pptx".
                return new List<string>(ExtensionsDic.Values);
            }
        }

        /// <summary>
        /// Subclasses return a new dictionary on each read, and Extensions rebuilds its list from
        /// it every time it is checked.
        /// </summary>
        protected abstract Dictionary<ExtensionType, string> ExtensionsDic
        {
            get;
        }

        /// <summary>
        /// Set only by Initialize. Every operation re-validates it through IsAvailableSrcFile,
        /// since the file can disappear after initialization.
        /// </summary>
        protected string srcFile = null;
        /// <summary>
        /// Several Task.Run calls take this field's token rather than the cts argument callers
        /// pass. Cancel cancels this source and then replaces it, so later operations start with a
        /// source that is not cancelled.
        /// </summary>
        protected CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// Capacity of one: a successful TryLock marks an operation as running, and every such path
        /// must call Release exactly once, whether it returns or throws.
        /// </summary>
        protected TryLockSemaphore tryLockSemaphore = new TryLockSemaphore(1);
        /// <summary>
        /// Guards cancelRequested and the cts swap, so Cancel cannot interleave with an operation's
        /// final reset and Release.
        /// </summary>
        protected object cancelLockObj = new object();
        /// <summary>
        /// Set to true once Cancel has fired for the running operation. Further Cancel calls return
        /// false until that operation's finally clears it.
        /// </summary>
        protected bool cancelRequested = false;
        private bool disposed = false;
        /// <summary>
        /// Gives, per output type, the extension that Convert asks GetOutputFileName to use for the
        /// intermediate or final file.
        /// </summary>
        protected Dictionary<ConvertType, string> convertTypeExtensionDic = new Dictionary<ConvertType, string>() {
            { ConvertType.ConvertTypeXPS, ".xps" },
            { ConvertType.ConvertTypePDF, ".pdf" },
        };

        /// <summary>
        /// Initialize.
        /// </summary>
        /// <param name="srcFile">Source file name of word/excel/powerpoint</param>
        public virtual void Initialize(string srcFile)
        {
            // Rejects a missing file or one whose lowercased extension is not listed. For example,
            // "Deck.PPTX" passes for PowerPoint because ".PPTX" lowercases to ".pptx". On failure,
            // srcFile keeps its earlier value.
            if (!File.Exists(srcFile) || !Extensions.Contains(Path.GetExtension(srcFile).ToLower()))
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_VOLUME_TRANSCODE_FAILURE);
            }

            this.srcFile = srcFile;
        }

        /// <summary>
        /// Convert word/excel/powerpoint to XPS file.
        /// </summary>
        /// <param name="dstDir">Output directory name</param>
        /// <param name="cts">CancellationTokenSource</param>
        /// <param name="password">Password of source file</param>
        /// <returns>Output XPS file path</returns>
        public async Task<string> ConvertToXPS(string dstDir, CancellationTokenSource cts, string password = null)
        {
            // Both wrappers go through the locked Convert, so while any guarded operation runs
            // they throw NOW_IN_PROGRESS.
            return await Convert(dstDir, cts, ConvertType.ConvertTypeXPS, password);
        }

        /// <summary>
        /// Convert word/excel/powerpoint to PDF file.
        /// </summary>
        /// <param name="dstDir">Output directory name</param>
        /// <param name="cts">CancellationTokenSource</param>
        /// <param name="password">Password of source file</param>
        /// <returns>Output PDF file path</returns>
        public async Task<string> ConvertToPDF(string dstDir, CancellationTokenSource cts, string password = null)
        {
            return await Convert(dstDir, cts, ConvertType.ConvertTypePDF, password);
        }

        /// <summary>
        /// Convert word/excel/powerpoint to Image files.
        /// </summary>
        /// <param name="dstDir">Output directory name</param>
        /// <param name="xDpi">X dpi</param>
        /// <param name="yDpi">Y dpi</param>
        /// <param name="imageFileType">Image file format</param>
        /// <param name="cts">CancellationTokenSource</param>
        /// <param name="password">Password of source file</param>
        /// <returns>Output image file path list</returns>
        public async Task<List<string>> ConvertToImage(string dstDir, int xDpi, int yDpi, CancellationTokenSource cts, ImageFileType imageFileType = ImageFileType.IMAGE_TYPE_JPEG, string password = null)
        {
            // The no-op lambda lets callers without a callback reuse the callback overload, which
            // repeats this source check.
            if (!IsAvailableSrcFile())
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_VOLUME_TRANSCODE_FAILURE);
            }

            return await ConvertToImage(dstDir, xDpi, yDpi, _ => {
                // do nothing
            }, cts, imageFileType, password);
        }

        /// <summary>
        /// Convert word/excel/powerpoint to Image files.
        /// </summary>
        /// <param name="dstDir">Output directory name</param>
        /// <param name="xDpi">X dpi</param>
        /// <param name="yDpi">Y dpi</param>
        /// <param name="imageFileType">Image file format</param>
        /// <param name="cts">CancellationTokenSource</param>
        /// <param name="password">Password of source file</param>
        /// <param name="callback">Callback</param>
        /// <returns>Output image file path list</returns>
        public async Task<List<string>> ConvertToImage(string dstDir, int xDpi, int yDpi, Action<ConvertCallbackResult> callback, CancellationTokenSource cts, ImageFileType imageFileType = ImageFileType.IMAGE_TYPE_JPEG, string password = null)
        {
            if (!IsAvailableSrcFile())
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_VOLUME_TRANSCODE_FAILURE);
            }

            try
            {
                List<string> ret = null;
                // The XPS file is an intermediate. ConvertToXPS takes and releases the operation
                // lock itself, so the rasterizing below runs outside the lock, and a concurrent
                // Convert or CanOpen can start meanwhile.
                string xpsFile = await this.ConvertToXPS(dstDir, cts, password);

                // Runs with this.cts.Token: a Cancel before the delegate starts cancels the await,
                // but once started the delegate blocks on Rasterize until it finishes.
                await Task.Run(() => {
                    // Image names are derived from srcFile and dstDir by the two-argument
                    // FileNameUtility overload, and callback is handed to the rasterizer
                    // unchanged.
                    var task = XPSRasterizer.Rasterize(xpsFile, imageFileType, FileNameUtility.GetOutputFileName(srcFile, dstDir), xDpi, yDpi, callback);
                    task.Wait();
                    ret = task.Result;
                }, this.cts.Token);

                // The intermediate XPS is deleted only after rasterizing succeeds, and then the
                // rasterizer's list of image paths is returned.
                File.Delete(xpsFile);
                return ret;
            }
            catch (Exception e)
            {
                // Whatever fails, including cancellation and the ElravoCoreExceptions from the
                // conversion, is rethrown via ConvertToElravoCoreException with the office
                // function code.
                throw ElravoCoreException.ConvertToElravoCoreException(e, (FunctionCode)FunctionCodeOffice.ELRAVO_FUNC_OFFICE
                    , MajorCode.ELRAVO_MAJ_NONE
                    , MinorCode.ELRAVO_MIN_NONE);
            }
        }

        /// <summary>
        /// Check the source file with the specified password as to whether it can be opened.
        /// </summary>
        /// <param name="cts">CancellationTokenSource</param>
        /// <param name="password">Password of source file</param>
        /// <returns></returns>
        public async Task CanOpen(CancellationTokenSource cts, string password = null)
        {
            // The source-file check sits inside the TryLock branch but before the try/finally, so
            // it releases the lock itself before it throws.
            if (this.tryLockSemaphore.TryLock())
            {
                if (!IsAvailableSrcFile())
                {
                    this.tryLockSemaphore.Release();
                    throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_VOLUME_TRANSCODE_FAILURE);
                }

                try
                {
                    await Task.Run(() => {
                        // The install check runs on the worker as well. Its NOT_INSTALLED error
                        // surfaces from the await and then passes through the outer catch.
                        if (!IsInstalled())
                        {
                            throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_DANE_NOT_INSTALLED);
                        }

                        // Only files that the OLE analysis flags as protected by a read-only
                        // password are actually opened; for any other file, CanOpen completes
                        // without opening it.
                        if (OLEAnalyzer.IsReadOnlyPasswordFile(srcFile))
                        {
                            // A protected file with no password fails immediately with
                            // READONLY_PASSWORD, without attempting the open.
                            if (password == null)
                            {
                                throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_DANE_READONLY_PASSWORD);
                            }

                            try
                            {
                                // The blocking Wait wraps the open's failure in an
                                // AggregateException, which the handler below unpacks.
                                this.DoOpen(cts, password).Wait();
                            }
                            catch (AggregateException ae)
                            {
                                // Only the first flattened inner exception is examined, since both
                                // branches throw. For example, a COMException whose HResult equals
                                // the subclass constant after the int cast (0x80004005 becomes
                                // -2147467259) maps to READONLY_PASSWORD_WRONG, and anything else
                                // maps to WORD_PASSWORD_WRONG.
                                foreach (Exception e in ae.Flatten().InnerExceptions)
                                {
                                    if (e is System.Runtime.InteropServices.COMException && e.HResult == (int)this.HRESULTReadOnlyPasswordisInvalid)
                                    {
                                        throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_DANE_READONLY_PASSWORD_WRONG);
                                    }
                                    else
                                    {
                                        throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_DANE_WORD_PASSWORD_WRONG);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // Any non-aggregate failure is also reported as a wrong password.
                                // Exceptions thrown from the catch above do not land here, because
                                // sibling catch clauses do not catch each other's throws.
                                throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_DANE_WORD_PASSWORD_WRONG);
                            }
                        }
                    });
                }
                catch (Exception e)
                {
                    throw ElravoCoreException.ConvertToElravoCoreException(e, (FunctionCode)FunctionCodeOffice.ELRAVO_FUNC_OFFICE
                    , MajorCode.ELRAVO_MAJ_NONE
                    , MinorCode.ELRAVO_MIN_NONE);
                }
                finally
                {
                    // The flag reset and Release happen as one step under cancelLockObj. After
                    // this point, Cancel's TryLock succeeds and it returns false.
                    lock (this.cancelLockObj)
                    {
                        cancelRequested = false;
                        this.tryLockSemaphore.Release();
                    }
                }
            }
            else
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_VOLUME_NOW_IN_PROGRESS);
            }
        }

        /// <summary>
        /// Check If Print Permitted.
        /// </summary>
        /// <param name="cts">CancellationTokenSource</param>
        /// <param name="password">Password of source file</param>
        /// <returns></returns>
        public async Task<ElravoCoreErrorCode> IsPrintPermitted(CancellationTokenSource cts, string password = null)
        {
            // Same locking pattern as CanOpen, but the install check runs on the calling thread,
            // and the result is whatever DoIsPrintPermitted returns.
            if (this.tryLockSemaphore.TryLock())
            {
                if (!IsAvailableSrcFile())
                {
                    // Released by hand here because this check comes before the try/finally that
                    // otherwise releases the slot.
                    this.tryLockSemaphore.Release();
                    throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_VOLUME_TRANSCODE_FAILURE);
                }
                try
                {
                    if (!IsInstalled())
                    {
                        throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_DANE_NOT_INSTALLED);
                    }

                    return await DoIsPrintPermitted(cts, password);
                }
                catch (Exception e)
                {
                    throw ElravoCoreException.ConvertToElravoCoreException(e, (FunctionCode)FunctionCodeOffice.ELRAVO_FUNC_OFFICE
                    , MajorCode.ELRAVO_MAJ_NONE
                    , MinorCode.ELRAVO_MIN_NONE);
                }
                finally
                {
                    lock (this.cancelLockObj)
                    {
                        cancelRequested = false;
                        this.tryLockSemaphore.Release();
                    }
                }
            }
            else
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_VOLUME_NOW_IN_PROGRESS);
            }
        }

        /// <summary>
        /// Check if the application can be used.
        /// </summary>
        public virtual bool IsAvailable(CancellationTokenSource cts)
        {
            // Ignores cts and reports IsInstalled against the default MinSupportedVersion.
            return IsInstalled();
        }

        /// <summary>
        /// Check if the application can be used. (Internal processing)
        /// </summary>
        protected bool IsInstalled(float? minSupportedVersion = null)
        {
            // A supplied minSupportedVersion overrides the subclass default; for example,
            // MSWord.IsPDFSupported passes 15 instead of 12.
            var version = this.MinSupportedVersion;
            if (minSupportedVersion.HasValue)
            {
                version = minSupportedVersion.Value;
            }

            // Type for the interop automation object at the COM class factory.
            Type comType = Type.GetTypeFromProgID(ProgID);
            // A null type means no COM class is registered under ProgID, so the method falls
            // through to return false.
            if (comType != null)
            {
                var assemblyQualifiedName = comType.AssemblyQualifiedName;
                var ary = assemblyQualifiedName.Split(',');
                // First throws InvalidOperationException if no segment contains "Version", and
                // nothing here catches it.
                string ver = ary.Where(x => x.Contains("Version")).First().ToString();
                // The unescaped dot matches any character, so a match is one or more digits, any
                // one character, then one digit. If there is no match, float.Parse throws
                // FormatException.
                Regex rgxVer = new Regex("\\d+.\\d");
                // Parsed with InvariantCulture so the dot is the decimal separator under any
                // locale; for example, 15.0 >= 12 returns true.
                if (float.Parse(rgxVer.Match(ver).ToString(), CultureInfo.InvariantCulture) >= version)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Cancel application.
        /// </summary>
        /// <returns></returns>
        public bool Cancel()
        {
            // A failed TryLock means an operation is running. Under cancelLockObj, the first
            // Cancel for that operation trips the token, disposes and replaces cts, and returns
            // true. Repeated calls return false until the operation's finally clears
            // cancelRequested.
            if (!this.tryLockSemaphore.TryLock())
            {
                lock (this.cancelLockObj)
                {
                    if (!cancelRequested)
                    {
                        cancelRequested = true;
                        cts.Cancel();
                        cts.Dispose();
                        // The new source keeps the next operation from starting already cancelled.
                        cts = new CancellationTokenSource();
                        return true;
                    }
                }
            }
            else
            {
                // Nothing was running, so the slot just taken is given back and Cancel returns
                // false.
                this.tryLockSemaphore.Release();
            }
            return false;
        }

        /// <summary>
        /// Requires that srcFile is set, still exists on disk, and has one of the accepted
        /// extensions.
        /// </summary>
        protected bool IsAvailableSrcFile()
        {
            return (this.srcFile != null && File.Exists(this.srcFile) && Extensions.Contains(Path.GetExtension(this.srcFile).ToLower()));
        }

        /// <summary>
        /// Open the source file.
        /// </summary>
        /// <param name="cts">CancellationTokenSource</param>
        /// <param name="password">Password of source file</param>
        /// <returns></returns>
        protected async Task Open(CancellationTokenSource cts, string password)
        {
            // Wraps DoOpen's failures into ElravoCoreException with the office function code.
            // CanOpen, by contrast, calls DoOpen directly and maps its failures to password
            // errors.
            try
            {
                await DoOpen(cts, password);
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, (FunctionCode)FunctionCodeOffice.ELRAVO_FUNC_OFFICE
                    , MajorCode.ELRAVO_MAJ_NONE
                    , MinorCode.ELRAVO_MIN_NONE);
            }
        }

        /// <summary>
        /// Open the source file.
        /// </summary>
        /// <param name="cts">CancellationTokenSource</param>
        /// <param name="password">Password of source file</param>
        /// <returns></returns>
        protected abstract Task DoOpen(CancellationTokenSource cts, string password);

        /// <summary>
        /// Convert source file to XPS or PDF.
        /// </summary>
        /// <param name="dstDir">Output directory name</param>
        /// <param name="cts">CancellationTokenSource</param>
        /// <param name="convertType">Convert type</param>
        /// <param name="password">Password of source file</param>
        /// <returns>Converted file name (XPS or PDF)</returns>
        private async Task<string> Convert(string dstDir, CancellationTokenSource cts, ConvertType convertType, string password)
        {
            // The lock is taken before validation; the checks throw inside the try, so the finally
            // still releases the slot.
            if (this.tryLockSemaphore.TryLock())
            {
                try
                {
                    if (!IsAvailableSrcFile())
                    {
                        throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_VOLUME_TRANSCODE_FAILURE);
                    }
                    if (!Directory.Exists(dstDir))
                    {
                        throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_VOLUME_TRANSCODE_FAILURE);
                    }

                    // Asks for a name in dstDir with the extension for this output type. A null
                    // answer means no usable name and is reported as NO_AVAILABLE_FILE_NAME.
                    string dstFile = GetOutputFileName(dstDir, convertTypeExtensionDic[convertType]);
                    if (dstFile == null)
                    {
                        throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_VOLUME_NO_AVAILABLE_FILE_NAME);
                    }

                    // The subclass opens the document if needed and exports it to dstFile; the
                    // path is returned only after that finishes.
                    await DoConvert(dstFile, cts, convertType, password);

                    return dstFile;
                }
                catch (Exception e)
                {
                    throw ElravoCoreException.ConvertToElravoCoreException(e, (FunctionCode)FunctionCodeOffice.ELRAVO_FUNC_OFFICE
                    , MajorCode.ELRAVO_MAJ_NONE
                    , MinorCode.ELRAVO_MIN_NONE);
                }
                finally
                {
                    lock (this.cancelLockObj)
                    {
                        cancelRequested = false;
                        this.tryLockSemaphore.Release();
                    }
                }
            }
            else
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.APPLICATION_VOLUME_NOW_IN_PROGRESS);
            }
        }

        /// <summary>
        /// Convert source file to XPS or PDF.
        /// </summary>
        /// <param name="dstFile">Output file path</param>
        /// <param name="cts">CancellationTokenSource</param>
        /// <param name="convertType">Convert type</param>
        /// <param name="password">Password of source file</param>
        /// <returns></returns>
        protected abstract Task DoConvert(string dstFile, CancellationTokenSource cts, ConvertType convertType, string password);


        /// <summary>
        /// Check If Print Permitted.
        /// </summary>
        /// <param name="cts">CancellationTokenSource</param>
        /// <param name="password">Password of source file</param>
        /// <returns></returns>
        protected abstract Task<ElravoCoreErrorCode> DoIsPrintPermitted(CancellationTokenSource cts, string password);

        /// <summary>
        /// Get the name of the output file.
        /// </summary>
        /// <param name="dstDir">Output directory name</param>
        /// <param name="ext">Extension</param>
        /// <returns>Output file path</returns>
        protected string GetOutputFileName(string dstDir, string ext)
        {
            // Names are derived from srcFile, so Initialize must have succeeded first.
            return FileNameUtility.GetOutputFileName(srcFile, dstDir, ext);
        }

        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here. Subclasses release their COM objects in their
            // own Dispose before calling this one.
            if (disposed)
            {
                return;
            }

            // The cts field and the semaphore are released only when disposing is true.
            if (disposing)
            {
                if (this.cts != null)
                {
                    this.cts.Dispose();
                    this.cts = null;
                }

                if (this.tryLockSemaphore != null)
                {
                    this.tryLockSemaphore.Dispose();
                }
            }

            disposed = true;
        }
    }
}
