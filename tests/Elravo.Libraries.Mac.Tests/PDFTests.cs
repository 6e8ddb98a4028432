using System;
using System.IO;
using System.Threading;
using Elravo.Common.Error;
using MacPDF = Elravo.Libraries.Mac.PDF.PDF;
using Xunit;

namespace Elravo.Libraries.Mac.Tests
{
    public class PDFTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "macpdf-" + Guid.NewGuid().ToString("N"));

        public PDFTests() => Directory.CreateDirectory(dir);

        public void Dispose() => Directory.Delete(dir, true);

        string WritePdf(string name, int pages, string password = null)
        {
            var document = new PdfSharpCore.Pdf.PdfDocument();
            for (int i = 0; i < pages; i++)
            {
                var page = document.AddPage();
                page.Width = 144;
                page.Height = 72;
            }
            if (password != null) document.SecuritySettings.UserPassword = password;
            var path = Path.Combine(dir, name);
            document.Save(path);
            return path;
        }

        /// <summary>Each page becomes a JPEG of the page's size at the requested resolution (2 x 1 inch at 144 dpi: 288 x 144).</summary>
        [Fact]
        public void ConvertToImageWritesOneImagePerPage()
        {
            using var pdf = new MacPDF();
            pdf.Initialize(WritePdf("two.pdf", 2));

            var files = pdf.ConvertToImage(dir, 144, 144, new CancellationTokenSource()).Result;

            Assert.Equal(2, files.Count);
            foreach (var file in files)
            {
                var info = SixLabors.ImageSharp.Image.Identify(file);
                Assert.Equal(288, info.Width);
                Assert.Equal(144, info.Height);
            }
        }

        /// <summary>A document that needs a password gives its pages when the right one is given.</summary>
        [Fact]
        public void ConvertToImageUnlocksWithThePassword()
        {
            using var pdf = new MacPDF();
            pdf.Initialize(WritePdf("locked.pdf", 2, "secret"));

            Assert.Equal(2, pdf.ConvertToImage(dir, 72, 72, new CancellationTokenSource(), password: "secret").Result.Count);
        }

        /// <summary>A document opens when it needs no password; one that needs a password is refused when none is given.</summary>
        [Fact]
        public void CanOpenRefusesALockedDocument()
        {
            using var open = new MacPDF();
            open.Initialize(WritePdf("open.pdf", 1));
            open.CanOpen(new CancellationTokenSource()).Wait();

            using var locked = new MacPDF();
            locked.Initialize(WritePdf("locked.pdf", 1, "secret"));
            var error = Assert.Throws<AggregateException>(() => locked.CanOpen(new CancellationTokenSource()).Wait());
            Assert.IsType<ElravoCoreException>(error.InnerException);
        }
    }
}
