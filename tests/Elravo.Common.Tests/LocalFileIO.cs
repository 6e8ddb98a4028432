/*
 * Implements the program's file and environment interfaces directly over System.IO, with
 * everything under a per-process temporary Root. Each async method does its work synchronously and
 * returns an already-completed task. The boolean results are always true, and System.IO exceptions
 * reach the caller in place of a false result.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Newtonsoft.Json;

namespace Elravo.Common.Tests
{
    /// <summary>
    /// Test double: the file access and environment that a front end registers, over System.IO in one folder.
    /// </summary>
    public class LocalFileIO : IFileIO, IExecutionEnvironmentInfo
    {
        /// <summary>
        /// The process ID in the folder name keeps simultaneous test processes apart.
        /// </summary>
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "elravo-common-tests-" + Environment.ProcessId);

        public Task<bool> CreateDirectory(string dir) { Directory.CreateDirectory(dir); return Task.FromResult(true); }
        public Task<bool> DirectoryExists(string dir) => Task.FromResult(Directory.Exists(dir));
        public Task<bool> DeleteFile(string file) { File.Delete(file); return Task.FromResult(true); }
        public Task<bool> DeleteDirectory(string directoryPath, bool recursive = true) { Directory.Delete(directoryPath, recursive); return Task.FromResult(true); }
        public Task<bool> FileExists(string file) => Task.FromResult(File.Exists(file));
        public Task<bool> ApplicationExists(string file) => Task.FromResult(File.Exists(file));
        public Task<bool> MoveFile(string src, string dst) { File.Move(src, dst); return Task.FromResult(true); }
        /// <summary>
        /// File.Copy without overwrite throws when the destination already exists.
        /// </summary>
        public Task<bool> CopyFile(string src, string dst) { File.Copy(src, dst); return Task.FromResult(true); }
        public Task<Stream> GetFileStream(string filePath, FileOpenMode openMode, FileAccessMode accessMode)
        {
            // Append, Create and Open map to the FileMode of the same name, and any other mode
            // opens or creates the file. Access is Read or Write as asked, otherwise ReadWrite.
            var mode = openMode == FileOpenMode.Append ? FileMode.Append : openMode == FileOpenMode.Create ? FileMode.Create : openMode == FileOpenMode.Open ? FileMode.Open : FileMode.OpenOrCreate;
            var access = accessMode == FileAccessMode.Read ? FileAccess.Read : accessMode == FileAccessMode.Write ? FileAccess.Write : FileAccess.ReadWrite;
            // The sharing flags let others read, write or delete the file while this stream is
            // open.
            return Task.FromResult<Stream>(new FileStream(filePath, mode, access, FileShare.ReadWrite | FileShare.Delete));
        }
        public Task<string> GetLocalAppDataDirPath() => Task.FromResult(Root);
        public Task<string> GetLogFolderPath() => Task.FromResult(Path.Combine(Root, "Log"));
        public string GetWorkflowCacheFolderPath() => Path.Combine(Root, "Cache");
        public Task<object> Deserialize(string filename, FileAccessMode accessMode, Type type) => Task.FromResult(JsonConvert.DeserializeObject(File.ReadAllText(filename), type));
        public Task<T> Deserialize<T>(string filename) => Task.FromResult(JsonConvert.DeserializeObject<T>(File.ReadAllText(filename)));
        public Task Serialize<T>(string filename, T obj) { File.WriteAllText(filename, JsonConvert.SerializeObject(obj)); return Task.CompletedTask; }
        /// <summary>
        /// Writability is judged only by whether the folder exists.
        /// </summary>
        public Task<bool> FolderWriteablity(string folderpath) => Task.FromResult(Directory.Exists(folderpath));
        /// <summary>
        /// Returns the path itself in place of a hash.
        /// </summary>
        public string CalucHash(string filePath) => filePath;

        public PlatformInfo GetPlatformInfo() => new PlatformInfo("Linux", "1", "0", "cpu", "0", new System.Collections.Generic.List<string>());
        public UserInfo GetUserInfo() => new UserInfo("user", "en-US", "en", "host", false);
        public PlatformCode GetPlatformCode => PlatformCode.Windows;
    }
}
