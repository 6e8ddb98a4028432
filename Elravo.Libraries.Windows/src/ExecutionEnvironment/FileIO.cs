using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.DI;

namespace Elravo.Libraries.Windows.ExecutionEnvironment {
    /// <summary>
    /// Class to manage file IO operation
    /// </summary>
    public class FileIO : IFileIO {

        /// <summary>
        /// Maps the app's own open modes to System.IO modes so callers never depend on FileMode
        /// directly.
        /// </summary>
        private static readonly Dictionary<FileOpenMode, FileMode> FileModeTable = new Dictionary<FileOpenMode, FileMode>() {
            {FileOpenMode.FileOpen, FileMode.Open},
            {FileOpenMode.FileOpenOrCreate, FileMode.OpenOrCreate},
            {FileOpenMode.FileCreate, FileMode.Create },
            {FileOpenMode.FileAppend, FileMode.Append }
        };

        private static readonly Dictionary<FileAccessMode, FileAccess> FileAccessModeTable = new Dictionary<FileAccessMode, FileAccess>() {
            {FileAccessMode.FileRead, FileAccess.Read},
            {FileAccessMode.FileReadWrite, FileAccess.ReadWrite},
            {FileAccessMode.FileWrite, FileAccess.Write }
        };

        /// <summary>
        /// Create a new directory.
        /// </summary>
        /// <param name="dir">Directory path</param>
        public async Task<bool> CreateDirectory(string dir) {
            // SCHEDULE COOPERATION @  2014-11-08 -----------------------------
            // In case, directory path it too long, the exception is propagated.
            // ---------------------------------------------------------------
            await Task.Run(() => {
                // The returned DirectoryInfo is discarded; success is signalled only by not
                // throwing, so the method never returns false.
                _ = Directory.CreateDirectory(dir);
            });
            return true;
        }

        /// <summary>
        /// Check whether the directory exists.
        /// </summary>
        /// <param name="dir">Directory path</param>
        public async Task<bool> DirectoryExists(string dir) {

            // Runs synchronously on the caller's thread; only the result is wrapped in a task.
            return await Task.FromResult(Directory.Exists(dir));
        }


        /// <summary>
        /// Delete the specified file.
        /// </summary>
        /// <param name="file">File path</param>
        /// <returns>True when the deletion has completed</returns>
        public async Task<bool> DeleteFile(string file) {

            await Task.Run(() => {
                // File.Delete does not throw when the file is absent, so this returns true for a
                // path that never existed.
                File.Delete(file);

            });

            return true;
            
        }

        /// <summary>
        /// Delete a specified directory.
        /// </summary>
        /// <param name="directoryPath">Directory path</param>
        /// <param name="recursive">Recursive deleting flag.
        /// If True, sub-directories will be also deleted.
        /// </param>
        /// <returns>True when the deletion has completed or the directory does not exist</returns>
        public async Task<bool> DeleteDirectory(string directoryPath, bool recursive = true) {
            // A missing directory counts as success, so callers may delete the same path twice; a
            // non-empty directory throws when recursive is false.
            if(await  DirectoryExists(directoryPath)) {
                await Task.Run(() => {
                    Directory.Delete(directoryPath, recursive);

                });
            }

            return true;
        }

        /// <summary>
        /// Check if file exists.
        /// </summary>
        /// <param name="file">File path</param>
        /// <returns>True - file exists, False - otherwise</returns>
        public async Task<bool> FileExists(string file) {
            return await Task.Run(() => {
                return File.Exists(file);
            });
        }

        /// <summary>
        /// Check if application exists.
        /// </summary>
        /// <param name="file">File path</param>
        /// <returns>True - file exists, False - otherwise</returns>
        public async Task<bool> ApplicationExists(string file) {
            return await FileExists(file);
        }
       
