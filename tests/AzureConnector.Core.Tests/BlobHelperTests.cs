/*
 * Tests BlobHelper against the development storage account. Each test first creates a new,
 * uniquely named container with the storage SDK, then works only through the helper. Every call is
 * bounded by WaitAsync, so a stalled emulator fails the test instead of hanging it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using AzureConnector.Core.Azure.Storage.Blob;
using Microsoft.Azure.Storage;
using Microsoft.Azure.Storage.Blob;
using Xunit;

namespace AzureConnector.Core.Tests
{
    /// <summary>
    /// Runs against azurite's blob service (the development storage account), which .ci/run starts and names in
    /// ELRAVO_AZURE_STORAGE (BlobHelper.DevelopmentStorageConnectionString).
    /// </summary>
    public class BlobHelperTests
    {
        private static BlobHelper NewContainer()
        {
            // "t" plus the GUID's 32 lowercase hex digits makes a 33-character name that is a
            // valid container name and unique to this test.
            var name = "t" + Guid.NewGuid().ToString("N");
            CloudStorageAccount.Parse(BlobHelper.DevelopmentStorageConnectionString).CreateCloudBlobClient().GetContainerReference(name).CreateIfNotExists();
            return new BlobHelper(name);
        }

        [Fact]
        public async Task UploadedBlobComesBack()
        {
            var helper = NewContainer();
            var content = Encoding.UTF8.GetBytes("scanned page");

            // Uploading to folder "docs" and file "page.txt" stores the blob as "docs/page.txt",
            // which is the path the download names.
            var up = await helper.UploadFromStreamAsync("docs", "page.txt", new MemoryStream(content)).WaitAsync(TimeSpan.FromSeconds(30));
            var down = await helper.DownloadToStreamAsync("docs/page.txt").WaitAsync(TimeSpan.FromSeconds(30));

            Assert.True(up.Success, up.Error);
            Assert.True(down.Success, down.Error);
            Assert.Equal(content, down.Stream.ToArray());
            // ExistsDir is true only for a folder prefix that has blobs under it.
            Assert.True(helper.ExistsDir("docs"));
            Assert.False(helper.ExistsDir("other"));
        }

        [Fact]
        public async Task DeletingAFolderKeepsTheSiblingWhoseNameItPrefixes()
        {
            var helper = NewContainer();
            // "logs" is a prefix of "logs2", so a delete that matched on the bare prefix would
            // also remove logs2/b.txt.
            await helper.UploadFromStreamAsync("logs", "a.txt", new MemoryStream(new byte[] { 1 })).WaitAsync(TimeSpan.FromSeconds(30));
            await helper.UploadFromStreamAsync("logs2", "b.txt", new MemoryStream(new byte[] { 2 })).WaitAsync(TimeSpan.FromSeconds(30));

            var deleted = await helper.DeleteAllFilesInSpecifiedPathAsync("logs").WaitAsync(TimeSpan.FromSeconds(30));

            Assert.True(deleted.Success, deleted.ErrorMsg);
            Assert.False(helper.ExistsDir("logs"));
            Assert.True(helper.ExistsDir("logs2"));
        }

        [Fact]
        public async Task UploadedFolderComesBackWithItsSubfolders()
        {
            var helper = NewContainer();
            // Two separate temporary folders, so the download cannot pass by reading back the
            // source files.
            var source = Directory.CreateTempSubdirectory().FullName;
            var target = Directory.CreateTempSubdirectory().FullName;
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "a.txt"), "first");
            File.WriteAllBytes(Path.Combine(source, "sub", "b.bin"), new byte[] { 1, 2, 3, 4 });

            await helper.UploadLocalDirectoryToAzureBlobDirectory(helper.GetBlobDirectory("scan"), source).WaitAsync(TimeSpan.FromSeconds(60));
            var (names, error) = helper.GetBlockBlobNameByRootFolder("scan");
            await helper.DownloadAzureBlobDirectoryToLocalDirectory(helper.GetBlobDirectory("scan"), target).WaitAsync(TimeSpan.FromSeconds(60));

            Assert.Equal(string.Empty, error);
            // Blob names come back with '/' separators and the root folder included. They are
            // sorted because the test does not rely on listing order.
            Assert.Equal(new[] { "scan/a.txt", "scan/sub/b.bin" }, names.OrderBy(n => n));
            Assert.Equal("first", File.ReadAllText(Path.Combine(target, "a.txt")));
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(Path.Combine(target, "sub", "b.bin")));
        }
    }
}
