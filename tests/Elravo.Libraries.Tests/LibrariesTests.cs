/*
 * Integration tests for the Windows desktop libraries on Linux: FTP and SFTP uploads against
 * loopback servers, SMTP mail through a loopback server, file-name macros, append-mode file
 * opening and the firmware update check against a local update server. The static constructor
 * fills the shared RDI container before any test of the class runs, and each test builds its
 * providers, servers and temporary files itself and removes the files again. Test parallelization
 * is off for the assembly, so container registrations and the update server's base URL are never
 * changed by two tests at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Device;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Email;
using Elravo.Libraries.Common.FTP;
using Elravo.Libraries.Common.Tests;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.Shared.Device;
using Elravo.Libraries.WinDesktop.Email;
using Elravo.Libraries.WinDesktop.FTP;
using Elravo.Libraries.WinDesktop.Util;
using Google.ProtocolBuffers;
using Norvirex.AppDevKit.UpdateCheck;
using Norvirex.AppDevKit.UpdateCheck.Tests;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elravo.Libraries.Tests
{
    public class LibrariesTests
    {
        /// <summary>The Windows front end registers the DPAPI EncryptionService, which Linux lacks: passwords stay UTF-8 here.</summary>
        private sealed class PlainEncryption : IEncryptionService
        {
            public byte[] Encrypt(string str) => Encoding.UTF8.GetBytes(str);
            public string Decrypt(byte[] bytes) => Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Runs once, before the first test of the class, so every provider below finds its
        /// encryption service, FTP wrapper factory and SMTP wrapper in the container.
        /// </summary>
        static LibrariesTests()
        {
            RDI.RegisterInstance<IEncryptionService>(new PlainEncryption());
            RDI.RegisterType<IFTPServiceWrapperFactory, FTPServiceWrapperFactory>();
            RDI.RegisterType<ISMTPServiceWrapper, SMTPServiceWrapper>();
        }

        /// <summary>
        /// Every upload targets the loopback address with the loopback servers' user and password,
        /// which is stored as UTF-8 bytes because PlainEncryption decrypts it that way, and 10
        /// second connect and upload timeouts.
        /// </summary>
        private static FtpServerSetting Server(FtpServerSetting.Types.FtpServiceType type, int port) =>
            FtpServerSetting.CreateBuilder().SetFtpServiceType(type).SetFtpAddress("127.0.0.1").SetFtpPort(port)
                .SetFtpUserName(LoopbackFileServers.User).SetFtpPassword(ByteString.CopyFrom(Encoding.UTF8.GetBytes(LoopbackFileServers.Password)))
                .SetFtpShouldUseTimeoutSetting(true).SetFtpConnectTimeout(10).SetFtpUploadTimeout(10).Build();

        /// <summary>
        /// Uploads one file and returns the error info the provider recorded, so tests check the
        /// outcome through LastErrorInfo rather than through an exception.
        /// </summary>
        private static async Task<ElravoErrorInfo> Upload(FtpServerSetting setting, string file)
        {
            var provider = new FTPServiceProvider(setting);
            var progress = new List<int>();
            // Cancels the upload after 30 seconds, so a hanging server ends the test instead of
            // blocking it.
            using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(30)))
            {
                await provider.UploadAsync(setting, true, FileNameRule.DefaultInstance, new List<string> { file }, (n, total) => progress.Add(n), cts);
            }
            return provider.LastErrorInfo;
        }

        [Theory]
        [InlineData(FtpServerSetting.Types.FtpServiceType.FTP, "Exemplar")]
        [InlineData(FtpServerSetting.Types.FtpServiceType.SFTP, "Fabrikam")]
        public async Task UploadPutsTheScanInTheServersFolder(FtpServerSetting.Types.FtpServiceType type, string folder)
        {
            // A unique name keeps runs from meeting each other's files on the server.
            var scan = Path.Combine(Path.GetTempPath(), $"Scan{Guid.NewGuid():N}.pdf");
            File.WriteAllBytes(scan, Encoding.ASCII.GetBytes("%PDF-1.4 scan " + type));
            // Each server type is expected to store the upload in its own folder under
            // LoopbackFileServers.Home: "Exemplar" for FTP, "Fabrikam" for SFTP.
            var stored = Path.Combine(LoopbackFileServers.Home, folder, Path.GetFileName(scan));
            using (var servers = new LoopbackFileServers())
            {
                // The port is chosen per type: SftpPort for SFTP, FtpPort for FTP.
                var result = await Upload(Server(type, type == FtpServerSetting.Types.FtpServiceType.SFTP ? servers.SftpPort : servers.FtpPort), scan);

                // Only the lower 16 bits of the code are compared; they must all be set.
                Assert.Equal(0xFFFFu, (uint)result.ElravoCoreErrorCode & 0xFFFF);
                Assert.Equal(File.ReadAllBytes(scan), File.ReadAllBytes(stored));
            }
            // The stored copy is deleted after the servers are disposed, then the local scan.
            File.Delete(stored);
            File.Delete(scan);
        }

        [Fact]
        public async Task UploadToAPortWithNoServerReportsTheFailure()
        {
            var scan = Path.GetTempFileName();
            // Port 1 is used as a port where nothing listens; FTP and SFTP are expected to report
            // the failure with different codes.
            var ftp = await Upload(Server(FtpServerSetting.Types.FtpServiceType.FTP, 1), scan);
            var sftp = await Upload(Server(FtpServerSetting.Types.FtpServiceType.SFTP, 1), scan);
            File.Delete(scan);

            Assert.Equal(ElravoCoreErrorCode.FTP_OP_ERROR_32, ftp.ElravoCoreErrorCode);
            Assert.Equal(ElravoCoreErrorCode.FTPError, sftp.ElravoCoreErrorCode);
        }

        [Fact]
        public async Task MailWithOnlyAnEmptyRecipientIsNotSent()
        {
            using (var server = new LoopbackSmtpServer())
            using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(20)))
            {
                var provider = new SMTPEmailServiceProvider(new EmailServerInfo(EmailServerSetting.Types.SendToEmailType.SMTP, "127.0.0.1", server.Port, "scanner", "", false, false, ""));
                // The only recipient is an empty string, so the provider must return false without
                // the server ever seeing a DATA command.
                var sent = await provider.SendEmail("scanner@example.com", new[] { "" }, "Scan", "", new List<string>(), "PDF", cts.Token);

                Assert.False(sent);
                Assert.DoesNotContain(server.Commands, c => c.StartsWith("DATA"));
            }
        }

        [Fact]
        public async Task MailedScanIsNoLongerHeldOpenOnceSent()
        {
            var scan = Path.Combine(Path.GetTempPath(), $"Scan{Guid.NewGuid():N}.jpg");
            // The file only needs to exist and be attached; its four bytes are what gets mailed.
            File.WriteAllBytes(scan, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            using (var server = new LoopbackSmtpServer())
            using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(20)))
            {
                var provider = new SMTPEmailServiceProvider(new EmailServerInfo(EmailServerSetting.Types.SendToEmailType.SMTP, "127.0.0.1", server.Port, "scanner", "", false, false, ""));
                Assert.True(await provider.SendEmail("scanner@example.com", new[] { "pc@example.com" }, "Scan", "", new List<string> { scan }, "JPEG", cts.Token));
            }

            // Opening for sole use fails while the mail's attachment stream still holds the file.
            using (new FileStream(scan, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
            }
            // Reaching this line means the sole-use open above succeeded, so the file can be
            // removed.
            File.Delete(scan);
        }

        [Fact]
        public void FileNamePreviewTakesAMacroOrADollarAtTheEnd()
        {
            // These registrations are what MacroReplaceServiceWrapper needs; they are made here
            // because only this test uses them.
            RDI.RegisterType<IMetadataValueEncryptService, MetadataValueEncryptService>();
            RDI.RegisterType<IProcessMetadataService, ProcessMetadataService>();
            RDI.RegisterInstance<ICcCounterService>(new CcCounterService());
            var macros = new MacroReplaceServiceWrapper();
            macros.CreateService(false);

            // "$yyyy" is replaced by the current year, so "Scan$yyyy" gives "Scan" plus, for
            // example, "2024"; a "$" with nothing after it is kept as text.
            Assert.Equal("Scan" + DateTime.Now.Year, macros.GetExample("Scan$yyyy", null));
            Assert.Equal("Scan$", macros.GetExample("Scan$", null));
        }

        /// <summary>Append opens a file that does not exist yet by creating it, as the mode promises.</summary>
        [Fact]
        public async Task AppendCreatesAFileThatDoesNotExistYet()
        {
            var path = Path.Combine(Path.GetTempPath(), "append-" + Guid.NewGuid().ToString("N") + ".log");
            // Append mode on a path that does not exist yet; the stream is disposed before the
            // read below, so the written byte is on disk.
            using (var stream = await new Elravo.Libraries.ExecutionEnvironment.FileIO().GetFileStream(path, Elravo.Common.ExecutionEnvironment.FileOpenMode.Append, Elravo.Common.ExecutionEnvironment.FileAccessMode.Write))
            {
                stream.WriteByte(1);
            }
            Assert.Equal(new byte[] { 1 }, File.ReadAllBytes(path));
            File.Delete(path);
        }

        [Fact]
        public async Task FirmwareCheckReportsTheNewVersionOnlyWhereTheServerOffersOne()
        {
            using (var server = new UpdateServerStandIn(new Dictionary<string, string> { { "MAIN", "Z0002" } }))
            {
                // Points the static update-check base URL at the local server, which offers
                // "Z0002" only for the firmware ID "MAIN".
                UpdateChecker.UpdateCheckServerBaseURL = server.BaseURL;
                var device = new FirmwareInfo
                {
                    ModelName = "MFC-TEST", Serial = "E00000001", Spec = "0001",
                    FirmVersions = new FirmwareInfo.FirmVersionsClass
                    {
                        FirmVersion = new List<FirmwareInfo.FirmVersionClass>
                        {
                            new FirmwareInfo.FirmVersionClass { FirmID = "MAIN", Version = "Z0001" },
                            new FirmwareInfo.FirmVersionClass { FirmID = "SUB1", Version = "1.00" },
                        }
                    }
                };
                using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(20)))
                {
                    // Checks the one device with both of its firmware entries.
                    var result = await new UpdateCheck().CheckFirmwareUpdate(new List<FirmwareInfo> { device }, false, new WebProxy(), cts.Token);

                    // One result per firmware entry in the device's order: MAIN goes from "Z0001"
                    // to the offered "Z0002", while SUB1, which the server does not list, gets an
                    // empty new version and formats as "SUB1:1.00>".
                    Assert.Equal(new[] { "MAIN:Z0001>Z0002", "SUB1:1.00>" }, result.Select(r => $"{r.FirmID}:{r.currentVersion}>{r.newVersion}"));
                }
            }
        }
    }
}
