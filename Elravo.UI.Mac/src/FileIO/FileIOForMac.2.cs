/*
 * Implements the Mac file interface by forwarding most operations to one core FileIO instance,
 * with each call wrapped in SecurityScopedBookmarkService scopes for the paths it touches. Each
 * scope is created before the core call starts. It is disposed only after the awaited task
 * finishes, so a copy or move keeps both of its path scopes alive for the whole operation. The
 * folder-path helpers and the hash helper do their work directly and open no scope.
 */
using System;
using System.Threading.Tasks;
using Elravo.Common.ExecutionEnvironment;
using Elravo.UI.Mac.Services;

namespace Elravo.UI.Mac.FileIO
{
    public class FileIOForMac : IFileIO
    {
        /// <summary>
        /// One core instance serves every call on this object; this class adds only the scope
        /// handling around it.
        /// </summary>
        private readonly Elravo.Libraries.ExecutionEnvironment.FileIO coreFileIO = new Elravo.Libraries.ExecutionEnvironment.FileIO();

        public async Task<bool> CopyFile(string src, string dst)
        {
            // The await sits inside the using blocks, so disposal waits until the core copy
            // completes. Returning the task without awaiting it would dispose both scopes while
            // the copy was still running. The dst scope is disposed first, then src, in reverse
            // order of creation.
            using (new SecurityScopedBookmarkService(src, false))
            using (new SecurityScopedBookmarkService(dst, false))
            {
                // ConfigureAwait(false) lets the rest of the method, including disposal of the
                // scopes, continue off the caller's synchronization context.
                return await coreFileIO.CopyFile(src, dst).ConfigureAwait(false);
            }
        }

        public async Task<bool> CreateDirectory(string dir)
        {
            using (new SecurityScopedBookmarkService(dir, false))
            {
                return await coreFileIO.CreateDirectory(dir).ConfigureAwait(false);
            }
        }

        public async Task<bool> DeleteDirectory(string directoryPath, bool recursive = true)
        {
            using (new SecurityScopedBookmarkService(directoryPath, false))
            {
                return await coreFileIO.DeleteDirectory(directoryPath, recursive).ConfigureAwait(false);
            }
        }

        public async Task<bool> DeleteFile(string file)
        {
            using (new SecurityScopedBookmarkService(file, false))
            {
                return await coreFileIO.DeleteFile(file).ConfigureAwait(false);
            }
        }

        public async Task<object> Deserialize(string filename, FileAccessMode accessMode, Type type)
        {
            using (new SecurityScopedBookmarkService(filename, false))
            {
                return await coreFileIO.Deserialize(filename, accessMode, type).ConfigureAwait(false);
            }
        }

        public async Task<T> Deserialize<T>(string filename)
        {
            using (new SecurityScopedBookmarkService(filename, false))
            {
                return await coreFileIO.Deserialize<T>(filename).ConfigureAwait(false);
            }
        }

        public async Task<bool> DirectoryExists(string dir)
        {
            using (new SecurityScopedBookmarkService(dir, false))
            {
                return await coreFileIO.DirectoryExists(dir).ConfigureAwait(false);
            }
        }

        public async Task<bool> FileExists(string file)
        {
            using (new SecurityScopedBookmarkService(file, false))
            {
                return await coreFileIO.FileExists(file).ConfigureAwait(false);
            }
        }

        public async Task<bool> ApplicationExists(string path)
        {
            using (new SecurityScopedBookmarkService(path, false))
            {
                return await coreFileIO.ApplicationExists(path).ConfigureAwait(false);
            }
        }
        public async Task<System.IO.Stream> GetFileStream(string filePath, FileOpenMode openMode, FileAccessMode accessMode)
        {
            using (new SecurityScopedBookmarkService(filePath, false))
            {
                return await coreFileIO.GetFileStream(filePath, openMode, accessMode).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Builds the path synchronously and wraps it in an already completed task; for a temp
        /// directory path of /tmp/app this yields /tmp/app/Logs. A new DataStoreService is created
        /// on every call.
        /// </summary>
        public async Task<string> GetLogFolderPath()
        {
            const string LOG_FOLDER_PATH = "Logs";

            var dataStoreService = new DataStoreService();
            return await Task.FromResult(System.IO.Path.Combine(dataStoreService.GetTempDirectory().Path, LOG_FOLDER_PATH)).ConfigureAwait(false);
        }

        /// <summary>
        /// Follows the same pattern as GetLogFolderPath but runs synchronously and starts from the
        /// cache directory, giving &lt;cache&gt;/WorkflowCache.
        /// </summary>
        public string GetWorkflowCacheFolderPath()
        {
            const string CACHE_FOLDER_PATH = "WorkflowCache";

            var dataStoreService = new DataStoreService();
            return System.IO.Path.Combine(dataStoreService.GetCacheDirectory().Path, CACHE_FOLDER_PATH);
        }

        public async Task<bool> MoveFile(string src, string dst)
        {
            using (new SecurityScopedBookmarkService(src, false))
            using (new SecurityScopedBookmarkService(dst, false))
            {
                return await coreFileIO.MoveFile(src, dst).ConfigureAwait(false);
            }
        }

        public async Task Serialize<T>(string filename, T obj)
        {
            using (new SecurityScopedBookmarkService(filename, false))
            {
                await coreFileIO.Serialize<T>(filename, obj).ConfigureAwait(false);
            }
        }

        public async Task<bool> FolderWriteablity(string folderpath)
        {
            using (new SecurityScopedBookmarkService(folderpath, false))
            {
                return await coreFileIO.FolderWriteablity(folderpath).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Reads the whole file through MD5 and returns the 16 digest bytes as 32 lowercase hex
        /// characters, because x2 writes each byte as two digits with a leading zero (0x0A becomes
        /// 0a). FileShare.Read lets other readers open the file meanwhile but not writers.
        /// </summary>
        public string CalucHash(string filePath)
        {
            var fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

            //ハッシュ値を計算する
            var bs = md5.ComputeHash(fs);

            //リソースを解放する
            md5.Clear();
            fs.Close();

            //byte型配列を16進数の文字列に変換
            var result = new System.Text.StringBuilder();
            foreach (byte b in bs)
            {
                result.Append(b.ToString("x2"));
            }

            return result.ToString();
        }

    }
}
