// Norvirex.DataBuilder (written from 007's calls): builds the page-description data of a print job.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.Common.Device;
using Norvirex.Imaging;
using Norvirex.IO;

namespace Norvirex.DataBuilder
{
    /// <summary>
    /// Subclasses write the job into blocks through Build. BuildDataBlocks feeds a reader that may
    /// run alongside the build, and BuildStream collects the same blocks into one stream.
    /// </summary>
    public abstract class BrPDLBuilderBase
    {
        /// <summary>
        /// The images to print, in order; each sheet takes as many as the layout holds.
        /// </summary>
        public List<IBrFileInfo> ImageFiles { get; set; } = new List<IBrFileInfo>();

        /// <summary>
        /// Volatile because Cancel and the blocks' Cancelled handler may set it on another thread
        /// while Build's sheet loop reads it.
        /// </summary>
        protected volatile bool _cancelled;

        public virtual void Cancel()
        {
            _cancelled = true;
        }

        /// <summary>
        /// Builds all data into blocks, completing them at the end; an error is recorded on the blocks and thrown.
        /// </summary>
        public void BuildDataBlocks(BrPDLDataBlocks blocks)
        {
            // Links cancellation of the blocks to this builder, so a reader that cancels stops the
            // build at the next sheet check. Each call adds another handler to the same blocks.
            blocks.Cancelled += () => _cancelled = true;
            try
            {
                Build(blocks);
                // Complete is reached only when Build returns normally. On an exception, Fail
                // records it on the blocks first and the rethrow then hands it to the caller.
                blocks.Complete();
            }
            catch (Exception ex)
            {
                blocks.Fail(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds all data at once; null when building fails or is cancelled.
        /// </summary>
        public BrPDLStream BuildStream()
        {
            var blocks = new BrPDLDataBlocks();
            try
            {
                // Building runs to the end before the loop below reads anything, so every block is
                // held in the blocks until it is taken.
                BuildDataBlocks(blocks);
            }
            catch (Exception)
            {
                // The failure has already been recorded on the local blocks, which are dropped
                // here, so the caller sees only the null.
                return null;
            }

            var data = new MemoryStream();
            BrPDLDataBlock block;
            // Take returning null marks the end of the blocks.
            while ((block = blocks.Take()) != null)
            {
                data.Write(block.Data, 0, block.Data.Length);
            }

            // Rewinds so that the stream is read from its first byte.
            data.Position = 0;
            return new BrPDLStream(data);
        }

        protected abstract void Build(BrPDLDataBlocks blocks);
    }

    /// <summary>
    /// A builder that renders each sheet from the images and writes it in the printer's language.
    /// </summary>
    public abstract class FenveNiaPDLBuilderBase : BrPDLBuilderBase
    {
        /// <summary>
        /// These four are set once in the constructor and shared by every sheet that the subclasses
        /// render.
        /// </summary>
        protected readonly BrDeviceSpec _spec;
        protected readonly FenveNiaParameters _params;
        protected readonly IBrProcessCallback _callback;
        protected readonly IBrDirectoryInfo _cacheDir;

        protected FenveNiaPDLBuilderBase(BrDeviceSpec spec, FenveNiaParameters pParams, IBrProcessCallback callback, IBrDirectoryInfo cacheDir)
        {
            _spec = spec;
            _params = pParams;
            _callback = callback;
            _cacheDir = cacheDir;
        }

        /// <summary>
        /// The UEL sequence opens the job and closes each language section in the data the
        /// subclasses write.
        /// </summary>
        protected static readonly byte[] UEL = Encoding.ASCII.GetBytes("\x1b%-12345X");

        protected static byte[] Ascii(string s) => Encoding.ASCII.GetBytes(s);

        /// <summary>
        /// The images grouped per sheet.
        /// </summary>
        protected List<List<IBrFileInfo>> Sheets()
        {
            // The numeric value of layout is taken as the number of images per sheet, with at
            // least 1 so that a zero value cannot stall the loop. For example, 5 images at 2 per
            // sheet give sheets [0,1], [2,3] and [4].
            int perSheet = Math.Max(1, (int)_params.layout);
            var sheets = new List<List<IBrFileInfo>>();
            for (int i = 0; i < ImageFiles.Count; i += perSheet)
            {
                sheets.Add(ImageFiles.Skip(i).Take(perSheet).ToList());
            }

            return sheets;
        }

        /// <summary>
        /// Renders a sheet and returns it as JPEG bytes with its pixel size.
        /// </summary>
        protected byte[] RenderSheetJpeg(List<IBrFileInfo> images, int pageIndex, out int width, out int height)
        {
            var creator = new BrPageImageCreator();
            // Orientation is passed by ref, so the creator may change this local copy; _params
            // itself is not updated.
            var orientation = _params.pageOrientation;
            var pageParams = new BrPageImageParams(_params, _spec);
            bool reverse = false;
            using (var page = creator.CreatePrintableImage(images, pageParams, out _, ref orientation, false, reverse, true, 1.0))
            {
                // Any setting other than full colour turns the page into 8-bit grey before it is
                // encoded.
                if (_params.color != BrColorProcessing.Fullcolor)
                {
                    var gray = page.CreateGray8Pixels();
                    using (var grayImage = Norvirex.Environment.Current.ImageFactory.CreateImageObject(gray))
                    {
                        page.Replace(grayImage);
                    }
                }

                // The size is read after the grey conversion, so it matches the pixels that are
                // saved.
                width = page.Width;
                height = page.Height;
                // The random part keeps concurrent jobs apart in the shared cache directory, and
                // the index keeps sheets apart.
                var file = _cacheDir.CreateNewFile("PrintPage_" + Path.GetRandomFileName() + "_" + pageIndex + ".jpg");
                try
                {
                    // Draft quality saves at JPEG quality 60 and every other quality at 90.
                    page.SaveTo(file, BrImageFormat.JPEG, _params.quality == FenveNiaOutputQuality.FenveNiaOutputQualityDraft ? 60 : 90);
                    return File.ReadAllBytes(file.GetAbsolutePath());
                }
                finally
                {
                    // The temporary file is deleted even when saving or reading it throws.
                    file.Delete();
                }
            }
        }

        protected void Progress(int progress, int pageIndex)
        {
            // Once cancelled, no more progress reaches the callback.
            if (_cancelled)
            {
                return;
            }

            _callback?.OnUpdateProcessProgress(progress, pageIndex);
        }

        protected static string PaperName(BrMediaSize size)
        {
            switch (size)
            {
                case BrMediaSize.Iso_A3_210x297mm: return "A3";
                case BrMediaSize.Iso_A4_210x297mm: return "A4";
                case BrMediaSize.Iso_A5_148x210mm: return "A5";
                case BrMediaSize.Iso_A6_105x148mm: return "A6";
                case BrMediaSize.Na_Letter_8_5x11in: return "LETTER";
                case BrMediaSize.Na_Legal_8_5x14in: return "LEGAL";
                case BrMediaSize.Na_Ledger_11x17in: return "LEDGER";
                case BrMediaSize.Na_Executive_7_25x10_5in: return "EXECUTIVE";
                case BrMediaSize.Jis_B5_182x257mm: return "JISB5";
                case BrMediaSize.Jis_B4_257x364mm: return "JISB4";
                case BrMediaSize.Iso_B5_176x250mm: return "B5";
                case BrMediaSize.Jpn_Hagaki_100x148mm: return "HAGAKI";
                case BrMediaSize.Na_Index_4x6_4x6in: return "POSTCARD";
                // Sizes not listed above use their enum member name in upper case.
                default: return size.ToString().ToUpperInvariant();
            }
        }
    }

    public static class FenveNiaPDLBuilderFactory
    {
        /// <summary>
        /// The builder for the data format chosen in pParams.encoding (the printer's default when unknown).
        /// </summary>
        public static FenveNiaPDLBuilderBase createPDLBuilder(BrDeviceSpec deviceSpec, FenveNiaParameters pParams, IBrProcessCallback imageCallback, IBrDirectoryInfo cacheDir)
        {
            // An unknown encoding falls back to the printer's default format. If that default is
            // also unsupported, the default branch throws.
            var pdl = pParams.encoding == FenveNiaerPDL.FenveNiaerPDLUnknown ? deviceSpec.PrinterSpec.DefaultPDLType : pParams.encoding;
            switch (pdl)
            {
                // These three formats all get JPEG pages inside PJL.
                case FenveNiaerPDL.FenveNiaerPDLJpeg:
                case FenveNiaerPDL.FenveNiaerPDLUFR:
                case FenveNiaerPDL.FenveNiaerPDLUFRST:
                    return new BrPDLJpegBuilder(deviceSpec, pParams, imageCallback, cacheDir);
                case FenveNiaerPDL.FenveNiaerPDLScript:
                    return new BrPDLScriptBuilder(deviceSpec, pParams, imageCallback, cacheDir);
                default:
                    throw new NotSupportedException("Print data format " + pdl + " is not supported.");
            }
        }
    }

    /// <summary>
    /// PJL job whose pages are JPEG images: a PJL header with the job settings, each sheet entered as
    /// LANGUAGE=JPEG and closed by UEL, then the end of job.
    /// </summary>
    public class BrPDLJpegBuilder : FenveNiaPDLBuilderBase
    {
        /// <summary>
        /// The JPEG limits the printer reports (BRJPC info); present when the printer lists any.
        /// </summary>
        public class BrPDLJpegParametersConstraint
        {
            public BrOID.OID_PrintIPrintInfo.BRJPCInfo Info { get; }

            public BrPDLJpegParametersConstraint(BrOID.OID_PrintIPrintInfo.BRJPCInfo info)
            {
                Info = info;
            }
        }

        public BrPDLJpegBuilder(BrDeviceSpec spec, FenveNiaParameters pParams, IBrProcessCallback callback, IBrDirectoryInfo cacheDir)
            : base(spec, pParams, callback, cacheDir)
        {
        }

        protected override void Build(BrPDLDataBlocks blocks)
        {
            var p = _params;
            var header = new StringBuilder();
            // PJL lines end in CRLF. The job name here matches the one on the EOJ line, which
            // closes this job.
            header.Append("@PJL JOB NAME=\"ADK Print\"\r\n");
            // Collated jobs send the count as QTY, and all others as COPIES.
            header.Append(p.collate == FenveNiaCollate.FenveNiaCollate ? $"@PJL SET QTY={p.copyCount}\r\n" : $"@PJL SET COPIES={p.copyCount}\r\n");
            header.Append($"@PJL SET PAPER={PaperName(p.paperSize)}\r\n");
            header.Append($"@PJL SET MEDIATYPE={p.mediaType}\r\n");
            // A null resolution sends 300.
            header.Append($"@PJL SET RESOLUTION={p.resolution?.XDpi ?? 300}\r\n");
            header.Append($"@PJL SET RENDERMODE={(p.color == BrColorProcessing.Fullcolor ? "COLOR" : "GRAYSCALE")}\r\n");
            // Long-edge and short-edge duplex both turn duplex on and differ only in BINDING. Any
            // other value turns it off.
            header.Append(p.duplex == BrDuplex.Long || p.duplex == BrDuplex.Short
                ? $"@PJL SET DUPLEX=ON\r\n@PJL SET BINDING={(p.duplex == BrDuplex.Long ? "LONGEDGE" : "SHORTEDGE")}\r\n"
                : "@PJL SET DUPLEX=OFF\r\n");
            header.Append($"@PJL SET SOURCETRAY={p.inputTray}\r\n@PJL SET OUTBIN={p.outputTray}\r\n");
            // The header block carries no page index, so senders do not count it as a page end.
            blocks.Add(Combine(UEL, Ascii(header.ToString())));

            var sheets = Sheets();
            for (int i = 0; i < sheets.Count; i++)
            {
                // Checked before each sheet. A break skips the remaining sheets, but the
                // end-of-job block below is still added, so the job is still closed.
                if (_cancelled || blocks.IsCancelled)
                {
                    break;
                }

                Progress(0, i);
                var jpeg = RenderSheetJpeg(sheets[i], i, out _, out _);
                Progress(100, i);
                // Passing i marks this block as the end of sheet i, which lets senders report and
                // count the page once its bytes have gone out.
                blocks.Add(Combine(Ascii("@PJL ENTER LANGUAGE=JPEG\r\n"), jpeg, UEL), i);
            }

            blocks.Add(Combine(Ascii("@PJL EOJ NAME=\"ADK Print\"\r\n"), UEL));
        }

        protected static byte[] Combine(params byte[][] parts)
        {
            // Allocates the total length once and copies the parts in order. For example, parts of
            // 3 and 5 bytes give an 8-byte array with the second part starting at offset 3.
            var all = new byte[parts.Sum(x => x.Length)];
            int pos = 0;
            foreach (var part in parts)
            {
                Buffer.BlockCopy(part, 0, all, pos, part.Length);
                pos += part.Length;
            }

            return all;
        }
    }

    /// <summary>
    /// PostScript job (DSC), each sheet one page holding the rendered JPEG through DCTDecode.
    /// </summary>
    public class BrPDLScriptBuilder : BrPDLJpegBuilder
    {
        public BrPDLScriptBuilder(BrDeviceSpec spec, FenveNiaParameters pParams, IBrProcessCallback callback, IBrDirectoryInfo cacheDir)
            : base(spec, pParams, callback, cacheDir)
        {
        }

        /// <summary>
        /// Derives from the JPEG builder for its Combine and the shared sheet rendering; only the
        /// framing is different.
        /// </summary>
        protected override void Build(BrPDLDataBlocks blocks)
        {
            var p = _params;
            var sheets = Sheets();
            var inch = BrInchSize.GetInchSize(p.paperSize);
            // Converts inches to PostScript points at 72 per inch. For example, A4 at about 8.27 x
            // 11.69 in rounds to 595 x 842.
            int ptW = (int)Math.Round(inch.Width * 72), ptH = (int)Math.Round(inch.Height * 72);
            var header = new StringBuilder();
            // PJL switches the printer to PostScript after the UEL. The DSC comments that follow
            // use LF line ends.
            header.Append("@PJL JOB NAME=\"ADK Print\"\r\n@PJL ENTER LANGUAGE=POSTSCRIPT\r\n");
            header.Append("%!PS-Adobe-3.0\n%%Creator: Norvirex ADK\n");
            header.Append($"%%Pages: {sheets.Count}\n%%BoundingBox: 0 0 {ptW} {ptH}\n%%EndComments\n");
            // Duplex is true for both long- and short-edge settings, and Tumble is true only for
            // short-edge.
            header.Append($"<< /PageSize [{ptW} {ptH}] /NumCopies {p.copyCount} /Duplex {(p.duplex == BrDuplex.Long || p.duplex == BrDuplex.Short ? "true" : "false")} /Tumble {(p.duplex == BrDuplex.Short ? "true" : "false")} >> setpagedevice\n");
            blocks.Add(Combine(UEL, Ascii(header.ToString())));
            for (int i = 0; i < sheets.Count; i++)
            {
                if (_cancelled || blocks.IsCancelled)
                {
                    break;
                }

                Progress(0, i);
                var jpeg = RenderSheetJpeg(sheets[i], i, out int w, out int h);
                Progress(100, i);
                // the rendered JPEG always has three components (grey sheets hold equal ones)
                string colorSpace = "/DeviceRGB";
                string decode = "[0 1 0 1 0 1]";
                // Scaling the unit square to the full page stretches the image over the paper
                // whatever its pixel size. The ImageMatrix with -h and h maps the first image row
                // to the top of the page.
                var page = $"%%Page: {i + 1} {i + 1}\nsave\n{colorSpace} setcolorspace\n{ptW} {ptH} scale\n" +
                    $"<< /ImageType 1 /Width {w} /Height {h} /BitsPerComponent 8 /Decode {decode} /ImageMatrix [{w} 0 0 -{h} 0 {h}] /DataSource currentfile /DCTDecode filter >> image\n";
                // save and restore around each page keep one page's colour space and scaling from
                // carrying into the next.
                blocks.Add(Combine(Ascii(page), jpeg, Ascii("\nrestore\nshowpage\n")), i);
            }

            // Closes the PostScript part with UEL, then ends the PJL job and leaves with a final
            // UEL.
            blocks.Add(Combine(Ascii("%%EOF\n"), UEL, Ascii("@PJL EOJ\r\n"), UEL));
        }
    }
}
