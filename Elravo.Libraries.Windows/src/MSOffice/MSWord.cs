/*
 * Drives Word through COM interop for the base class. DoOpen creates the Word application once and
 * reuses it, keeps it hidden with alerts off, and opens the source document read-only, passing any
 * password as the document-open password. DoConvert and GetTotalPages open the file lazily when
 * nothing is open, then export to XPS or PDF or compute the page count on a worker thread.
 * IsPDFSupported raises the version threshold to 15. Dispose closes the document without saving,
 * quits Word without checking for other documents, releases both wrappers and forces finalization
 * before the base cleanup.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Util;
using Elravo.Libraries.Common.MSOffice;
using Elravo.Libraries.Windows.Util;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

using Word = Microsoft.Office.Interop.Word;

namespace Elravo.Libraries.Windows.MSOffice
{
    public class MSWord : MSOfficeBase, IMSWord
    {
        /// <summary>
        /// Looked up by the base IsInstalled; Word must be registered under this ProgID to count as
        /// installed.
        /// </summary>
        protected const string PROGID = "Word.Application";
        /// <summary>
        /// Default threshold for IsInstalled; IsPDFSupported replaces it with 15.
        /// </summary>
        protected const float MIN_SUPPERTED_VERSION = 12;
        /// <summary>
        /// Cast to int in CanOpen, this becomes -2146822880, and a COMException with that HResult
        /// is reported as READONLY_PASSWORD_WRONG.
        /// </summary>
        protected const uint HRESULT_READ_ONLY_PASSWORD_IS_INVALID = 0x800A1520;

        protected Word.Application word = null;
        protected Word.Document document = null;
        protected bool disposed = false;

        /// <summary>
        /// Maps the base output type to Word's export format; DoConvert indexes it directly, so
        /// both ConvertType values must be present.
        /// </summary>
        protected Dictionary<ConvertType, Word.WdExportFormat> FormatTypeDic = new Dictionary<ConvertType, Word.WdExportFormat>()
        {
            { ConvertType.ConvertTypeXPS, Word.WdExportFormat.wdExportFormatXPS },
            { ConvertType.ConvertTypePDF, Word.WdExportFormat.wdExportFormatPDF },
        };

        protected override string ProgID
        {
            get
            {
                return PROGID;
            }
        }

        protected override float MinSupportedVersion
        {
            get
            {
                return MIN_SUPPERTED_VERSION;
            }
        }

        protected override uint HRESULTReadOnlyPasswordisInvalid
        {
            get
            {
                return HRESULT_READ_ONLY_PASSWORD_IS_INVALID;
            }
        }

        protected override Dictionary<ExtensionType, string> ExtensionsDic
        {
            get
            {
                // Only .doc and .docx are accepted, compared against the lowercased extension of
                // the source file.
                return new Dictionary<ExtensionType, string>()
                {
                    { ExtensionType.DOC, ".doc" },
                    { ExtensionType.DOCX, ".docx" },
                };
            }
        }

        /// <summary>
        /// Open the source file.
        /// </summary>
        /// <param name="cts">CancellationTokenSource</param>
        /// <param name="password">Password of source file</param>
        /// <returns></returns>
        protected override async Task DoOpen(CancellationTokenSource cts, string password)
        {
            await Task.Run(() =>
            {
                // The application is created once per instance and reused by later opens; only the
                // document field is replaced on each open.
                if (this.word == null)
                {
                    this.word = new Word.ApplicationClass();
                }
                this.word.Visible = false;
                this.word.DisplayAlerts = Word.WdAlertLevel.wdAlertsNone;

                // Microsoft.Office.Interop.Word.Application.Documents.Open
                object missingObj = Missing.Value;
                object trueObj = true;
                object falseObj = false;
                object falseObjp = false;
                object srcFileObj = this.srcFile;

                if (password == null)
                {
                    // Arguments in order are the file, no conversion confirmation and read-only,
                    // then defaults except the twelfth, Visible, which is set to false.
                    this.document = this.word.Documents.Open(
                        ref srcFileObj,
                        ref falseObjp,
                        ref trueObj,
                        ref missingObj,
                        ref missingObj,
                        ref missingObj,
                        ref missingObj,
                        ref missingObj,
                        ref missingObj,
                        ref missingObj,
                        ref missingObj,
                        ref falseObj,
                        ref missingObj,
                        ref missingObj,
                        ref missingObj,
                        ref missingObj
                        );
                }
                else
                {
                    object passwordObj = password;
                    // Same call with the password in the fifth position, the document-open
                    // password. A failed open throws, and CanOpen maps that to a password error.
                    this.document = this.word.Documents.Open(
                        ref srcFileObj,
                        ref falseObjp,
                        ref trueObj,
                        ref missingObj,
                        ref passwordObj,
                        ref missingObj,
                        ref missingObj,
                        ref missingObj,
                        ref missingObj,
                        ref missingObj,
                        ref missingObj,
                        ref falseObj,
                        ref missingObj,
                        ref missingObj,
                        ref missingObj,
                        ref missingObj
                        );
                }
            }, this.cts.Token);
        }

        /// <summary>
        /// Convert source file to XPS or PDF.
        /// </summary>
        /// <param name="dstFile">Output file path</param>
        /// <param name="cts">CancellationTokenSource</param>
        /// <param name="convertType">Convert type</param>
        /// <param name="password">Password of source file</param>
        /// <returns></returns>
        protected override async Task DoConvert(string dstFile, CancellationTokenSource cts, ConvertType type, string password)
        {
            // Opens on demand, and an open document is reused by later conversions until Dispose.
            if (word == null || document == null)
            {
                await DoOpen(cts, password);
            }

            // Runs with this.cts.Token, so a Cancel before the delegate starts cancels the await,
            // but an export already running is not interrupted.
            await Task.Run(() =>
            {
                Word.WdExportFormat format = this.FormatTypeDic[type];
                bool openAfterExport = false;
                Word.WdExportOptimizeFor optimizeFor = Word.WdExportOptimizeFor.wdExportOptimizeForOnScreen;
                Word.WdExportRange range = Word.WdExportRange.wdExportAllDocument;
                // With the whole-document range, from and to are left at 0.
                int from = 0;
                int to = 0;
                Word.WdExportItem item = Word.WdExportItem.wdExportDocumentContent;
                bool includeDocProps = true;
                bool keepIRM = true;
                // Bookmarks are created from Word bookmarks, structure tags and bitmaps for
                // missing fonts are on, and ISO 19005-1 output is off.
                Word.WdExportCreateBookmarks createBookmarks = Word.WdExportCreateBookmarks.wdExportCreateWordBookmarks;
                bool docStructureTags = true;
                bool bitmapMissingFonts = true;
                bool useISO19005_1PDF = false;

                this.document.ExportAsFixedFormat(dstFile, format, openAfterExport, optimizeFor, range, from, to, item, includeDocProps, keepIRM, createBookmarks, docStructureTags, bitmapMissingFonts, useISO19005_1PDF, Type.Missing);
            }, this.cts.Token);
        }

        /// <summary>
        /// Check If Print Permitted.
        /// </summary>
        /// <param name="cts">CancellationTokenSource</param>
        /// <param name="password">Password of source file</param>
        /// <returns></returns>
        protected override async Task<ElravoCoreErrorCode> DoIsPrintPermitted(CancellationTokenSource cts, string password)
        {
            // Always returns COMPLETE after a fixed 500 ms pause, without looking at the document
            // or the password.
            await Task.Delay(500);
            return ElravoCoreErrorCode.APPLICATION_VOLUME_COMPLETE;
        }

        /// <summary>
        /// Check if pdf conversion is supported.
        /// </summary>
        /// <returns></returns>
        public bool IsPDFSupported()
        {
            // The int 15 converts implicitly to float?. As a worked case, a parsed installed
            // version of 12.0 fails this check, while 15.0 or 16.0 passes.
            var version = 15;
            return this.IsInstalled(version);
        }

        /// <summary>
        /// Get total number of pages.
        /// </summary>
        /// <param name="password">Password of source file</param>
        /// <returns></returns>
        public async Task<int> GetTotalPages(string password)
        {
            // Not guarded by the base lock; it opens lazily with the field cts when nothing is
            // open.
            if (this.word == null || this.document == null)
            {
                await DoOpen(cts, password);
            }

            return await Task.Run(() =>
            {
                var wdStat = Word.WdStatistic.wdStatisticPages;
                // Word computes the page count of the open document, and Missing.Value leaves the
                // footnote and endnote option at its default.
                return this.document.ComputeStatistics(wdStat, Missing.Value);
            });
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        /// <returns></returns>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (this.document != null)
            {
                try
                {
                    // Closed with SaveChanges false, so nothing is written back to the source. The
                    // wrapper is still released in finally even if Close throws.
                    this.document.Close(false);
                }
                finally
                {
                    Marshal.ReleaseComObject(this.document);
                    this.document = null;
                }
            }

            if (this.word != null)
            {
                try
                {
                    // Word is quit explicitly before its wrapper is released.
                    this.word.Quit();
                }
                finally
                {
                    Marshal.ReleaseComObject(this.word);
                    this.word = null;
                }
            }

            // Finalize when Word process is surely terminated.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            disposed = true;

            // The COM cleanup above runs whatever the value of disposing; the base then disposes
            // cts and the semaphore only when disposing is true.
            base.Dispose(disposing);
        }
    }
}
