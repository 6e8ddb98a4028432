/*
 * Drives PowerPoint through COM interop for the base class. DoOpen starts a new PowerPoint
 * application and opens the source presentation read-only, untitled and without a window, passing
 * any password inside the file path string. DoConvert and GetTotalPages open the file lazily when
 * nothing is open yet, then export or count slides on a worker thread. Dispose closes and releases
 * the presentation, quits the application only when it holds no presentations, and forces
 * finalization before the base releases its own resources.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Libraries.Common.MSOffice;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

using Core = Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace Elravo.Libraries.Windows.MSOffice
{
    public class MSPowerPoint : MSOfficeBase, IMSPowerPoint
    {
        /// <summary>
        /// Looked up by the base IsInstalled; if nothing is registered under this name, PowerPoint
        /// counts as not installed.
        /// </summary>
        protected const string PROGID = "Powerpoint.Application";
        /// <summary>
        /// Default minimum for IsInstalled, so a parsed version of 12.0 or higher passes.
        /// </summary>
        protected const float MIN_SUPPERTED_VERSION = 12;
        /// <summary>
        /// As an int this is -2147467259. CanOpen compares a failed open's HResult against it, and
        /// DoConvert treats the same number as PAGE_LIMIT.
        /// </summary>
        protected const uint HRESULT_READ_ONLY_PASSWORD_IS_INVALID = 0x80004005;

        protected PowerPoint.Application powerPoint = null;
        protected PowerPoint.Presentation presentation = null;
        protected FunctionCode functionCode = FunctionCode.ELRAVO_FUNC_OFFICE;
        protected bool disposed = false;

        /// <summary>
        /// Maps the base output type to PowerPoint's fixed-format type. DoConvert indexes it
        /// directly, so both ConvertType values must be present.
        /// </summary>
        protected Dictionary<ConvertType, PowerPoint.PpFixedFormatType> FormatTypeDic = new Dictionary<ConvertType, PowerPoint.PpFixedFormatType>()
        {
            { ConvertType.ConvertTypeXPS, PowerPoint.PpFixedFormatType.ppFixedFormatTypeXPS },
            { ConvertType.ConvertTypePDF, PowerPoint.PpFixedFormatType.ppFixedFormatTypePDF },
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
                // Only .ppt and .pptx are accepted; Initialize compares the source's lowercased
                // extension with these values.
                return new Dictionary<ExtensionType, string>()
                {
                    { ExtensionType.PPT, ".ppt" },
                    { ExtensionType.PPTX, ".pptx" },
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
                // A new application object is created on every call and replaces the reference
                // held in the field.
                this.powerPoint = new PowerPoint.ApplicationClass();
                this.powerPoint.DisplayDocumentInformationPanel = false;
                // Suppressing alerts and the document information panel keeps PowerPoint from
                // raising UI while it opens the file unattended.
                this.powerPoint.DisplayAlerts = PowerPoint.PpAlertLevel.ppAlertsNone;

                // Opens read-only, untitled and without a window. The password travels in the path
                // string built by GetFilePathWithPassword.
                this.presentation = this.powerPoint.Presentations.Open(GetFilePathWithPassword(srcFile, password)
                    , Core.MsoTriState.msoTrue
                    , Core.MsoTriState.msoTrue
                    , Core.MsoTriState.msoFalse);

                this.presentation.Final = false;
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
            // Opens on demand. After a successful open, the COM objects stay open until Dispose,
            // so later conversions reuse them.
            if (powerPoint == null || presentation == null)
            {
                await DoOpen(cts, password);
            }

            // Unlike DoOpen, this Task.Run takes no cancellation token, so Cancel does not stop
            // the export from starting.
            await Task.Run(() =>
            {
                PowerPoint.PpFixedFormatType fixedFormatType = FormatTypeDic[type];
                PowerPoint.PpFixedFormatIntent intent = PowerPoint.PpFixedFormatIntent.ppFixedFormatIntentScreen;
                Core.MsoTriState frameSlides = Core.MsoTriState.msoFalse;

                PowerPoint.PpPrintHandoutOrder handoutOrder = PowerPoint.PpPrintHandoutOrder.ppPrintHandoutVerticalFirst;
                // Exports slides rather than handouts, including hidden slides, over the full
                // range, with the screen intent.
                PowerPoint.PpPrintOutputType output = PowerPoint.PpPrintOutputType.ppPrintOutputSlides;
                Core.MsoTriState printHiddenSlides = Core.MsoTriState.msoTrue;
                PowerPoint.PpPrintRangeType printRange = PowerPoint.PpPrintRangeType.ppPrintAll;

                try
                {
                    // After the range type and an empty slide show name come four true values for
                    // document properties, IRM settings, structure tags and bitmaps for missing
                    // fonts, then false for ISO 19005-1.
                    presentation.ExportAsFixedFormat(dstFile
                        , fixedFormatType
                        , intent
                        , frameSlides
                        , handoutOrder
                        , output
                        , printHiddenSlides
                        , null
                        , printRange
                        , string.Empty
                        , true
                        , true
                        , true
                        , true
                        , false
                        , Type.Missing);
                }
                catch (Exception e)
                {
                    // -2147467259 is 0x80004005 read as a signed int. An export failing with that
                    // HResult is reported as PAGE_LIMIT; any other failure is rethrown.
                    if (e.HResult == -2147467259)
                    {
                        throw new ElravoCoreException(e, ElravoCoreErrorCode.APPLICATION_VOLUME_PAGE_LIMIT, null);
                    }
                    else
                    {
                        throw e;
                    }
                }
            });
        }

        /// <summary>
        /// Check If Print Permitted.
        /// </summary>
        /// <param name="cts">CancellationTokenSource</param>
        /// <param name="password">Password of source file</param>
        /// <returns></returns>
        protected override async Task<ElravoCoreErrorCode> DoIsPrintPermitted(CancellationTokenSource cts, string password)
        {
            // Always reports COMPLETE after a fixed 500 ms delay; the presentation, password and
            // cts are not consulted.
            await Task.Delay(500);
            return ElravoCoreErrorCode.APPLICATION_VOLUME_COMPLETE;
        }

        /// <summary>
        /// Get total number of pages.
        /// </summary>
        /// <param name="password">Password of source file</param>
        /// <returns>TOtal number of pages</returns>
        public async Task<int> GetTotalPages(string password)
        {
            // Not guarded by the base lock. It opens lazily with the field cts and returns the
            // slide count.
            if (powerPoint == null || presentation == null)
            {
                await DoOpen(cts, password);
            }

            return await Task.Run(() =>
            {
                return presentation.Slides.Count;
            });
        }

        /// <summary>
        /// Get the full path of the file opened with the specified password.
        /// </summary>
        /// <param name="path">Path of the file to open</param>
        /// <param name="password">Password of source file</param>
        /// <returns>Full path string that can be interpreted as a password open</returns>
        private string GetFilePathWithPassword(string path, string password)
        {
            // For example, "a.pptx" with password "pw" becomes "a.pptx::pw", and a null password
            // still appends "::".
            if (password == null)
            {
                return path + "::";
            }
            else
            {
                return path + "::" + password;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (presentation != null)
            {
                try
                {
                    // ReleaseComObject runs in finally, so the wrapper is released and the field
                    // nulled even when Close throws.
                    presentation.Close();
                }
                finally
                {
                    Marshal.ReleaseComObject(presentation);
                    presentation = null;
                }
            }

            if (powerPoint != null)
            {
                // The application is quit and then released; the GC pass below finalizes any
                // remaining RCWs so the process can exit. PowerPoint runs as a single instance,
                // so it is quit only when no other presentation (a user's own) is open in it.
                try
                {
                    if (powerPoint.Presentations.Count == 0)
                    {
                        powerPoint.Quit();
                    }
                }
                finally
                {
                    Marshal.ReleaseComObject(powerPoint);
                    powerPoint = null;
                }
            }

            // Finalize when PowerPoint process is surely terminated.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            disposed = true;

            // The COM cleanup above runs whatever the value of disposing; the base then disposes
            // cts and the semaphore only when disposing is true.
            base.Dispose(disposing);
        }
    }
}