        /// <summary>
        /// Move a specified file to another location async
        /// </summary>
        /// <param name="src">full source path</param>
        /// <param name="dst">full destination path</param>
        /// <returns>true : success false : noFile</returns>
        public async Task<bool> MoveFile(string src, string dst) {
            // The existence check and the move run on the same pool thread, so the destination
            // folder is created before File.Move; File.Move still throws if dst already exists.
            return await Task.Run(async () => {
                if(File.Exists(src)) {
                    string dstDir = Path.GetDirectoryName(dst);
                    // CreateDirectory does nothing when the folder already exists, so calling it
                    // each time is harmless.
                    await CreateDirectory(dstDir);

                    File.Move(src, dst);
                }else {
                    return false;
                }
                return true;
            });
        }

        /// <summary>
        /// Get file stream.
        /// </summary>
        /// <param name="filePath">file path</param>
        /// <param name="openMode">FileOpenMode</param>
        /// <param name="accessMode">FileAccessMode</param>
        /// <returns>stream object</returns>
        public async Task<Stream> GetFileStream(string filePath, FileOpenMode openMode, FileAccessMode accessMode) {
            return await Task.Run(() => {
                // The table lookups throw KeyNotFoundException for an enum value not listed in
                // FileModeTable or FileAccessModeTable. The caller owns the returned stream and
                // must dispose it.
                return new FileStream(filePath,
                    FileModeTable[openMode],
                    FileAccessModeTable[accessMode]);
            });
        }

        public string GetApplicationFolder()
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            // The assembly location can be empty for assemblies loaded from bytes, in which case
            // GetDirectoryName returns null.
            if (myAssembly != null)
            {
                return Path.GetDirectoryName(myAssembly.Location);
            }

            return string.Empty;
        }

        /// <summary>
        /// Get local app data directory
        /// </summary>
        /// <returns>local app data directory</returns>
        public async Task<string> GetLocalAppDataDirPath() {
            try {
                var localAppDataDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                // Only the base local app data folder is ensured; the Contoso\iPS subfolder in the
                // returned path is not created here.
                if(!await DirectoryExists(localAppDataDir)) {
                    await CreateDirectory(localAppDataDir);
                }

                return await Task.FromResult(Path.Combine(localAppDataDir, "Contoso", "iPS"));
            }catch(Exception ex) {
                throw ElravoCoreException.ConvertToElravoCoreException(ex,
                    FunctionCode.FileIO, MajorCode.Undefined, MinorCode.Success);
            }
        }

