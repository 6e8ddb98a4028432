/*
 * Simulates a scanner in memory so callers of IADKScan can run without hardware.
 * GetScanCapabilities and GetScanCapabilityStub return one fixed capability set, and StartScan
 * loops over pages, reporting progress through the callbacks and writing a generated JPEG for each
 * page to a temporary path. One CancellationTokenSource is shared: Abort cancels it, the per-page
 * delay and the check after each page observe it, and StartScan replaces it after handling a
 * cancellation so the next scan can run. Errors raised inside the scan loop are reported through
 * the status callback and the returned result instead of being thrown.
 */
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Scan;
using Elravo.Common.Error;
using Elravo.Common.Base;
using Elravo.Functions.ADK;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;


namespace Elravo.ADK.Windows
{
    /// <summary>
    /// Scanner Simulator
    /// </summary>
    public class ADKScanStub : DisposableBase, IADKScan
    {

        /// <summary>
        /// Cancellation Token Source
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
       

        /// <summary>
        /// Disposed dispose control flag
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Horizontal step counter for the pie drawn on each stub page; it persists across pages
        /// and across scans on the same instance, so each image differs from the previous one.
        /// </summary>
        private int  count = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="ADKScanStub"/> class.
        /// </summary>
        public ADKScanStub()
        {
            // Abort cancels this source, and both the delay in CreateStubJpegImage and the check
            // after each page in StartScan watch its token.
            cancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// Get scan Capability
        /// </summary>
        /// <returns>Capability</returns>
        public async Task<ScanCapability> GetScanCapabilities()
        {
            ScanCapability capability = null;
            try
            {
                await Task.Run(() =>
                {
                    // The capability is built on a worker thread and written to the captured
                    // local, which is read after the await completes.
                    capability = GetScanCapabilityStub();
                });
            }
            catch (Exception e)
            {
                throw new ElravoCoreException(e, ElravoCoreErrorCode.UnknownError, $"Error in {nameof(ADKScanStub)}/{nameof(GetScanCapabilities)}");
            }

            return capability;
        }

        /// <summary>
        /// The start scan
        /// </summary>
        /// <param name="param">Scan param/</param>
        /// <param name="statusCallback">Status notification callback/</param>
        /// <param name="progressCallback">Progress notification callback</param>
        /// <param name="pageProgressCallback">Page scan progress notification callback</param>
        /// <param name="waitTimeCallback">Wait time notification callback</param>
        public async Task<ADKScanResult> StartScan(ScanProviderParam param, Action<ADKScanStatus> statusCallback, Action<ADKScanProgress> progressCallback, Action<ADKScanPageProgress> pageProgressCallback, Action<ushort> waitTimeCallback)
        {
            

            // Only param and the status and progress callbacks are required; the page progress
            // callback is invoked with ?. and may be null.
            if ((param == null) || (statusCallback == null) || (progressCallback == null))
            {
                throw new ElravoCoreException(new ArgumentException(), ElravoCoreErrorCode.CallerError, $"Error in {nameof(ADKScanStub)}/{nameof(StartScan)}");
            }

            ADKScanStatus status = new ADKScanStatus();
            ADKScanResult result = new ADKScanResult();
            try
            {
                status.State = BaseFuncState.Running;
                statusCallback(status);

                result.imagePathList = new List<string>();
                
                // A page count of 0 means unspecified and falls back to 5 simulated pages.
                int maxPage = (param.ScanParam.ScanPages != 0) ? param.ScanParam.ScanPages : 5;
                for (int page = 0; page < maxPage; page++)
                {
                    // Reports 0, 10, ... 90 percent, ten calls for each page, pausing about 10 ms
                    // between them; 100 percent is sent only after the image exists.
                    for (int i = 0; i <= 90; i += 10)
                    {
                        pageProgressCallback?.Invoke(new ADKScanPageProgress() { PageIndex = page + 1, Progress = i });
                        Thread.Sleep(10);
                    }

                    var imagePath = Path.GetTempFileName() + ".jpg";
                    // Waits about five seconds before drawing, so a five-page scan takes at least
                    // 25 seconds unless aborted.
                    await CreateStubJpegImage(imagePath, "Scanned image by Stub " + page, 768, 1024);

                    // Cancellation during the delay surfaces as a TaskCanceledException, which is
                    // an OperationCanceledException; this check also stops the loop if Abort came
                    // just after the image was written.
                    cancellationTokenSource.Token.ThrowIfCancellationRequested();

                    var s = new ADKScanProgress()
                    {
                        PageIndex = page + 1,
                        ImagePath = imagePath
                    };
                    pageProgressCallback?.Invoke(new ADKScanPageProgress() { PageIndex = page + 1, Progress = 100 });
                    progressCallback?.Invoke(s);
                    // Pages are added in scan order, so imagePathList index 0 holds page 1.
                    result.imagePathList.Add(imagePath);
                    
                }

                status.State = BaseFuncState.Finished;
                status.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.Completed);
                statusCallback(status);
                result.ADKScanStatus = status;
            }
            catch (OperationCanceledException e)
            {
                status.State = BaseFuncState.Aborted;
                ElravoErrorInfo errorInfo = new ElravoErrorInfo(new ElravoCoreException(e, ElravoCoreErrorCode.Cancel, $"Error in {nameof(ADKScanStub)}/{nameof(StartScan)}"));
                status.ErrorInfo = errorInfo;
                result.ADKScanStatus = status;
                cancellationTokenSource.Dispose();
                // A cancelled source cannot be reset, so a fresh one is needed or every later
                // StartScan would abort at its first delay.
                cancellationTokenSource = new CancellationTokenSource();
                statusCallback(status);
            }
            catch (Exception e)
            {
                status.State = BaseFuncState.Aborted;
                ElravoErrorInfo errorInfo = new ElravoErrorInfo(new ElravoCoreException(e, ElravoCoreErrorCode.UnknownError, $"Error in {nameof(ADKScanStub)}/{nameof(StartScan)}"));
                status.ErrorInfo = errorInfo;

                statusCallback(status);
                result.ADKScanStatus = status;
            }
            return result;
        }

