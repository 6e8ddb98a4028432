/*
 * Exercises the SharePoint service against the loopback site. The tests cover uploading into a
 * subfolder with progress, refusing a site without the version header, refusing a library without
 * the add permission, and handling a file name that already exists. Each test starts its own site
 * and checks the bytes it holds after the call.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using ErrorCode = SharePointService.SharePointServiceException.SharePointServiceErrorCode;
using Service = SharePointService.SharePointService;

namespace SharePointService.Tests
{
    public class SharePointServiceTests
    {
        private static string LocalFile(string name, string content)
        {
            // Each file sits in its own new temporary folder, so two local files can share a name,
            // as report.pdf does below.
            var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, name);
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void UploadedFilesAreHeldByTheSite()
        {
            using (var site = new LoopbackSharePointSite())
            {
                var progress = new List<(int, int)>();
                var files = new List<string> { LocalFile("scan1.pdf", "page one"), LocalFile("scan2.pdf", "page two") };

                // The library view URL as copied from a browser is enough. The last argument names
                // the subfolder, and progress is reported after each file as (done, total).
                new Service(null).Upload(site.LibraryViewUrl, files, (done, total) => progress.Add((done, total)), "Scans");

                Assert.Equal("page one", System.Text.Encoding.UTF8.GetString(site.Files[LoopbackSharePointSite.LibraryFolder + "/Scans/scan1.pdf"]));
                Assert.Equal("page two", System.Text.Encoding.UTF8.GetString(site.Files[LoopbackSharePointSite.LibraryFolder + "/Scans/scan2.pdf"]));
                Assert.Equal(new[] { (1, 2), (2, 2) }, progress);
            }
        }

        [Fact]
        public void SiteThatDoesNotAnswerAsSharePointIsRefused()
        {
            using (var site = new LoopbackSharePointSite(version: null))
            {
                var ex = Assert.Throws<SharePointServiceException>(() => new Service(null).VerifyConnection(site.LibraryViewUrl));

                Assert.Equal(ErrorCode.UrlIsNotForSharePoint, ex.ErrorCode);
            }
        }

        [Fact]
        public void LibraryWithoutAddRightIsRefused()
        {
            using (var site = new LoopbackSharePointSite(canAdd: false))
            {
                var ex = Assert.Throws<SharePointServiceException>(() => new Service(null).Upload(site.LibraryViewUrl, new List<string> { LocalFile("a.pdf", "a") }, null));

                Assert.Equal(ErrorCode.AuthorizationFailed, ex.ErrorCode);
                // The refusal comes before any file is sent, so the site holds nothing.
                Assert.Empty(site.Files);
            }
        }

        [Fact]
        public void NameThatStandsInTheFolderIsRefusedOrRenamed()
        {
            using (var site = new LoopbackSharePointSite())
            {
                var first = LocalFile("report.pdf", "old");
                new Service(null).Upload(site.LibraryViewUrl, new List<string> { first }, null);
                var second = LocalFile("report.pdf", "new");

                // Without a name check, the second report.pdf is refused with FileAlreadyExist and
                // the old content stays. With one, the function maps each name found among the
                // duplicates to report(1).pdf, and the new content is stored under that name.
                var ex = Assert.Throws<SharePointServiceException>(() => new Service(null).Upload(site.LibraryViewUrl, new List<string> { second }, null));
                new Service(null).Upload(site.LibraryViewUrl, new List<string> { second }, null,
                    checkFileListFunc: (names, duplicates) => names.Select(n => duplicates.Contains(n) ? "report(1).pdf" : n).ToList());

                Assert.Equal(ErrorCode.FileAlreadyExist, ex.ErrorCode);
                Assert.Equal("old", System.Text.Encoding.UTF8.GetString(site.Files[LoopbackSharePointSite.LibraryFolder + "/report.pdf"]));
                Assert.Equal("new", System.Text.Encoding.UTF8.GetString(site.Files[LoopbackSharePointSite.LibraryFolder + "/report(1).pdf"]));
            }
        }
    }
}