        /// <summary>
        /// Get the log file folder path
        /// </summary>
        /// <returns></returns>
        public virtual async Task<string> GetLogFolderPath() {
            // Builds the same base path as GetLocalAppDataDirPath plus Logs, without creating any
            // folder.
            return await Task.FromResult(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Contoso", "iPS", "Logs"));
        }

        /// <summary>
        /// Deserialize the specified file to an object.
        /// </summary>
        /// <param name="filename">file path</param>
        /// <param name="fileAccessMode">File Access mode</param>
        /// <param name="type">Type of the object.</param>
        /// <returns>deserialized object</returns>
        public async Task<object> Deserialize(string filename, FileAccessMode fileAccessMode, Type type) {
            object obj = null;
            try {
                await Task.Run(() => {
                    var deserializer = new XmlSerializer(type);
                    // The file must already exist because FileMode.Open is used; opening with the
                    // given access mode lets callers request ReadWrite to hold a stricter lock.
                    using(var fs = new FileStream(filename, FileMode.Open, FileAccessModeTable[fileAccessMode])) {
                        obj = deserializer.Deserialize(fs);
                    }
                });
              
            }catch(Exception ex) {
                throw ElravoCoreException.ConvertToElravoCoreException(ex,
                    FunctionCode.ExecutionEnvironmentInfo, MajorCode.Undefined, MinorCode.Success);
            }

            // Returns null only if the XML deserializes to null; read or format errors are thrown
            // as ElravoCoreException.
            return obj;
        }

        /// <summary>
        /// Deserialize the serialized XML into object.
        /// </summary>
        /// <param name="filename">XML file path</param>
        /// <typeparam name="T">Type to convert</typeparam>
        /// <returns>deserialized object</returns>
        public async Task<T> Deserialize<T>(string filename) {
            // The cast throws InvalidCastException if the file holds a different root type than T.
            return (T)await Deserialize(filename, FileAccessMode.FileRead, typeof(T));
        }

        /// <summary>
        /// serialize the specified file.
        /// </summary>
        /// <param name="filename">file path to save the serialized XML</param>
        /// <param name="obj">serializing object</param>
        /// <typeparam name="T">Serializing object type</typeparam>
        public async Task Serialize<T>(string filename, T obj) {
            try {
                await Task.Run(() => {
                    // Uses the runtime type of obj rather than T, so a derived object is written
                    // with its own element layout; a null obj throws here and is wrapped below.
                    var creator = new XmlSerializer(obj.GetType());
                    // FileMode.Create truncates an existing file, so a failure during Serialize
                    // can leave it partly written.
                    using(var fs = new FileStream(filename, FileMode.Create, FileAccess.Write)) {
                        creator.Serialize(fs, obj);
                    }
                });

            }catch(Exception ex) {
                throw ElravoCoreException.ConvertToElravoCoreException(ex,
                    FunctionCode.ExecutionEnvironmentInfo, MajorCode.Undefined, MinorCode.Success);
            }
        }

        /// <summary>
        /// Copy a file from src to dst async
        /// </summary>
        /// <param name="src">full source path</param>
        /// <param name="dst">full destination path</param>
        /// <returns>true : success false : noFile</returns>
        public async Task<bool> CopyFile(string src, string dst) {
            // Same order as MoveFile: the destination folder is created first, and File.Copy
            // throws if dst already exists because overwrite is not requested.
            return await Task.Run(async () => {
                if(File.Exists(src)) {
                    var dstDir = Path.GetDirectoryName(dst);
                    await CreateDirectory(dstDir);

                    File.Copy(src, dst);
                }else {
                    return false;
                }
                return true;
            });
        }

        /// <summary>
        /// file writeability check
        /// </summary>
        /// <param name="folderpath">full path</param>
        /// <returns>writable or not</returns>
        public async Task<bool> FolderWriteablity(string folderpath) {

            try {
                // Probe by moving a fresh temp file into the folder and deleting it there; any
                // failure drops to the outer catch, which falls back to the folder's access rules
                // instead of failing outright.
                await LogOutput.LogWriteAsync(LogOutput.Event.StartMethod, $"In FolderWriteAbility {folderpath}", LogOutput.TypeMethodTrace).ConfigureAwait(false);
                // Try writing a temp file in the output folder
                var tempFile = Path.GetTempFileName();

                try {
                    try {
                        //check if the folder exists
                        if(await DirectoryExists(folderpath).ConfigureAwait(false)) {

                            var destTempFile = Path.Combine(folderpath, Path.GetFileName(tempFile));
                            var completed = await MoveFile(tempFile, destTempFile);
                            if(completed) {

                                //Move completed
                                completed = await DeleteFile(destTempFile);
                                await LogOutput.LogWriteAsync(LogOutput.Event.StartMethod, $"Output Directory is writable",
                                    LogOutput.TypeMethodTrace, objects: new[] { tempFile, destTempFile }).ConfigureAwait(false);

                            }else {
                                // If the move reports no source file, deleting the temp path is
                                // still attempted; the finally block checks existence again before
                                // its own delete.
                                await DeleteFile(tempFile);
                            }
                        }else {
                            // A missing folder is reported as an exception rather than false, so
                            // it also ends up in the access-rule fallback below, where reading the
                            // ACL of the missing folder normally fails and yields false.
                            throw new ElravoCoreException(ElravoCoreErrorCode.IoDirNotFound);
                        }

                    }catch(Exception ex) {

                        // Every failure inside the probe, including the folder-not-found case
                        // above, is rethrown as a ElravoCoreException so the outer catch treats
                        // them alike.
                        throw ElravoCoreException.ConvertToElravoCoreException(ex,
                            FunctionCode.FileIO, MajorCode.Undefined, MinorCode.Success);

                    }
                }finally {
                    // Temp file needs clean-up.
                    if(RDI.IsRegistered<IFileIO>()) {
                        var fileIo = RDI.Resolve<IFileIO>();
                        var isExists = await fileIo.FileExists(tempFile);
                        if(isExists) {
                            await fileIo.DeleteFile(tempFile);
                        }
                    }
                }
            }catch(Exception errException) {
                try {
                    await LogOutput.LogWriteAsync(LogOutput.Event.StartMethod, $"In FolderWriteAbility {errException.Message}", LogOutput.TypeMethodTrace,
                        objects: new object[] { folderpath, errException }).ConfigureAwait(false);

                    var directoryInfo = new DirectoryInfo(folderpath).GetAccessControl();
                    var rules = directoryInfo.GetAccessRules(true, true, typeof(SecurityIdentifier));
                    var identity = WindowsIdentity.GetCurrent();
                    var writeRules = rules.Cast<FileSystemAccessRule>().Where(rule =>
                        (rule.FileSystemRights & FileSystemRights.WriteData) != 0 &&
                        (rule.IdentityReference.Equals(identity.User) || (identity.Groups != null && identity.Groups.Contains(rule.IdentityReference)))).ToList();
                    // An Allow rule granting write data to the current user or one of its groups
                    // reports the folder writable, unless a matching Deny rule takes write away.
                    if(writeRules.Any(rule => rule.AccessControlType == AccessControlType.Allow) &&
                        !writeRules.Any(rule => rule.AccessControlType == AccessControlType.Deny)) {
                       
                        await LogOutput.LogWriteAsync(LogOutput.Event.StartMethod, $"Output Directory is writable by Access Rule", LogOutput.TypeMethodTrace, objects: new object[] { rules }).ConfigureAwait(false);
                        return true;
                    }

                }catch(UnauthorizedAccessException ex) {
                    await LogOutput.LogWriteAsync(LogOutput.Event.StartMethod, $"In FolderWriteAbility with AccessControl {ex.Message}",
                        LogOutput.TypeMethodTrace, objects: new object[] { folderpath, ex }).ConfigureAwait(false);
                    return false;
                }catch(Exception ex) {
                    await LogOutput.LogWriteAsync(LogOutput.Event.StartMethod, $"In FolderWriteAbility with AccessControl {ex.Message}",
                        LogOutput.TypeMethodTrace, objects: new object[] { folderpath, ex }).ConfigureAwait(false);
                    return false;
                }
                await LogOutput.LogWriteAsync(LogOutput.Event.StartMethod, "Output Directory is NOT writable by Access Rule", LogOutput.TypeMethodTrace).ConfigureAwait(false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Generate hash from a file.
        /// </summary>
        /// <param name="filePath">file path</param>
        /// <returns></returns>
        public string CalucHash(string filePath) {
            // FileShare.Read lets other readers open the file while it is hashed but blocks
            // writers.
            var stream = new System.IO.FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            var md5 = new MD5CryptoServiceProvider();
            var hashValue = md5.ComputeHash(stream);
            md5.Clear();
            stream.Close();

            var sb = new StringBuilder();
            foreach(var t in hashValue) {
                // Each byte becomes two lowercase hex digits, so the 16-byte MD5 result gives a
                // 32-character string, e.g. byte 10 becomes "0a".
                sb.Append(t.ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary> Gets the workflowcache folder path. </summary>
        /// <returns> The workflowcache folder path. </returns>
        public string GetWorkflowCacheFolderPath() {
            string workflowCacheFilePath = null;
            try {
                // The cache lives under the user's temp folder, so it can be cleared by the system
                // or by cleanup tools between runs.
                workflowCacheFilePath = Path.Combine(Path.GetTempPath(), "workflowcache");
                if(!Directory.Exists(workflowCacheFilePath)) {
                    Directory.CreateDirectory(workflowCacheFilePath);
                }
            }catch(Exception exp) {
                throw ElravoCoreException.ConvertToElravoCoreException(exp,
                    FunctionCode.ExecutionEnvironmentInfo,
                    MajorCode.Undefined, MinorCode.Success);
            }

            return workflowCacheFilePath;
        }

    }
}
