/*
 * Adapts the shared core file I/O helper for macOS. Almost every file operation is forwarded
 * unchanged to one core FileIO instance, inside a SecurityScopedBookmarkService scope for each
 * path involved. Each scope is disposed only after the awaited core call has completed. The
 * remaining members build app-specific folder paths from the environment or DataStoreService, or
 * compute a file hash locally.
 */
using Elravo.Common.ExecutionEnvironment;
using Elravo.Libraries.Mac;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Services;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Elravo.UI.Mac.FileIO
{
    public class FileIOForMac : IFileIO
    {
        /// <summary>
        /// Single core instance that every forwarding method below delegates to; this class adds
        /// only the bookmark scopes around it.
        /// </summary>
        private Libraries.ExecutionEnvironment.FileIO coreFileIO = new Libraries.ExecutionEnvironment.FileIO();

        #region Copy/Del/Move 処理
        public async Task<bool> CopyFile(string src, string dst)
        {
            // Both paths get their own scope because source and destination can lie under
            // different bookmarked locations; the scopes are disposed in reverse order,
            // destination first.
            using (new SecurityScopedBookmarkService(src))
            using (new SecurityScopedBookmarkService(dst))
            {
                return await coreFileIO.CopyFile(src, dst);
            }
        }

        public async Task<bool> CreateDirectory(string dir)
        {
            using(new SecurityScopedBookmarkService(dir))
            {
                return await coreFileIO.CreateDirectory(dir);
            }            
        }

        public async Task<bool> DeleteDirectory(string directoryPath, bool recursive = true)
        {
            using(new SecurityScopedBookmarkService(directoryPath))
            {
                return await coreFileIO.DeleteDirectory(directoryPath, recursive);
            }            
        }

        public async Task<bool> DeleteFile(string file)
        {
            using(new SecurityScopedBookmarkService(file))
            {
                return await coreFileIO.DeleteFile(file);
            }            
        }

        [Obsolete]
        public async Task<object> Deserialize(string filename, FileAccessMode accessMode, Type type)
        {
            using(new SecurityScopedBookmarkService(filename))
            {
                return await coreFileIO.Deserialize(filename, accessMode, type);
            }            
        }

        public async Task<T> Deserialize<T>(string filename)
        {
            using(new SecurityScopedBookmarkService(filename))
            {
                return await coreFileIO.Deserialize<T>(filename);
            }            
        }

        public async Task<bool> DirectoryExists(string dir)
        {
           using (new SecurityScopedBookmarkService(dir))
           {
                return await coreFileIO.DirectoryExists(dir);
           }
        }

        public async Task<bool> FileExists(string file)
        {
            using (new SecurityScopedBookmarkService(file))
            {
                return await coreFileIO.FileExists(file);
            }            
        }

        public async Task<bool> ApplicationExists(string path)
        {
            // Goes through the same bookmark scope as the other methods, because the application
            // path contains ".app" and is handled like a directory.
            using (new SecurityScopedBookmarkService(path)) //パスに.appが含まれるため、ディレクトリのブックマークで実行する
            {
                return await coreFileIO.ApplicationExists(path);
            }
        }

        public async Task<Stream> GetFileStream(string filePath, Elravo.Common.ExecutionEnvironment.FileOpenMode openMode, FileAccessMode accessMode)
        {
            using (new SecurityScopedBookmarkService(filePath))
            {
                return await coreFileIO.GetFileStream(filePath, openMode, accessMode);
            }            
        }
        #endregion

        /// <summary>
        /// Creates only the LocalApplicationData folder if it is missing; the returned path adds
        /// "FX" and "iPS" below it, and those subfolders are not created here.
        /// </summary>
        public async Task<string> GetLocalAppDataDirPath()
        {
            try
            {
                string localApplicationData = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                // Uses this class's own DirectoryExists and CreateDirectory, so both checks also
                // run inside a bookmark scope.
                if (!await DirectoryExists(localApplicationData))
                {
                    // LocalApplicationDataのディレクトリが存在していない場合は、作成する
                    await CreateDirectory(localApplicationData);
                }

                return await Task.FromResult(Path.Combine(localApplicationData, "FX", "iPS"));
                
            }
            catch (Exception e)
            {
                // Any failure, including from the existence check or directory creation, is
                // rethrown as ElravoAppException with the original exception kept as the inner
                // exception.
                throw new ElravoAppException("FileIOForMac GetLocalAppDataDirPath Failed", e);
            }
        }

        /// <summary>
        /// Returns "Logs" under the DataStoreService temp directory, without checking that the
        /// folder exists.
        /// </summary>
        public async Task<string> GetLogFolderPath()
        {
            const string logFolder = "Logs";
            var service = new DataStoreService();
            return await Task.FromResult(Path.Combine(service.GetTempDirectory().Path, logFolder)).ConfigureAwait(false);
        }

        /// <summary>
        /// Synchronous, unlike the other path getters; returns "WorkflowCache" under the
        /// DataStoreService cache directory, without creating it.
        /// </summary>
        public string GetWorkflowCacheFolderPath()
        {
            const string workflowCacheFolder = "WorkflowCache";            
            var service = new DataStoreService();
            return Path.Combine(service.GetCacheDirectory().Path, workflowCacheFolder);
        }

        public async Task<bool> MoveFile(string src, string dst)
        {
            using (new SecurityScopedBookmarkService(src))
            using (new SecurityScopedBookmarkService(dst))
            {
                return await coreFileIO.MoveFile(src, dst);
            }            
        }

        public async Task Serialize<T>(string filename, T obj)
        {
            using(new SecurityScopedBookmarkService(filename))
            {
                await coreFileIO.Serialize(filename, obj);
            }            
        }

        public async Task<bool> FolderWriteablity(string folderpath)
        {
            using(new SecurityScopedBookmarkService(folderpath))
            {
                return await coreFileIO.FolderWriteablity(folderpath).ConfigureAwait(false);
            }            
        }

        /// <summary>
        /// ファイルのハッシュを計算する
        /// </summary>
        public string CalucHash(string filePath)
        {
            // ファイル読み
            var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            // MD5 yields 16 bytes, so the returned string is always 32 lowercase hex characters.
            var algo = new System.Security.Cryptography.MD5CryptoServiceProvider();
            var hash = algo.ComputeHash(fileStream);
            algo.Clear();
            fileStream.Close();

            // Hash値を文字列に変換
            var s = new StringBuilder();
            foreach (byte b in hash)
            {
                // "x2" writes each byte as two lowercase hex digits with a leading zero, so byte
                // 0x0A becomes "0a" and 0xFF becomes "ff".
                s.Append(b.ToString("x2"));
            }

            return s.ToString();

        }

        /// <summary>
        /// This macOS implementation has no app data directory, so any caller gets
        /// NotSupportedException.
        /// </summary>
        public Task<string> GetAppDataDirPath()
        {
            throw new NotSupportedException();
        }
    }
}
