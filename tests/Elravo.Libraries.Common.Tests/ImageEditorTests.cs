using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Editor;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Tests;
using Elravo.Common.Util;
using Elravo.Libraries.Common.Editor;
using Xunit;

namespace Elravo.Libraries.Common.Tests
{
    public class ImageEditorTests
    {
        /// <summary>
        /// Test double of the platform image processing (046/040): records what the editor hands over.
        /// </summary>
        private class RecordingImageProcessing : IImageProcessing
        {
            public List<(List<string> src, string comp, int x, int y)> Calls = new List<(List<string>, string, int, int)>();
            public List<ImageFileType> SupportedFileType => new List<ImageFileType> { ImageFileType.JPG, ImageFileType.PNG };
            public Task<CompositeResult> Composite(List<string> srcFileList, string compositeFile, string destDir, FileNameRule destFileRule, int x, int y)
            {
                Calls.Add((srcFileList, compositeFile, x, y));
                return Task.FromResult(new CompositeResult(srcFileList, new ElravoErrorInfo(ElravoCoreErrorCode.ImageEditorSuccess)));
            }
            public Task<CompositeResult> Composite(List<string> srcFileList, string compositeFile, string destDir, FileNameRule destFileRule, CompositingPosition position)
                => throw new System.InvalidOperationException("no position was given");
        }

        [Fact]
        public async Task EditorCompositesOnlyExistingSupportedFiles()
        {
            var dir = Path.Combine(LocalFileIO.Root, "Editor");
            Directory.CreateDirectory(dir);
            foreach (var f in new[] { "page1.jpg", "page2.gif", "logo.png" }) File.WriteAllBytes(Path.Combine(dir, f), new byte[] { 1 });
            RDI.RegisterInstance<IFileIO>(new LocalFileIO());
            var processing = new RecordingImageProcessing();
            RDI.RegisterInstance<IImageProcessing>(processing);
            var editor = new ImageEditor();
            ImageCompositingParam Param(string src) => ImageCompositingParam.CreateBuilder().AddSrcFile(Path.Combine(dir, src))
                .SetCompositeFile(Path.Combine(dir, "logo.png")).SetOutputDirectory(dir).SetOutputFileNameRule(NameRuleUtility.CreateFileNameRule(NameRuleUtility.CreateTypicalNameBlockListWithNumber("Scan"), "jpg"))
                .SetX(10).SetY(20).Build();

            var done = await editor.Composite(Param("page1.jpg"));
            Assert.Equal(ElravoCoreErrorCode.ImageEditorSuccess, done.ElravoErrorInfo.ElravoCoreErrorCode);
            var call = Assert.Single(processing.Calls);
            Assert.Equal((10, 20), (call.x, call.y));

            // A type the processing does not support and a missing source both fail before it is called.
            var gif = await editor.Composite(Param("page2.gif"));
            var missing = await editor.Composite(Param("page3.jpg"));
            Assert.Null(gif.ResultFileList);
            Assert.Null(missing.ResultFileList);
            Assert.NotEqual(ElravoCoreErrorCode.ImageEditorSuccess, missing.ElravoErrorInfo.ElravoCoreErrorCode);
            Assert.Single(processing.Calls);
        }
    }
}
