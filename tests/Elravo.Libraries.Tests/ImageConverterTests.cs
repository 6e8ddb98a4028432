/*
 * Tests the converter resolved from RDI on files written with ImageSharp into a fresh folder per
 * test. The cases are merging pages into TIFF, refusing input that is not an image, stamping
 * imprinter text onto a 1-bit page, writing a password PDF, and failing cleanly on a page the PDF
 * writer rejects. The constructor creates the folder and its "out" subfolder and registers the
 * services the converter resolves, and Dispose deletes everything. The Param helpers build every
 * request the same way, so tests differ only in output type, inputs and password.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Imprinter;
using Elravo.Libraries.Common.Util;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Libraries.Converter;
using Elravo.Libraries.ExecutionEnvironment;
using Elravo.Libraries.WinDesktop.Util;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Tiff;
using SixLabors.ImageSharp.Formats.Tiff.Constants;
using SixLabors.ImageSharp.PixelFormats;
using UglyToad.PdfPig.Exceptions;
using UglyToad.PdfPig;
using static Elravo.Libraries.Common.Imprinter.BsAdditionalImageProcessing;
using Xunit;

namespace Elravo.Libraries.Tests
{
    public class ImageConverterTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance keeps each test's files apart, since xUnit constructs the
        /// class once per test.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "elravo-conv-" + Guid.NewGuid().ToString("N"));

        public ImageConverterTests()
        {
            // The converter writes into out, and the failure tests check that this folder stays
            // empty.
            Directory.CreateDirectory(Path.Combine(dir, "out"));
            // as the front ends' Setup register them (033: converter, file IO, macros, CC counter; 019: the metadata services)
            RDI.RegisterType<IMetadataValueEncryptService, MetadataValueEncryptService>();
            RDI.RegisterType<IProcessMetadataService, ProcessMetadataService>();
            RDI.RegisterType<IImageConverter, ImageConverter>();
            RDI.RegisterType<IFileIO, FileIO>();
            RDI.RegisterType<IMacroReplaceServiceWrapper, MacroReplaceServiceWrapper>();
            RDI.RegisterInstance<ICcCounterService>(new CcCounterService());
        }

        public void Dispose() => Directory.Delete(dir, true);

        /// <summary>Two scanned pages of different colours, written by ImageSharp.</summary>
        private List<string> TwoPages()
        {
            var files = new List<string>();
            // The red and blue fills make it possible to tell which output file holds which page.
            foreach (var (name, color) in new[] { ("page1.png", new Rgb24(200, 30, 30)), ("page2.png", new Rgb24(30, 30, 200)) })
            {
                using (var image = new Image<Rgb24>(120, 160, color))
                {
                    image.Metadata.HorizontalResolution = image.Metadata.VerticalResolution = 200;
                    image.SaveAsPng(Path.Combine(dir, name));
                }
                files.Add(Path.Combine(dir, name));
            }
            return files;
        }

        /// <summary>
        /// Wraps bare paths in InputFileInfo with no colour depth or rotation set.
        /// </summary>
        private ImageFormatConvertParam Param(FileType type, IEnumerable<string> files) => Param(type, files.Select(f => InputFileInfo.CreateBuilder().SetFilePath(f).Build()));

        /// <summary>
        /// A null password becomes the empty string. The out folder is created if it is missing,
        /// and searchable output is turned off in the CSDK parameter.
        /// </summary>
        private ImageFormatConvertParam Param(FileType type, IEnumerable<InputFileInfo> files, string password = null) =>
            ImageFormatConvertParam.CreateBuilder()
                .AddRangeInputFiles(files).SetPassword(password ?? string.Empty)
                .SetOutputDirectory(Path.Combine(dir, "out")).SetAutoCreateDirectry(true)
                .SetOutputFileType(type).SetCsdkParameter(CSDKParam.CreateBuilder().SetIsSearchable(false)).Build();

        [Fact]
        public async Task TwoImagesBecomeTwoTiffPages()
        {
            var converter = RDI.Resolve<IImageConverter>();
            var pages = new List<int>();

            // The callback runs once per page written; collecting CurPage shows that both pages
            // were reported in order, 1 then 2.
            var result = await converter.Convert(Param(FileType.TIFF, TwoPages()), r => pages.Add(r.CurPage));

            Assert.Equal(ElravoCoreErrorCode.Success, result.ErrorInfo.ElravoCoreErrorCode);
            // Two files for two pages, each holding one frame, so the second file must be the blue
            // page.
            Assert.Equal(2, result.FileList.Count);
            Assert.Equal(new[] { 1, 2 }, pages);
            using (var image = Image.Load<Rgb24>(result.FileList[1]))
            {
                Assert.Single(image.Frames);
                // (60, 80) is the centre of the 120 x 160 page.
                Assert.Equal(new Rgb24(30, 30, 200), image[60, 80]);
            }
        }

        [Fact]
        public async Task InputThatIsNoImageIsRefused()
        {
            var converter = RDI.Resolve<IImageConverter>();
            var text = Path.Combine(dir, "notes.png");
            // Text under a .png name: the extension alone does not get the file accepted.
            File.WriteAllText(text, "not an image");

            var result = await converter.Convert(Param(FileType.TIFF, new[] { text }), r => { });

            // The refusal, re-tagged with the converter's function code, keeps its meaning.
            Assert.Equal(ElravoCoreErrorCode.ImageConvertUnSupportedFormat, result.ErrorInfo.ElravoCoreErrorCode);
            // No result list and nothing in out: the refusal comes before any output is written.
            Assert.Null(result.FileList);
            Assert.Empty(Directory.GetFiles(Path.Combine(dir, "out")));
        }

        /// <summary>Pixels of the page at path that differ from the page it was made from, inside and outside a rectangle.</summary>
        private static (int inside, int outside) Changed(string path, Rgb24 page, Rectangle stampArea, int tolerance)
        {
            // A pixel counts as changed when the sum of its absolute R, G and B differences from
            // page exceeds tolerance, so with tolerance 0 any difference counts. For example, a
            // black pixel on a white page differs by 255 * 3 = 765.
            int inside = 0, outside = 0;
            using (var image = Image.Load<Rgb24>(path))
            {
                for (int y = 0; y < image.Height; y++)
                    for (int x = 0; x < image.Width; x++)
                    {
                        var p = image[x, y];
                        if (Math.Abs(p.R - page.R) + Math.Abs(p.G - page.G) + Math.Abs(p.B - page.B) <= tolerance) continue;
                        if (stampArea.Contains(x, y)) inside++; else outside++;
                    }
            }
            return (inside, outside);
        }

        [Fact]
        public async Task DigitalImprinterStampsABlackAndWhitePageAsTheScanSettingsSay()
        {
            var path = Path.Combine(dir, "mono.tif");
            // An 800 x 600 white page saved at 1 bit per pixel, at the same 200 dpi as the scan
            // settings below.
            using (var image = new Image<Rgb24>(800, 600, new Rgb24(255, 255, 255)))
            {
                image.Metadata.HorizontalResolution = image.Metadata.VerticalResolution = 200;
                image.SaveAsTiff(path, new TiffEncoder { BitsPerPixel = TiffBitsPerPixel.Bit1 });
            }
            // as the scan provider stamps a page: the scan's imprinter settings, black bold text at the top centre
            DigitalImprinterParam Stamp(string text)
            {
                var scanParam = ScanParam.CreateBuilder()
                    .SetResolution(Resolution.CreateBuilder().SetXdpi(200).SetYdpi(200))
                    .SetScanAdvancedSettings(ScanAdvancedOption.CreateBuilder().SetImprinter(true).SetImprinterString(text)
                        .SetImprinterPosition(ScanAdvancedOption.Types.Position.TopCenter).SetImprinterFont("DejaVu Sans")
                        .SetImprinterFontSize(12).SetImprinterStyle(ScanAdvancedOption.Types.Style.BOLD).SetImprinterBrightness(0)
                        .SetImprinterTransparency(0))
                    .BuildPartial();
                // GetParam turns the scan's imprinter settings into the converter's stamp
                // parameters, with three nulls and page number 1 as the other inputs.
                return ImprinterSetting.CreateImprinterSetting(scanParam).GetParam(scanParam.ScanAdvancedSettings, null, null, null, 1);
            }
            // Kept to show that a refused stamp leaves the file unchanged byte for byte.
            var original = File.ReadAllBytes(path);
            var converter = RDI.Resolve<IImageConverter>();

            // an empty text is refused (InvalidParameters): nothing is stamped and the page stays as it was
            Assert.False(await converter.DigitalImprinter(path, Stamp(string.Empty)));
            Assert.Equal(original, File.ReadAllBytes(path));

            // The stamp rewrites the file in place at the same path.
            Assert.True(await converter.DigitalImprinter(path, Stamp("RECEIVED")));

            // The page is 800 pixels wide, so x 200..599 is its middle half, and with y 0..59 the
            // rectangle is the top-centre band. Tolerance 0 against white counts every non-white
            // pixel, and none may fall outside the band.
            var (inside, outside) = Changed(path, new Rgb24(255, 255, 255), new Rectangle(200, 0, 400, 60), 0);
            Assert.True(inside > 500, $"{inside} stamped pixels");
            Assert.Equal(0, outside);
        }

        /// <summary>A colour JPEG page (120 x 160 at 200 dpi) and a 1-bit TIFF page (400 x 200 at 100 dpi) as the scanner saves them.</summary>
        private List<InputFileInfo> ColourAndMonoPages(InputFileInfo.Types.RotateDegree monoRotation = InputFileInfo.Types.RotateDegree.RotateDegree0)
        {
            var colour = Path.Combine(dir, "colour.jpg");
            using (var image = new Image<Rgb24>(120, 160, new Rgb24(200, 30, 30)))
            {
                image.Metadata.HorizontalResolution = image.Metadata.VerticalResolution = 200;
                image.SaveAsJpeg(colour);
            }
            var mono = Path.Combine(dir, "mono.tif");
            using (var image = new Image<L8>(400, 200, new L8(255)))
            {
                // A black line across the left half of row 50 gives the 1-bit page some content to
                // encode.
                for (var x = 0; x < 200; x++) image[x, 50] = new L8(0);
                image.Metadata.HorizontalResolution = image.Metadata.VerticalResolution = 100;
                image.SaveAsTiff(mono, new TiffEncoder { BitsPerPixel = TiffBitsPerPixel.Bit1, Compression = TiffCompression.CcittGroup4Fax });
            }
            // Colour depths 24 and 1 are declared per input, and only the mono page takes the
            // optional rotation.
            return new List<InputFileInfo>
            {
                InputFileInfo.CreateBuilder().SetFilePath(colour).SetColorDepth(24).Build(),
                InputFileInfo.CreateBuilder().SetFilePath(mono).SetColorDepth(1).SetRotageDegree(monoRotation).Build(),
            };
        }

        [Fact]
        public async Task PasswordPdfIsEncryptedAndOpensOnlyWithThatPassword()
        {
            // the rotated 1-bit page goes to the PDF writer as the converter re-saves it (CCITT T.4, one strip)
            var result = await RDI.Resolve<IImageConverter>().Convert(
                Param(FileType.PDF, ColourAndMonoPages(InputFileInfo.Types.RotateDegree.RotateDegree90), "s3cret"), r => { });

            // This path reports None on success, where the TIFF conversion above reports Success.
            Assert.Equal(ElravoCoreErrorCode.None, result.ErrorInfo.ElravoCoreErrorCode);
            var pdf = Assert.Single(result.FileList);
            // Without the password, opening the file or reading its first page throws
            // PdfDocumentEncryptedException or a subtype of it.
            Assert.ThrowsAny<PdfDocumentEncryptedException>(() => PdfDocument.Open(pdf).GetPage(1));
            using (var document = PdfDocument.Open(pdf, new ParsingOptions { Password = "s3cret" }))
            {
                Assert.True(document.IsEncrypted);
                Assert.Equal(2, document.NumberOfPages);
                // the 1-bit page (400 x 200 at 100 dpi) turned by the converter
                var mono = document.GetPage(2);
                // 400 x 200 pixels at 100 dpi is 4 x 2 inches, which is 288 x 144 points; the
                // 90-degree turn makes the page 144 wide and 288 high.
                Assert.Equal((144.0, 288.0), (Math.Round(mono.Width, 1), Math.Round(mono.Height, 1)));
            }
        }

        [Fact]
        public async Task PageThePdfWriterCannotReadEndsInUndefinedErrorAndWritesNoFile()
        {
            // a 1-bit page goes to the PDF writer as it is: a BMP is no JPEG or TIFF, so the writer refuses it
            var pages = ColourAndMonoPages();
            // The same pixels as the mono TIFF, re-saved beside it as a 1-bit BMP.
            var bmp = Path.ChangeExtension(pages[1].FilePath, "bmp");
            using (var image = Image.Load(pages[1].FilePath)) image.SaveAsBmp(bmp, new SixLabors.ImageSharp.Formats.Bmp.BmpEncoder { BitsPerPixel = SixLabors.ImageSharp.Formats.Bmp.BmpBitsPerPixel.Pixel1 });
            // The entry is rebuilt through ToBuilder with only the path changed, so it keeps
            // colour depth 1 and no rotation.
            pages[1] = pages[1].ToBuilder().SetFilePath(bmp).Build();

            var result = await RDI.Resolve<IImageConverter>().Convert(Param(FileType.PDF, pages), r => { });

            // the writer's PDFCloseError does not come through: ConvertToPDF's catch stamps it with FunctionCode.None, a pair
            // that names no code, so the converter reports UndefinedError
            Assert.Equal(ElravoCoreErrorCode.UndefinedError, result.ErrorInfo.ElravoCoreErrorCode);
            // As with the refused input, the failure leaves no result list and an empty out
            // folder.
            Assert.Null(result.FileList);
            Assert.Empty(Directory.GetFiles(Path.Combine(dir, "out")));
        }
    }
}
