/*
 * Runs the image editor's compositing end to end on real JPEG files in a folder under the shared
 * test root. It registers the services the editor resolves through RDI and composites a small
 * black logo onto a white page at a fixed offset. It then checks the placement by sampling pixels
 * of the saved result. Finally it shows that a source of an unsupported type and a source that
 * does not exist both come back without a result list, and that the output folder still holds only
 * the first result.
 */
using System.IO;
using System.Threading.Tasks;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Editor;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Util;
using Elravo.Libraries.Common.Editor;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.ExecutionEnvironment;
using Elravo.Libraries.WinDesktop.Editor;
using Elravo.Libraries.WinDesktop.Util;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace Elravo.Libraries.Common.Tests
{
    public class ImageEditorTests
    {
        /// <summary>
        /// Writes a solid-colour JPEG of the given size into dir and returns its path; the image is
        /// disposed as soon as it is saved.
        /// </summary>
        private static string Jpeg(string dir, string name, int width, int height, Rgb24 colour)
        {
            var path = Path.Combine(dir, name);
            using (var image = new Image<Rgb24>(width, height, colour)) image.SaveAsJpeg(path);
            return path;
        }

        [Fact]
        public async Task EditorCompositesOnlyExistingSupportedFiles()
        {
            // Reading Root runs the static constructor of LibrariesCommonTests first, so its
            // registrations are also in place for this test.
            var dir = Path.Combine(LibrariesCommonTests.Root, "Editor");
            Directory.CreateDirectory(dir);
            Jpeg(dir, "page1.jpg", 120, 160, new Rgb24(255, 255, 255));
            Jpeg(dir, "logo.jpg", 20, 10, new Rgb24(0, 0, 0));
            // A one-byte file with a .gif name: it is not a readable image, only a file type for
            // the editor to turn away.
            File.WriteAllBytes(Path.Combine(dir, "page2.gif"), new byte[] { 1 });
            // As the front ends register it; the file-name rule of the result goes through the macro service.
            RDI.RegisterType<IFileIO, FileIO>();
            RDI.RegisterType<IImageProcessing, ImageProcessing>();
            RDI.RegisterType<IMacroReplaceServiceWrapper, MacroReplaceServiceWrapper>();
            RDI.RegisterType<IProcessMetadataService, ProcessMetadataService>();
            RDI.RegisterType<IMetadataValueEncryptService, MetadataValueEncryptService>();
            RDI.RegisterInstance<ICcCounterService>(new CcCounterService());
            var editor = new ImageEditor();
            var outDir = Path.Combine(dir, "out");
            Directory.CreateDirectory(outDir);
            // Builds the same request for every source: one source file, the logo as overlay, the
            // out folder, a name rule of "Scan" plus a number with a jpg extension, and the
            // overlay offset X 10, Y 20.
            ImageCompositingParam Param(string src) => ImageCompositingParam.CreateBuilder().AddSrcFile(Path.Combine(dir, src))
                .SetCompositeFile(Path.Combine(dir, "logo.jpg")).SetOutputDirectory(outDir).SetOutputFileNameRule(NameRuleUtility.CreateFileNameRule(NameRuleUtility.CreateTypicalNameBlockListWithNumber("Scan"), "jpg"))
                .SetX(10).SetY(20).Build();

            var done = await editor.Composite(Param("page1.jpg"));
            // The assertion message shows the editor's exception, if there is one, whenever the
            // code is not ImageEditorSuccess.
            Assert.True(done.ElravoErrorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.ImageEditorSuccess, done.ElravoErrorInfo.Exception?.ToString());
            var result = Assert.Single(done.ResultFileList);
            Assert.Equal(outDir, Path.GetDirectoryName(result));
            Assert.StartsWith("Scan", Path.GetFileName(result));
            using (var image = Image.Load<Rgb24>(result))
            {
                // The logo lies at (10, 20) to (30, 30); the page stays white around it.
                Assert.InRange(image[20, 25].R, 0, 60);
                // Pixel (20, 25) above lies inside the logo, while (5, 25) is left of it and (20,
                // 40) below it, so both must stay near white. Ranges instead of exact values
                // absorb JPEG's lossy compression.
                Assert.InRange(image[5, 25].R, 200, 255);
                Assert.InRange(image[20, 40].R, 200, 255);
            }

            // A type the processing does not support and a missing source both fail before anything is written.
            var gif = await editor.Composite(Param("page2.gif"));
            var missing = await editor.Composite(Param("page3.jpg"));
            // Only the missing source's error code is checked below; for the GIF the test asserts
            // only the absent result list.
            Assert.Null(gif.ResultFileList);
            Assert.Null(missing.ResultFileList);
            Assert.NotEqual(ElravoCoreErrorCode.ImageEditorSuccess, missing.ElravoErrorInfo.ElravoCoreErrorCode);
            // Only the page1 result is in the folder, so neither failed call wrote even a partial
            // file.
            Assert.Single(Directory.GetFiles(outDir));
        }
    }
}
