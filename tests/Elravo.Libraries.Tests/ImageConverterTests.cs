using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Util;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Libraries.Converter;
using Elravo.Libraries.ExecutionEnvironment;
using Elravo.Libraries.WinDesktop.Util;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace Elravo.Libraries.Tests
{
    public class ImageConverterTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "elravo-conv-" + Guid.NewGuid().ToString("N"));

        public ImageConverterTests()
        {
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

        private ImageFormatConvertParam Param(FileType type, IEnumerable<string> files) =>
            ImageFormatConvertParam.CreateBuilder()
                .AddRangeInputFiles(files.Select(f => InputFileInfo.CreateBuilder().SetFilePath(f).Build()))
                .SetOutputDirectory(Path.Combine(dir, "out")).SetAutoCreateDirectry(true)
                .SetOutputFileType(type).SetCsdkParameter(CSDKParam.CreateBuilder().SetIsSearchable(false)).Build();

        [Fact]
        public async Task TwoImagesBecomeTwoTiffPages()
        {
            var converter = RDI.Resolve<IImageConverter>();
            var pages = new List<int>();

            var result = await converter.Convert(Param(FileType.TIFF, TwoPages()), r => pages.Add(r.CurPage));

            Assert.Equal(ElravoCoreErrorCode.Success, result.ErrorInfo.ElravoCoreErrorCode);
            Assert.Equal(2, result.FileList.Count);
            Assert.Equal(new[] { 1, 2 }, pages);
            using (var image = Image.Load<Rgb24>(result.FileList[1]))
            {
                Assert.Single(image.Frames);
                Assert.Equal(new Rgb24(30, 30, 200), image[60, 80]);
            }
        }

        [Fact]
        public async Task InputThatIsNoImageIsRefused()
        {
            var converter = RDI.Resolve<IImageConverter>();
            var text = Path.Combine(dir, "notes.png");
            File.WriteAllText(text, "not an image");

            var result = await converter.Convert(Param(FileType.TIFF, new[] { text }), r => { });

            // The refusal, re-tagged with the converter's function code, keeps its meaning.
            Assert.Equal(ElravoCoreErrorCode.ImageConvertUnSupportedFormat, result.ErrorInfo.ElravoCoreErrorCode);
            Assert.Null(result.FileList);
            Assert.Empty(Directory.GetFiles(Path.Combine(dir, "out")));
        }
    }
}
