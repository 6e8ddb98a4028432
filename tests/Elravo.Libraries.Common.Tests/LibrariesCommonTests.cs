/*
 * Tests of the shared libraries: SMTP sending against a loopback server, recognising an image type
 * from a file's first bytes, and expanding the imprinter text. The static constructor registers
 * the services these classes resolve through RDI. Root gives every test in the assembly one
 * temporary folder per process. RDI registrations are global and several tests register types
 * again, so parallelization is turned off for the whole assembly and no two tests touch
 * registrations or shared folders at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Libraries.ExecutionEnvironment;
using Elravo.Libraries.Common.Email;
using Elravo.Libraries.Common.Imprinter;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.WinDesktop.Email;
using Elravo.Libraries.WinDesktop.Util;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elravo.Libraries.Common.Tests
{
    public class LibrariesCommonTests
    {
        /// <summary>
        /// The process id keeps separate test runs out of each other's folder; ImageEditorTests
        /// builds its folder under this one too.
        /// </summary>
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "elravo-libraries-common-tests-" + Environment.ProcessId);

        /// <summary>
        /// An explicit static constructor runs before the first access to Root, even when another
        /// class reads it, so these registrations exist whenever Root is used.
        /// </summary>
        static LibrariesCommonTests()
        {
            // As the front ends register them.
            RDI.RegisterType<IFileIO, FileIO>();
            RDI.RegisterType<IExecutionEnvironmentInfo, ExecutionEnvironmentInfo>();
            RDI.RegisterType<ISMTPServiceWrapper, SMTPServiceWrapper>();
        }

        private static SMTPEmailServiceProvider Provider(int port) =>
            new SMTPEmailServiceProvider(new EmailServerInfo(EmailServerSetting.Types.SendToEmailType.SMTP, "127.0.0.1", port, "scanner", "", false, false, ""));

        [Fact]
        public async Task SmtpProviderSendsScanWithAttachment()
        {
            Directory.CreateDirectory(Root);
            var scan = Path.Combine(Root, "Scan0001.jpg");
            // These bytes need not form a decodable image; the test only checks that they arrive
            // Base64-encoded in the message.
            File.WriteAllBytes(scan, new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 });

            using (var server = new LoopbackSmtpServer())
            using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(20)))
            {
                // The empty second address must not become a recipient: the server below sees
                // exactly one RCPT TO.
                var sent = await Provider(server.Port).SendEmail("scanner@example.com", new[] { "user@example.com", "" }, "Scanned document", "See attachment",
                    new List<string> { scan }, "JPEG", cts.Token);
                // Commands and Data are filled by the server's task, so the test waits for the
                // session to end, after QUIT or a disconnect, before reading them. WaitAsync
                // throws if this takes over 20 seconds.
                await server.Session.WaitAsync(TimeSpan.FromSeconds(20));

                Assert.True(sent);
                Assert.Contains(server.Commands, c => c.StartsWith("MAIL FROM:<scanner@example.com>"));
                Assert.Single(server.Commands, c => c.StartsWith("RCPT TO:"));
                Assert.Contains("Subject: Scanned document", server.Data);
                Assert.Contains("See attachment", server.Data);
                Assert.Contains("Scan0001.jpg", server.Data);
                // Seven bytes encode to 12 Base64 characters, short enough to appear unbroken in
                // the captured DATA.
                Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(scan)), server.Data);
            }
        }

        [Fact]
        public async Task SmtpProviderReportsRefusedRecipientAndUnreachableServer()
        {
            using (var server = new LoopbackSmtpServer(refuseRecipients: true))
            using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(20)))
            {
                var sent = await Provider(server.Port).SendEmail("scanner@example.com", new[] { "nobody@example.com" }, "s", "c",
                    new List<string>(), "PDF", cts.Token);
                // Every RCPT TO is answered with 550, so the send reports false instead of
                // throwing.
                Assert.False(sent);

                // Once the listener stops, a new connection to its port fails, so ConnectTest
                // returns false; the using block disposes the server again at the end.
                server.Dispose();
                Assert.False(Provider(server.Port).ConnectTest(cts.Token));
            }
        }

        [Fact]
        public void ImageFileTypeIsTakenFromTheHeader()
        {
            // Only the leading bytes decide the result: each buffer holds a header the checker
            // recognises, and the two TIFF lines cover both TIFF header forms.
            Assert.Equal(ImageFileType.PNG, ImageFileTypeChecker.GetImageFileType(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0 }));
            Assert.Equal(ImageFileType.JPG, ImageFileTypeChecker.GetImageFileType(new byte[] { 0xFF, 0xD8, 0xFF }));
            Assert.Equal(ImageFileType.TIFF, ImageFileTypeChecker.GetImageFileType(Encoding.ASCII.GetBytes("II*\0")));
            Assert.Equal(ImageFileType.TIFF, ImageFileTypeChecker.GetImageFileType(new byte[] { (byte)'M', (byte)'M', 0, 0x2A }));
            Assert.Equal(ImageFileType.PDF, ImageFileTypeChecker.GetImageFileType(Encoding.ASCII.GetBytes("%PDF-1.7")));
            // An unrecognised header gives null rather than a default type, and so does a buffer
            // too short to hold any complete header.
            Assert.Null(ImageFileTypeChecker.GetImageFileType(Encoding.ASCII.GetBytes("PK\x03\x04")));
            Assert.Null(ImageFileTypeChecker.GetImageFileType(new byte[] { 137 }));
        }

        [Fact]
        public void ImprinterTextEndsWithADateMacro()
        {
            // As the front ends register them; the scan's imprinter text goes through the macro service.
            RDI.RegisterType<IProcessMetadataService, ProcessMetadataService>();
            RDI.RegisterType<IMacroReplaceServiceWrapper, MacroReplaceServiceWrapper>();
            RDI.RegisterType<IMetadataValueEncryptService, MetadataValueEncryptService>();
            var scanParam = ScanParam.CreateBuilder().SetResolution(Resolution.CreateBuilder().SetXdpi(200).SetYdpi(200))
                .SetScanAdvancedSettings(ScanAdvancedOption.CreateBuilder().SetImprinter(true).SetImprinterString("Scanned $yyyy")).BuildPartial();

            // The three nulls and page number 1 are the other inputs the text may draw on; the
            // macro service expands "$yyyy" to the current year.
            var text = ImprinterSetting.CreateImprinterSetting(scanParam).GetImprinterText(scanParam.ScanAdvancedSettings, null, null, null, 1);

            Assert.Equal("Scanned " + DateTime.Now.Year, text);
        }

        [Fact]
        public void ImprinterTextEndingInADollarSignKeepsIt()
        {
            RDI.RegisterType<IMacroReplaceServiceWrapper, MacroReplaceServiceWrapper>();
            RDI.RegisterType<IMetadataValueEncryptService, MetadataValueEncryptService>();
            var scanParam = ScanParam.CreateBuilder().SetResolution(Resolution.CreateBuilder().SetXdpi(200).SetYdpi(200))
                .SetScanAdvancedSettings(ScanAdvancedOption.CreateBuilder().SetImprinter(true).SetImprinterString("Total 5$")).BuildPartial();

            // A '$' with nothing after it is not taken as a macro and stays in the text unchanged.
            Assert.Equal("Total 5$", ImprinterSetting.CreateImprinterSetting(scanParam).GetImprinterText(scanParam.ScanAdvancedSettings, null, null, null, 1));
        }
    }
}