        /// <summary>
        /// Stop process cancel
        /// </summary>
        /// <param name="force">force cancel flag</param>
        public void Abort(bool force = false)
        {
            if (cancellationTokenSource != null)
            {
                // Cancelling is all this does; the running StartScan notices it at its next delay
                // or page check.
                cancellationTokenSource.Cancel();
            }
        }


        /// <summary>
        /// パラメータ情報設定
        /// </summary>
        /// <param name="deviceInfo">DeviceInfo</param>
        /// <param name="capability">Scan Capability</param>
        /// <returns>true is success</returns>
        public bool SetDeviceInfo(DeviceInfoCapability deviceInfo, ScanCapability capability = null)
        {

            // The stub keeps no device info, so any input is accepted.
            return true;
        }

        public async Task<ADKScanAdfState> CheckDocumentExistence(ScanPaperSource source)
        {
            ADKScanAdfState ret = ADKScanAdfState.ADFstUnknown;
            try
            {
                await Task.Run(() =>
                {
                    // Only the ADF paper sources report a document present; flatbed and any other
                    // source give Unknown.
                    switch (source)
                    {
                        case ScanPaperSource.PsAdf:
                        case ScanPaperSource.PsAdfSingle:
                        case ScanPaperSource.PsCompanyPlanning:
                            ret = ADKScanAdfState.ADFstExist;
                            break;
                        default:
                            ret = ADKScanAdfState.ADFstUnknown;
                            break;
                    }
                });
            }
            catch (Exception e)
            {
                // Any failure is wrapped as UnknownError.
                throw new ElravoCoreException(e, ElravoCoreErrorCode.UnknownError, $"Error in {nameof(SetDeviceInfo)}");
            }
            return ret;
        }



