/*
 * Stands in for a print device with a fixed, in-process implementation of IADKPrint that needs no
 * hardware. GetPrintCapabilities returns a hard-coded capability built fresh on each call, and
 * SetDeviceInfo only checks its argument. StartPrint simulates a one-page job: it waits, reports
 * one progress step, then reports an OK status and returns an OK result. Preview creation and
 * print-area queries throw NotSupportedException, and Abort does nothing. The class keeps no
 * fields, so calls share no state and need no particular order.
 */
using Elravo.Common;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using static Elravo.Functions.ADK.ADKCommon;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Drawing;
using System.Drawing.Printing;

namespace Elravo.ADK.Windows
{
    public class ADKPrintStub : IADKPrint
    {
        public ElravoPrintServiceResult GetPrintCapabilities(out PrintCapability capability)
        {
            // A new capability object is built on every call, and the state is always OK.
            capability = GetPrintCapabilityforStub();

            return new ElravoPrintServiceResult
            {
                State = ElravoPrintState.ROD_PRT_ST_OK,
                Detail = "GetPrintCapabilities."
            };
        }

        /// <summary>
        /// Has no effect; an in-flight StartPrint still runs to completion.
        /// </summary>
        public void Abort(bool force = false)
        {
        }

        /// <summary>
        /// Only the null check is enforced; the capability argument is never read, and every
        /// non-null deviceInfo yields true.
        /// </summary>
        public bool SetDeviceInfo(DeviceInfoCapability deviceInfo, PrintCapability capability = null)
        {
            if (deviceInfo == null)
            {
                throw new ArgumentException();
            }
            return true;
        }

        private PrintCapability GetPrintCapabilityforStub()
        {
            // Configure a print capability
            var builder = PrintCapability.CreateBuilder();
            builder.AddMediaSizes(MediaSize.MS_A4);
            builder.AddMediaSizes(MediaSize.MS_A5);
            builder.AddMediaSizes(MediaSize.MS_POSTCARD);
            // MS_CUSTOM is advertised together with the custom-size bounds set below.
            builder.AddMediaSizes(MediaSize.MS_CUSTOM);
            RectSize.Builder customMediaSizeBuilder = RectSize.CreateBuilder();
            customMediaSizeBuilder.SetUnit(RectSize.Types.Unit.UNIT_MM);
            // The largest custom sheet is 210 x 297 mm, and the smallest, set next, is 100 x 148
            // mm.
            customMediaSizeBuilder.SetWidth(210);
            customMediaSizeBuilder.SetHeight(297);
            builder.SetMaxCustomMediaSize(customMediaSizeBuilder.Build());
            RectSize.Builder minCustomMediaSizeBuilder = RectSize.CreateBuilder();
            minCustomMediaSizeBuilder.SetUnit(RectSize.Types.Unit.UNIT_MM);
            minCustomMediaSizeBuilder.SetWidth(100);
            minCustomMediaSizeBuilder.SetHeight(148);
            builder.SetMinCustomMediaSize(minCustomMediaSizeBuilder);
            builder.AddTrays(PrintInputTray.MAIN_TRAY);
            builder.AddTrays(PrintInputTray.MULTIPURPOSE_TRAY);
            builder.AddOutputBins(PrintOutputBin.FACE_DOWN);
            builder.AddMediaTypes(PrintMediaType.MT_PLAIN);
            builder.AddMediaTypes(PrintMediaType.MT_PHOTOGRAPHIC);
            builder.AddMediaTypes(PrintMediaType.MT_OPTIONS_A);
            builder.SetDuplexSupport(true);
            builder.SetBorderlessSupport(true);
            builder.AddPrintableFileTypes(FileType.PDF);
            builder.AddPrintableFileTypes(FileType.JPG);
            builder.AddPrintableFileTypes(FileType.PNG);
            // Copy counts are capped at 999.
            builder.SetMaxCopyCount(999);
            builder.SetSecurePrintSupport(false);
            builder.SetEconoModeSupport(true);
            builder.AddColors(PrintColor.COLOR);
            builder.AddColors(PrintColor.BLACK);
            builder.AddLayouts(LayoutType.LT_REGULAR);
            builder.AddLayouts(LayoutType.LT_2IN1);
            builder.AddLayouts(LayoutType.LT_4IN1);
            builder.AddLayouts(LayoutType.LT_6IN1);
            builder.AddLayouts(LayoutType.LT_9IN1);
            builder.AddLayouts(LayoutType.LT_16IN1);
            builder.AddLayouts(LayoutType.LT_25IN1);
            builder.AddLayoutDirections(LayoutDirection.TOP_TO_BOTTOM);
            builder.AddLayoutDirections(LayoutDirection.RIGHT_TO_LEFT);
            builder.AddPageOutputQualities(PrintQualityType.Quality);
            builder.AddPageOutputQualities(PrintQualityType.Draft);
            builder.AddPageOutputQualities(PrintQualityType.Fast);
            builder.AddPageOutputQualities(PrintQualityType.Econo);
            builder.AddPageOutputQualities(PrintQualityType.Normal);
            // One builder is passed to AddResolutions three times, set to 150, 300 and then 600
            // dpi before each call.
            Resolution.Builder resolutionBuilder = Resolution.CreateBuilder();
            resolutionBuilder.SetXdpi(150);
            resolutionBuilder.SetYdpi(150);
            builder.AddResolutions(resolutionBuilder);
            resolutionBuilder.SetXdpi(300);
            resolutionBuilder.SetYdpi(300);
            builder.AddResolutions(resolutionBuilder);
            resolutionBuilder.SetXdpi(600);
            resolutionBuilder.SetYdpi(600);
            builder.AddResolutions(resolutionBuilder);
            builder.AddScalingTypes(PrintScaling.Types.ScalingType.Original);
            builder.AddScalingTypes(PrintScaling.Types.ScalingType.Fit);
            builder.AddScalingTypes(PrintScaling.Types.ScalingType.FillWithCrop);
            builder.AddScalingTypes(PrintScaling.Types.ScalingType.AutoFit);
            builder.AddEncodings(PrintEncodingType.ENCODING_UTF_16LE);
            builder.AddEncodings(PrintEncodingType.ENCODING_US_ASCII);
            return builder.Build();
        }

