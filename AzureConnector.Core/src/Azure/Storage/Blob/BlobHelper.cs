/*
 * Wraps one Azure Blob Storage container behind a CloudBlobClient and offers upload, download,
 * listing, delete and append operations on it. Each constructor builds the client from different
 * inputs: an account name with a shared key or SAS token, a container URI carrying a SAS query, or
 * a development connection string. Each constructor also fixes the container reference that every
 * other member then uses. Many public methods catch exceptions and return a tuple with a success
 * flag and message. GetBinaryDataByBlobPath, UploadBlob, ExistsDir and the directory transfers let
 * exceptions reach the caller. Listing helpers walk virtual directories recursively and keep only
 * block blobs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using AzureConnector.Core.Util;
using Microsoft.Azure.Storage;
using Microsoft.Azure.Storage.Auth;
using Microsoft.Azure.Storage.Blob;
using Microsoft.Azure.Storage.DataMovement;

namespace AzureConnector.Core.Azure.Storage.Blob
{
    public class BlobHelper
    {
        private string EndPointFormat { get; } = $"https://{{0}}.blob.core.windows.net?client-request-id={Guid.NewGuid().ToString()}";

        /// <summary>
        /// Connection string of the development storage account that BlobHelper(containerName) uses: the emulator's own
        /// (127.0.0.1:10000) unless the ELRAVO_AZURE_STORAGE environment variable or this setting points it elsewhere.
        /// </summary>
        public static string DevelopmentStorageConnectionString { get; set; } = Environment.GetEnvironmentVariable("ELRAVO_AZURE_STORAGE") ?? "UseDevelopmentStorage=true";

        /// <summary>
        /// Set once by whichever constructor runs; the methods reach storage through Container,
        /// which is only a reference and does not check that the container exists.
        /// </summary>
        private CloudBlobClient BlobClient { get; }

        private CloudBlobContainer Container { get; }

        public BlobHelper(string accountName, string accessKey, string containerName, IWebProxy proxy, bool isSasKey = false)
        {
            // With isSasKey the accessKey is treated as a SAS token and accountName serves only to
            // build the endpoint; otherwise accessKey is the account's shared key.
            var credentials = isSasKey
                    ? new StorageCredentials(accessKey)
                    : new StorageCredentials(accountName, accessKey);

            // This sets the process-wide default proxy, so it applies to every WebRequest in the
            // application, not only to this client.
            WebRequest.DefaultWebProxy = proxy;
            var endPoint = new Uri(string.Format(CultureInfo.InvariantCulture, EndPointFormat, accountName));

            BlobClient = new CloudBlobClient(endPoint, credentials);

            Container = BlobClient.GetContainerReference(containerName);
        }

        public BlobHelper(Uri uriWithSasKey, IWebProxy proxy)
        {
            if (uriWithSasKey == null) { throw new ArgumentNullException(nameof(uriWithSasKey)); }

            var containerName = uriWithSasKey.LocalPath.Replace("/", string.Empty);
            var queryString = uriWithSasKey.Query;
            // Only scheme and host are kept for the service endpoint; the container comes from the
            // path and the credentials from the query.
            var endPointFormat = uriWithSasKey.Scheme + "://" + uriWithSasKey.DnsSafeHost + "?client-request-id=" + Guid.NewGuid().ToString();

            // Without a query there is no SAS token to authenticate with, so the URI is rejected
            // before any client is built.
            if (string.IsNullOrEmpty(queryString))
            {
                throw new ArgumentException("The format of the URI could not be determined.");
            }

            var credentials = new StorageCredentials(queryString);
            var systemProxy = AzureUtil.CreateWebProxy(proxy);

            // When AzureUtil yields a proxy it is wrapped in ProxySetter and passed as the
            // client's HTTP handler; null keeps the default pipeline.
            BlobClient = new CloudBlobClient(new Uri(endPointFormat), credentials, systemProxy != null ? new ProxySetter(systemProxy) : null);
            Container = BlobClient.GetContainerReference(containerName);
        }

        public BlobHelper(string containerName)
        {
            // Parse throws when the configured string is not a valid storage connection string, so
            // a bad value fails at construction.
            var storageAccount = CloudStorageAccount.Parse(DevelopmentStorageConnectionString);
            BlobClient = storageAccount.CreateCloudBlobClient();

            Container = BlobClient.GetContainerReference(containerName);
        }

        public byte[] GetBinaryDataByBlobPath(string path)
        {
            var blob = Container.GetBlockBlobReference(path);
            using (var readStream = new MemoryStream())
            {
                // The whole blob is buffered in memory, and failures, including a missing blob,
                // are thrown to the caller.
                blob.DownloadToStream(readStream);

                var bytes = new byte[readStream.Length];
                // DownloadToStream leaves the position at the end, so the stream is rewound before
                // its bytes are copied out.
                readStream.Seek(0, SeekOrigin.Begin);
                readStream.Read(bytes, 0, bytes.Length);

                return bytes;
            }
        }

        public (IEnumerable<string>, string Error) GetBlockBlobNameByRootFolder(string rootFolderName)
        {
            try
            {
                var rootFolder = Container.GetDirectoryReference(rootFolderName);
                // GetBlockBlobFromDirectory returns a filled list, so all listing and any
                // exception happen inside this try; Select only maps each blob to its full name
                // within the container.
                var results = GetBlockBlobFromDirectory(rootFolder).Select(x => x.Name);
                return (results, string.Empty);
            }
            catch (Exception ex)
            {
                return (null, ex.Message);
            }
        }

        public void UploadBlob(string name, string content)
        {
            var blockBlob = Container.GetBlockBlobReference(name);
            // UploadText replaces any existing blob of that name, and exceptions are not caught
            // here.
            blockBlob.UploadText(content);
        }

        public async Task<(bool Success, string Error)> UploadFileFromFileAsync(string blobPath, string filePath)
        {
            try
            {
                // Path.GetFileName returns null only for a null path; the blob keeps just the file
                // name, placed under blobPath.
                var fileName = Path.GetFileName(filePath);
                if (fileName == null)
                {
                    return (false, "file name is null");
                }

                // Path.Combine joins with the platform's directory separator, so ("in", "a.csv")
                // becomes "in/a.csv" on Linux and "in\a.csv" on Windows.
                var blockBlob = Container.GetBlockBlobReference(Path.Combine(blobPath, fileName));
                await blockBlob.UploadFromFileAsync(filePath).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                return (false, ex.Message);
            }

            return (true, string.Empty);
        }

        public async Task<(bool Success, string Error)> UploadFromStreamAsync(string blobPath, string fileName, Stream stream)
        {
            try
            {
                if (fileName == null)
                {
                    return (false, "file name is null");
                }
                var blockBlob = Container.GetBlockBlobReference(Path.Combine(blobPath, fileName));
                // The stream is read from its current position and is not disposed here, so the
                // caller keeps ownership of it.
                await blockBlob.UploadFromStreamAsync(stream).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                return (false, ex.Message);
            }
            return (true, string.Empty);
        }

        public async Task<(bool Success, string FilePath, string Error)> DownloadToFileAsync(string blobFilePath, string destFolder)
        {
            string filePath;
            try
            {
                var fileName = Path.GetFileName(blobFilePath);
                if (fileName == null)
                {
                    return (false, string.Empty, "file name is null");
                }

                filePath = Path.Combine(destFolder, fileName);
                // CreateDirectory does nothing if the folder already exists, and FileMode.Create
                // below overwrites any local file of the same name.
                Directory.CreateDirectory(destFolder);

                var blockBlob = Container.GetBlockBlobReference(blobFilePath);
                await blockBlob.DownloadToFileAsync(filePath, FileMode.Create).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                return (false, string.Empty, ex.Message);
            }

            return (true, filePath, string.Empty);
        }

        public async Task<(bool Success, MemoryStream Stream, string Error)> DownloadToStreamAsync(string blobFilePath)
        {
            try
            {
                var blockBlob = Container.GetBlockBlobReference(blobFilePath);
                var ms = new MemoryStream();

                await blockBlob.DownloadToStreamAsync(ms).ConfigureAwait(false);

                // The stream is returned without being rewound, so its Position is at the end;
                // callers must seek to 0 before reading it and must dispose it.
                return (true, ms, string.Empty);

            }
            catch (Exception ex)
            {
                // On failure the partly filled MemoryStream is dropped and Stream is null.
                return (false, null, ex.Message);
            }
        }

        /// <summary>
        /// Blob directories are only name prefixes, so this returns false for a prefix that holds
        /// only append or page blobs, and listing errors are thrown.
        /// </summary>
        public bool ExistsDir(string dirpath)
        {
            var dir = Container.GetDirectoryReference(dirpath);

            // Walks the whole subtree before counting. Any block blob at any depth counts.
            return GetBlockBlobFromDirectory(dir).Count() > 0;
        }

        public List<(string Name, DateTimeOffset Date)> GetAllBlockBlobLastModifiedInContainer()
        {
            try
            {
                var results = new List<(string Name, DateTimeOffset Date)>();
                // Blobs whose LastModified is not populated are left out of the result.
                SearchAllBlockBlobInContainer().ForEach(x => { if (x.Properties.LastModified.HasValue) results.Add((x.Name, x.Properties.LastModified.Value)); });
                return results;
            }
            catch (Exception)
            {
                // Any failure yields an empty list, the same result as an empty container.
                return new List<(string Name, DateTimeOffset Date)>();
            }
        }

        /// <summary>
        /// Starts from a hierarchical listing of the container root, where items are blobs or
        /// virtual directories, and expands each directory through GetBlockBlobFromDirectory.
        /// </summary>
        List<CloudBlockBlob> SearchAllBlockBlobInContainer()
        {
            try
            {
                List<CloudBlockBlob> list = new List<CloudBlockBlob>();
                var result = Container.ListBlobs();
                foreach (var item in result)
                {
                    // The exact-type comparison matches only these two classes, so append and page
                    // blobs at the root are skipped.
                    if (item.GetType() == typeof(CloudBlobDirectory))
                    {
                        list.AddRange(GetBlockBlobFromDirectory((CloudBlobDirectory)item));
                    }

                    if (item.GetType() == typeof(CloudBlockBlob))
                    {
                        list.Add((CloudBlockBlob)item);
                    }
                }

                return list;
            }
            catch (Exception)
            {
                // A failure part way through discards the blobs already collected and returns an
                // empty list.
                return new List<CloudBlockBlob>();
            }
        }

        public async Task<(bool Success, string ErrorMsg)> DeleteBlobFileAsync(string blobFilePath)
        {
            if (blobFilePath == null)
            {
                return (false, "blobFilePath is null");
            }

            try
            {
                var blockBlob = Container.GetBlockBlobReference(blobFilePath);
                // DeleteIfExistsAsync returns false when the blob is absent, so deleting a missing
                // blob reports failure rather than success.
                var results = await blockBlob.DeleteIfExistsAsync().ConfigureAwait(false);
                if (!results)
                {
                    return (false, "Failed DeleteIfExistsAsync");
                }
            }
            catch (Exception ex)
            {
                return (false, ex.Message);
            }
            return (true, string.Empty);
        }

        public async Task<(bool Success, string ErrorMsg, List<string> ErrorBlobs)> DeleteAllFilesInSpecifiedPathAsync(string blobPath)
        {
            // errorFiles is returned in every outcome and is never null, so callers can read it
            // even when the path was null.
            var errorFiles = new List<string>();
            if (blobPath == null)
            {
                return (false, "blobPath is null", errorFiles);
            }

            try
            {
                // A flat listing returns every blob under the prefix with no directory entries.
                // A trailing slash is added so "logs" matches "logs/x" but not "logs2/x".
                var prefix = blobPath.Length == 0 || blobPath.EndsWith("/", StringComparison.Ordinal) ? blobPath : blobPath + "/";
                // An empty blobPath leaves the prefix empty, which lists and deletes every blob in
                // the container.
                var list = Container.ListBlobs(prefix, true);
                foreach (var item in list)
                {
                    if (item.GetType() == typeof(CloudBlockBlob))
                    {
                        CloudBlockBlob blob = (CloudBlockBlob)item;
                        // Deletes run one at a time; a blob that vanished after listing returns
                        // false and is recorded, and an exception stops the loop and returns the
                        // names gathered so far.
                        if (!await blob.DeleteIfExistsAsync().ConfigureAwait(false))
                        {
                            errorFiles.Add(blob.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return (false, ex.Message, errorFiles);
            }

            if (errorFiles.Any())
            {
                return (false, "Failed DeleteIfExistsAsync", errorFiles);
            }

            return (true, string.Empty, errorFiles);
        }

        public void AppendText(string filename, string text)
        {
            if (string.IsNullOrWhiteSpace(filename))
            {
                return;
            }
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            // The folder part comes from the local clock as yyyy/MM/dd, and filename is appended
            // with no separator, so it needs its own leading "/" to land inside that day's folder.
            var dirName = DateTimeOffset.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            var path = dirName + filename;
            CloudAppendBlob blob = Container.GetAppendBlobReference(path);
            // Exists and create are separate calls; the if-not-exists condition makes the create
            // fail rather than wipe a blob created in between, and that failure ends the call
            // without appending.
            if (!blob.Exists())
            {
                try
                {
                    blob.CreateOrReplace(AccessCondition.GenerateIfNotExistsCondition());
                }
                catch (Exception)
                {
                    return;
                }
            }
            try
            {
                // The text is written as one UTF-8 block, and append failures are swallowed, so
                // callers get no sign that the text was lost.
                using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(text)))
                {
                    blob.AppendBlock(ms);
                }
            }
            catch (Exception)
            {
            }
        }

        public CloudBlobDirectory GetBlobDirectory(string dir)
        {
            // Returns only a reference: no request is made, and the directory need not exist.
            return Container.GetDirectoryReference(dir);
        }

        /// <summary>
        /// ローカルフォルダをAzure BlobContainer内にアップロードする。
        /// </summary>
        /// <param name="localDirectory">ローカルフォルダ</param>
        public async Task UploadLocalDirectoryToAzureBlobDirectory(CloudBlobDirectory blobDirectory, string localDirectory)
        {
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            var context = new DirectoryTransferContext()
            {
                ProgressHandler = new Progress<TransferStatus>(progress =>
                {
                })
            };
            // Recursive makes subfolders upload too, keeping their relative paths under
            // blobDirectory.
            var options = new UploadDirectoryOptions()
            {
                Recursive = true
            };
            try
            {
                var task = TransferManager.UploadDirectoryAsync(localDirectory, blobDirectory, options, context);
                while (!task.IsCompleted) { }

                // Awaiting the finished task rethrows any transfer failure, which the catch passes
                // on unchanged.
                await task.ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
            stopWatch.Stop();
        }

        /// <summary>
        /// Mirrors the upload method: it transfers a blob directory into a local folder through the
        /// DataMovement TransferManager, and any failure reaches the caller.
        /// </summary>
        public async Task DownloadAzureBlobDirectoryToLocalDirectory(CloudBlobDirectory blobDirectory, string localDirectory)
        {
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            var context = new DirectoryTransferContext()
            {
                ProgressHandler = new Progress<TransferStatus>(progress =>
                {
                })
            };
            // Recursive brings down every blob under blobDirectory and recreates its virtual
            // folders beneath localDirectory.
            var options = new DownloadDirectoryOptions()
            {
                Recursive = true
            };
            try
            {
                var task = TransferManager.DownloadDirectoryAsync(blobDirectory, localDirectory, options, context);
                while (!task.IsCompleted) { }

                await task.ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
            stopWatch.Stop();
        }

        /// <summary>
        /// Recursively flattens the tree into block blobs. Append and page blobs in the tree
        /// are skipped.
        /// </summary>
        private IEnumerable<CloudBlockBlob> GetBlockBlobFromDirectory(CloudBlobDirectory directory)
        {
            List<CloudBlockBlob> blobs = new List<CloudBlockBlob>();
            // ListBlobs on a directory returns only its direct children, with nested prefixes as
            // CloudBlobDirectory, hence the recursion; for a/x and a/b/y, x comes from this call
            // and y from the call for a/b.
            foreach (var item in directory.ListBlobs())
            {
                if (item is CloudBlobDirectory dir)
                {
                    blobs.AddRange(GetBlockBlobFromDirectory(dir));
                }
                else if (item is CloudBlockBlob blockBlob)
                {
                    blobs.Add(blockBlob);
                }
            }

            return blobs;
        }

        /// <summary>
        /// Collects the starting directory and then every nested directory depth-first, each placed
        /// before its own subdirectories.
        /// </summary>
        private IEnumerable<CloudBlobDirectory> GetBlobDirFromDirectory(CloudBlobDirectory directory)
        {
            List<CloudBlobDirectory> blobDirs = new List<CloudBlobDirectory>();
            blobDirs.Add(directory);
            foreach (var item in directory.ListBlobs())
            {
                if (item is CloudBlobDirectory blobDir)
                {
                    blobDirs.AddRange(GetBlobDirFromDirectory(blobDir));
                }
            }

            return blobDirs;
        }
    }
}