        /// <summary>
        /// Create stube image
        /// </summary>
        /// <param name="fullpath">full path</param>
        /// <param name="message">message</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        /// <returns></returns>
        [SuppressMessage("ReSharper", "LocalizableElement", Justification = "OK")]
        private async Task CreateStubJpegImage(string fullpath, string message = "Sample image", int width = 768, int height = 1024)
        {
            //wait 5 seconds and execute process
            await Task.Delay(5000, cancellationTokenSource.Token);

            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.FillRectangle(Brushes.White, g.VisibleClipBounds);
                // The pie moves 20 px right on each image while count * 20 stays below width; with
                // width 768 it is drawn at x = 20, 40, ... 760, and from then on count stays at 39
                // and the pie stays at x = 10.
                g.FillPie(Brushes.Yellow, count * 20 >= width ? 10 : count++ * 20, 110, 80, 80, 30, 300);
                // The message is drawn in black 200 px from the top, so each page shows its page
                // index.
                g.DrawString(message, new Font("MS UI Gothic", 20), Brushes.Black, 0, 200);
            }

            // Saved as JPEG to the path StartScan chose, which it then reports to its callbacks.
            bitmap.Save(fullpath, System.Drawing.Imaging.ImageFormat.Jpeg);
        }
		
		 /// <summary>
		 /// Static so the same fixed capability can be built without an instance;
		 /// GetScanCapabilities just runs it on a worker thread.
		 /// </summary>
		 public static ScanCapability GetScanCapabilityStub()
        {
            ScanCapability.Builder builder = new ScanCapability.Builder();
            //paper size
            builder.AddAvailableDocumentSizesFB(DocumentSize.Postcard);
            // Flatbed offers four document sizes, while the ADF below offers only Postcard and
            // C5Long.
            builder.AddAvailableDocumentSizesFB(DocumentSize.Ofuku);
            builder.AddAvailableDocumentSizesFB(DocumentSize.C5Long);
            builder.AddAvailableDocumentSizesFB(DocumentSize.YouKei);

            builder.AddAvailableDocumentSizesADF(DocumentSize.Postcard);
            builder.AddAvailableDocumentSizesADF(DocumentSize.C5Long);
            
            RectSize.Builder sizebuilder = RectSize.CreateBuilder();
            sizebuilder.SetUnit(RectSize.Types.Unit.Mm);
            sizebuilder.SetWidth(210);
            sizebuilder.SetHeight(297);
            // The largest custom document is 210 x 297 mm.
            builder.MaxCustomDocumentSize = sizebuilder.Build();

            //resolution
            Resolution.Builder res = new Resolution.Builder();
            res.Xdpi = 300;
            res.Ydpi = 300;
            // Optical resolution and the single selectable resolution are both 300 x 300 dpi.
            builder.OpticalResolution = res.Build();

            Resolution.Builder res2 = new Resolution.Builder();
            res2.Xdpi = 300;
            res2.Ydpi = 300;
            builder.AddResolutions(res2.Build());

            //color type
            builder.AddScanColorTypes(ScanColorType.Gray);
            builder.AddScanColorTypes(ScanColorType.Mono);
            builder.AddScanColorTypes(ScanColorType.Color);
            
            //multi scan
            builder.DuplexSupport = false;
            // No duplex and no page-count support are advertised, though StartScan still reads
            // ScanPages.
            builder.ScanPagesSpecifySupport = false;

            //transfer mode
            builder.AddDataTransferModes(ScanDataTransferMode.DataTransferStorage);
            
            //checkdocument mode
            builder.AddAvailableCheckDocumentPaperSources(ScanPaperSource.PsAdf);
            
            //save file type
            builder.AddSaveFileTypes(FileType.Jpeg);
            
            //appli-paper
            builder.AddAdvancedFunctions(ScanAdvancedFunction.CreateSearchablePdf);
            // Advertises searchable PDF output even though JPEG is the only save file type listed.
            builder.AddAdvancedFunctions(ScanAdvancedFunction.ForceShortDocument);

            return builder.Build();
        }

        /// <summary>
        /// Runs once; later calls return at once because of the disposed flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (disposed)
            {
                return;
            }
            // Only the token source is released, and only when called through Dispose rather than
            // from a finalizer.
            if (disposing)
            {
                if (cancellationTokenSource != null)
                {
                    cancellationTokenSource.Dispose();
                }
 
            }
            disposed = true;
        }
    }
}