        private ElravoPrintPreviewImage GetPrintPreviewImageforStub(string path)
        {
            // Produces a 200 x 100 pixel preview, saved as JPEG into the given folder.
            var width = 200;
            var height = 100;
            List<string> sourceImages = new List<string>();
            var generatedImage = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(generatedImage))
            {
                // VisibleClipBounds covers the whole bitmap here, so the background is fully
                // white.
                g.FillRectangle(Brushes.White, g.VisibleClipBounds);
                // An 80 x 80 box at (60, 10) centres the pie at (100, 50), the bitmap's centre. It
                // starts at 30 degrees and sweeps 300, leaving a 60-degree gap.
                g.DrawPie(Pens.Blue, 60, 10, 80, 80, 30, 300);
            }
            // The name is fixed, so repeated calls with the same folder overwrite the same file.
            string previewFileName = "preview1.jpg";
            var previewFilePath = Path.Combine(path, previewFileName);
            generatedImage.Save(previewFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);

            sourceImages.Add(previewFilePath);

            // Describes a single page: PageIndex 1, with the saved file as both the preview and
            // the only source image.
            var result = new ElravoPrintPreviewImage
            {
                WidthPixel = width,
                HeightPixel = height,
                PreviewFileType = FileType.JPG,
                PreviewImage = previewFilePath,
                SourceImages = sourceImages,
                PageIndex = 1,
                TopSideAngle = ElravoRotateDegree.NONE
            };
            return result;
        }

        /// <summary>
        /// This method is not async, so the exception is thrown at the call itself rather than
        /// through a faulted Task.
        /// </summary>
        public Task<ADKPrintPreviewResult> StartCreatePrintPreview(PrintProviderParam param, Action<ADKPrintStatus> statusCallback, Action<ADKPrintPreviewProgress> progressCallback)
        {
            // Not used in Stub due not to impelement many complex
            throw new NotSupportedException();
        }

        /// <summary>
        /// Because the method is async, the ArgumentException below surfaces when the returned Task
        /// is awaited, not when StartPrint is called.
        /// </summary>
        public async Task<ADKPrintResult> StartPrint(PrintProviderParam param, Action<ADKPrintStatus> statusCallback, Action<ADKPrintProgress> progressCallback)
        {
            // All three arguments are required, since both callbacks are invoked unconditionally.
            if (param == null || statusCallback == null || progressCallback == null)
            {
                throw new ArgumentException();
            }
            // With maxPage = 1, the loop runs once: after 500 ms it reports (ADK_PRT_ST_PROCESS,
            // 0, 1).
            int maxPage = 1;
            for (int page = 0; page < maxPage; page++)
            {
                await Task.Delay(500);
                progressCallback(new ADKPrintProgress(ADKPrintJobState.ADK_PRT_ST_PROCESS, page, maxPage));
            }
            // The status callback fires exactly once, after all progress reports and before the
            // result is returned.
            statusCallback(new ADKPrintStatus(Functions.BaseFunc.BaseFuncState.ROD_BF_ST_OK, null, null));
            return new ADKPrintResult(new ADKPrintStatus(Functions.BaseFunc.BaseFuncState.ROD_BF_ST_OK, null, null), Functions.BaseFunc.BaseFuncState.ROD_BF_ST_OK, null);
        }

        /// <summary>
        /// Throws before printArea is assigned, so callers never receive a print area from this
        /// stub.
        /// </summary>
        public ElravoPrintServiceResult GetPrintArea(PrintTicket ticket, out PrintArea printArea)
        {
            // Not used in Stub due not to impelement many complex
            throw new NotSupportedException();
        }
    }
}
