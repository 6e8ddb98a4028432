/*
 * Wraps the CYROVIA file and serializer calls behind IFileIO, and most methods turn any exception
 * they catch into an ElravoCoreException tagged FunctionCode.Common_ElravoCore. Two private switch
 * helpers translate the open and access modes before a stream is opened. Copy and move share one
 * routine that checks both paths, copies through two streams and, for a move, then deletes the
 * source. FolderWriteablity probes a folder by moving a temporary file into it and, if that probe
 * throws, falls back to the folder's Windows access rules. The remaining members build paths under
 * local application data and the temp folder, or hash a file with MD5.
 */
using CYROVIA;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using FileAccess= PCLStorage.FileAccess;
using SystemFileAccess=System.IO.FileAccess;
using FileOpenMode= Elravo.Common.ExecutionEnvironment.FileOpenMode;
using FileAccessMode= Elravo.Common.ExecutionEnvironment.FileAccessMode;
using Event = Elravo.Common.Log.LogOutput.Event;
using LogOutput = Elravo.Common.Log.LogOutput;


namespace Elravo.Libraries.ExecutionEnvironment
{
    /// <summary>
    /// Holds no fields, so each call works only from its arguments and the file system.
    /// </summary>
    public class FileIO : IFileIO
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FileIO() { }

        /// <summary>
        /// Create the folder with the designated folder name and path
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public async Task<bool> CreateDirectory(string dir) {
            try {
                await CYROVIA.FileIO.CreateFolderAsync(dir);
            }
            catch (Exception e) {
                // Every failure, including one thrown by the folder call, reaches the caller as a
                // ElravoCoreException.
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common_ElravoCore);
            }
            // Success is only ever reported as true; a failure arrives as an exception rather than
            // false.
            return true;
        }

        /// <summary>
        /// With recursive left at its default of true, the folder is deleted without looking at its
        /// contents.
        /// </summary>
        public async Task<bool> DeleteDirectory(string directoryPath, bool recursive = true) {
            try {
                // A non-recursive delete first lists the folder's files and subfolders so that a
                // non-empty folder is refused before anything is removed.
                if (recursive == false) {
                    var folder = await CYROVIA.FileIO.GetFolderAsync(directoryPath);

                    var files = await folder.GetFilesAsync();
                    var folders = await folder.GetFoldersAsync();

                    // A folder holding one file and no subfolders gives a Count of 1 here, so the
                    // IOException is thrown and the folder stays.
                    if (files?.Count != 0 || folders?.Count != 0) {
                        throw new IOException("the Directory has some contents.");
                    }
                }
                // delete Directory.
                await CYROVIA.FileIO.DeleteFolder(directoryPath);
            }
            catch (Exception e) {
                // This also converts the IOException raised above for a non-empty folder.
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common_ElravoCore);
            }
            return true;  // Notify successfully deleted
        }

        /// <summary>
        /// Returns true when the delete call completes; a failed delete surfaces as an exception,
        /// not as false.
        /// </summary>
        public async Task<bool> DeleteFile(string file) {
            try {
                await CYROVIA.FileIO.Delete(file);
                return true;
            }
            catch (Exception e) {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common_ElravoCore);
            }
        }

        /// <summary>
        /// Builds a closed generic call at run time, so a caller that only holds a Type object can
        /// still reach Deserialize&lt;T&gt;.
        /// </summary>
        [Obsolete]
        public async Task<Object> Deserialize(string filename, FileAccessMode accessMode, Type type) {
            try {
                // The private DeserializeHelper is looked up by name, closed over the given type,
                // invoked with the file name, and its Task<object> result is awaited.
                return await (Task<Object>)(this.GetType().GetMethod("DeserializeHelper", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).MakeGenericMethod(new Type[] { type }).Invoke(this, new Object[] { filename }));
            }
            catch (Exception e) {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common_ElravoCore);
            }
        }

        /// <summary>
        /// Awaits the typed result and returns it as object, so the reflective call above can cast
        /// its result to Task&lt;object&gt; for any T.
        /// </summary>
        private async Task<object> DeserializeHelper<T>(string filename) {
            return await Deserialize<T>(filename);
        }

        /// <summary>
        /// Reads the named file as XML and builds a T from it through the CYROVIA serializer.
        /// </summary>
        public async Task<T> Deserialize<T>(string filename) {
            try {
                return await CYROVIA.Serializer.DeserializeFromXmlAsync<T>(filename);
            }
            catch (Exception e) {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common_ElravoCore);
            }
        }

        public async Task<bool> DirectoryExists(string dir) {
            try {
                return await CYROVIA.FileIO.FolderExistsAsync(dir);
            }
            catch (Exception e) {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common_ElravoCore);
            }
        }

        public async Task<bool> FileExists(string file) {
            try {
                return await CYROVIA.FileIO.FileExistsAsync(file);
            }
            catch (Exception e) {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common_ElravoCore);
            }
        }

        /// <summary>
        /// Passes the name to CYROVIA.FileIO.ApplicationExistsAsync, the same way FileExists passes
        /// a file path.
        /// </summary>
        public async Task<bool> ApplicationExists(string file) {
            try {
                return await CYROVIA.FileIO.ApplicationExistsAsync(file);
            }
            catch (Exception e) {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common_ElravoCore);
            }
        }

        /// <summary>
        /// The requested modes are translated first, the stream is opened, and for Append its
        /// position is moved to the end before it is handed back.
        /// </summary>
        public async Task<Stream> GetFileStream(string filePath, FileOpenMode openMode, FileAccessMode accessMode) {
            try {
                // For example, FileOpenMode.Create becomes CreateOrAppend and FileAccessMode.Write
                // becomes ReadAndWrite.
                var fileMode = ConvertFileOpenModeToCYROVIAFileMode(openMode);
                var pclsFileAccess = ConvertFileAccessModeToPCLSFileAccess(accessMode);

                var stream = await CYROVIA.FileIO.OpenAsync(filePath, fileMode, pclsFileAccess);

                // Seek position to end of file, when append mode.
                if (openMode == FileOpenMode.Append) {
                    // Append maps to OpenOrCreateForAppending below, which creates a missing file
                    // and already opens at the end; this seek keeps writes there.
                    stream.Seek(0, SeekOrigin.End);
                }
                // The caller owns the returned stream and must dispose it, as MoveorCopyFileProc
                // does with its using blocks.
                return stream;
            }
            catch (Exception e) {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common_ElravoCore);
            }
        }

        /// <summary>
        /// Only the base local application data folder is checked and created; the returned
        /// subfolder path is neither checked nor created here.
        /// </summary>
        public async Task<string> GetLocalAppDataDirPath() {
            try {
                var localAppDataDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (await CYROVIA.FileIO.FolderExistsAsync(localAppDataDir) == false) {
                    await CYROVIA.FileIO.CreateFolderAsync(localAppDataDir);
                }
                // Task.FromResult wraps a value that is already computed, so awaiting it returns
                // the combined path at once.
                return await Task.FromResult(System.IO.Path.Combine(localAppDataDir, "ExampleVendor", "iPS"));
            }
            catch (Exception e) {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common_ElravoCore);
            }
        }

        /// <summary>
        /// Builds the same path as GetLocalAppDataDirPath with a Logs folder added; again only the
        /// base folder is created.
        /// </summary>
        public async Task<string> GetLogFolderPath() {
            try {
                var localAppDataDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (await CYROVIA.FileIO.FolderExistsAsync(localAppDataDir) == false) {
                    await CYROVIA.FileIO.CreateFolderAsync(localAppDataDir);
                }
                return await Task.FromResult(System.IO.Path.Combine(localAppDataDir, "ExampleVendor", "iPS", "Logs"));
            }
            catch (Exception e) {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common_ElravoCore);
            }
        }

        /// <summary>
        /// Runs synchronously and blocks on the async folder calls with Result and Wait.
        /// </summary>
        public string GetWorkflowCacheFolderPath() {
            string workflowcachefolder = null;
            try {
                workflowcachefolder = Path.Combine(System.IO.Path.GetTempPath(), "workflowcache");
                // The folder is created only if it is missing, so repeated calls return the same
                // existing path.
                if (CYROVIA.FileIO.FolderExistsAsync(workflowcachefolder).Result == false) {
                    CYROVIA.FileIO.CreateFolderAsync(workflowcachefolder).Wait();
                }
            }
            catch (Exception e) {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common_ElravoCore);
            }
            return workflowcachefolder;
        }

        /// <summary>
        /// Copying leaves the source in place; the destination must not already exist.
        /// </summary>
        public async Task<bool> CopyFile(string src, string dst) {
            return await MoveorCopyFileProc(src, dst, false).ConfigureAwait(false);
        }

        public async Task<bool> MoveFile(string src, string dst) {
            return await MoveorCopyFileProc(src, dst, true).ConfigureAwait(false);
        }

        /// <summary>
        /// Move file or copy file.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="IsMove"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="IOException"></exception>
        /// <exception cref="ElravoCoreException"></exception>
        private async Task<bool> MoveorCopyFileProc(string src, string dst, bool IsMove = true) {
            // The checks run in order: both paths present, source present, destination absent.
            // Only then is any file opened.
            try {

                if (src == null || dst == null) {
                    throw new ArgumentNullException("File path is null.");
                }

                if (await FileExists(src).ConfigureAwait(false) == false) {
                    throw new System.IO.IOException("source file does not exist.");
                }

                // Refusing an existing destination means the Create mode below, which maps to
                // CreateOrAppend, always starts from a new empty file.
                if (await FileExists(dst).ConfigureAwait(false) == true) {
                    throw new System.IO.IOException("destination path already exists.");
                }

                // The source is opened read-only and the destination with write access; both
                // streams are closed by the using blocks before any delete happens.
                using (Stream srcStream = await GetFileStream(src, FileOpenMode.Open, FileAccessMode.Read).ConfigureAwait(false)) {
                    using (Stream dstStream = await GetFileStream(dst, FileOpenMode.Create, FileAccessMode.Write).ConfigureAwait(false)) {
                        srcStream.CopyTo(dstStream);
                    }
                }
                // The source is deleted only after the copy has finished and both streams are
                // closed.
                if (IsMove == true) {
                    if (!await DeleteFile(src)) {
                        await DeleteFile(dst).ConfigureAwait(false);
                        throw new System.IO.IOException("Cannot move source file.");
                    }
                }
                return true;
            }
            catch (Exception e) {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common_ElravoCore);
            }
        }

        /// <summary>
        /// Writes obj to the named file as XML through the CYROVIA serializer.
        /// </summary>
        public async Task Serialize<T>(string filename, T obj) {
            try {
                await CYROVIA.Serializer.SerializeAsXmlAsync<T>(filename, obj);
            }
            catch (Exception e) {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common_ElravoCore);
            }
        }

        /// <summary>
        /// Anything that is not a write mode, Read included, falls through to read-only access.
        /// </summary>
        private FileAccess ConvertFileAccessModeToPCLSFileAccess(FileAccessMode mode) {
            switch (mode) {
                case FileAccessMode.ReadWrite:
                case FileAccessMode.Write:
                case FileAccessMode.Write_Allow_Sharing:
                    // ReadWrite and both write modes open for read and write. The sharing variant
                    // is given no different access here.
                    return FileAccess.ReadAndWrite;

                default: // Read
                    return FileAccess.Read;
            }
        }

        /// <summary>
        /// Translates the caller's open mode into the CYROVIA file mode that OpenAsync expects.
        /// </summary>
        private CYROVIA.FileIO.FileMode ConvertFileOpenModeToCYROVIAFileMode(FileOpenMode mode) {
            switch (mode) {
                case FileOpenMode.OpenOrCreate:
                case FileOpenMode.Append:
                    // OpenOrCreate and Append map to a mode that appends to an existing file rather
                    // than truncating it, and creates a missing one.
                    return CYROVIA.FileIO.FileMode.OpenOrCreateForAppending;
                // Create is paired with CreateOrAppend; MoveorCopyFileProc relies on the
                // destination being absent so that the file starts empty.
                case FileOpenMode.Create:
                    return CYROVIA.FileIO.FileMode.CreateOrAppend;
                default: // Open
                        // Any mode not named above opens an existing file.
                        return CYROVIA.FileIO.FileMode.Open;
            }
        }

        /// <summary>
        /// Check Folderwritability
        /// </summary>
        /// <param name="folderpath"></param>
        /// <returns></returns>
        public async Task<bool> FolderWriteablity(string folderpath) {
            // The inner try/finally does the practical write probe; any exception that reaches the
            // outer catch, from the setup or from the probe, triggers the access-rule check
            // instead.
            try {
                await LogOutput.LogWriteAsync(Event.None, $"In FolderWriteAbility {folderpath}").ConfigureAwait(false);

                // GetTempFileName creates an empty file in the temp folder and returns its path;
                // this is the file the probe moves around.
                var tmpfilename = Path.GetTempFileName();
                // The random name is reused both inside the private work folder and in the target
                // folder.
                var randomFilename = Path.GetRandomFileName();

                // create temp folder for work.
                var tmpdir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                // A new work folder named by a GUID in "N" form (32 hex digits, no hyphens) keeps
                // the probe file apart from other temp files.
                await CreateDirectory(tmpdir);
                var destfilename = Path.Combine(tmpdir,randomFilename);
                // Staging the file in the work folder lets the finally block clean it up by
                // deleting that folder.
                await MoveFile(tmpfilename, destfilename);

                // Check write with .NET API.
                try {
                    if (await DirectoryExists(folderpath).ConfigureAwait(false)) {
                        // Moving the probe file to this path is the actual write test; it then
                        // deletes the file again and logs success.
                        var designatedFilePath = Path.Combine(folderpath, randomFilename);

                        // Try WriteWith MoveFile
                        if (await MoveFile(destfilename, designatedFilePath)) {
                            await DeleteFile(designatedFilePath);
                            await LogOutput.LogWriteAsync(Event.None, "Output Directory is writable", objects: new object[] { tmpfilename, designatedFilePath }).ConfigureAwait(false);
                        }
                        designatedFilePath=null;
                    }
                    else {
                        // A missing target folder becomes an exception, so it also ends up in the
                        // access-rule check below.
                        throw new ElravoCoreException(ElravoCoreErrorCode.Invalid_Input_Data);
                    }
                }
                catch (Exception e) {
                    // The error is logged and rethrown, so after the finally block runs, control
                    // passes to the outer catch.
                    await LogOutput.LogWriteAsync(Event.None, $"In FolderWriteAbility {e.Message}", objects: new object[] { folderpath, e }).ConfigureAwait(false);
                    throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common_ElravoCore);
                }
                finally {
                    // remove temp folder.

                    if (await FileExists(destfilename)) { await DeleteFile(destfilename); }
                    // The probe file is deleted only if the move into the target did not take it
                    // away; the work folder is then removed along with its contents, as a
                    // recursive delete.
                    await DeleteDirectory(tmpdir);
                }

                // Reached only when the move into the target folder and the delete of the probe
                // file both succeeded.
                return true;
            }
            catch (Exception e) {
                // Logs the first failure before the fallback check, which decides the result.
                await LogOutput.LogWriteAsync(Event.None, $"In FolderWriteAbility {e.Message}", objects: new object[] { folderpath, e }).ConfigureAwait(false);

                // Check write permission with access rules.
                try {
                    // Both explicit and inherited rules are read, with identities given as
                    // security identifiers so they can be compared with the current Windows user
                    // and groups.
                    var rules = new DirectoryInfo(folderpath).GetAccessControl().GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));
                    var identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                    // Only rules that grant or deny write data to the current user or one of its groups count; a Deny rule wins.
                    var writeRules = rules.Cast<System.Security.AccessControl.FileSystemAccessRule>().Where((rule) =>
                        (rule.FileSystemRights & System.Security.AccessControl.FileSystemRights.WriteData) != 0 &&
                        (rule.IdentityReference.Equals(identity.User) || (identity.Groups != null && identity.Groups.Contains(rule.IdentityReference)))).ToList();
                    // For example, an Allow rule for one of the user's groups and a Deny rule for
                    // the user makes this false, so the method returns false.
                    if( writeRules.Any((rule) => rule.AccessControlType == System.Security.AccessControl.AccessControlType.Allow) &&
                        !writeRules.Any((rule) => rule.AccessControlType == System.Security.AccessControl.AccessControlType.Deny)) {
                        await LogOutput.LogWriteAsync(Event.None, "Output Directory is writable by Access Rule", objects: new object[] { rules }).ConfigureAwait(false);
                        return true;
                    }
                }
                catch (UnauthorizedAccessException ex1) {
                    // If the rules themselves cannot be read, the folder is reported as not
                    // writable.
                    await LogOutput.LogWriteAsync(Event.None, $"In FolderWriteAbility with AccessControl {ex1.Message}", objects: new object[] { folderpath, ex1 }).ConfigureAwait(false);
                    return false;
                }
                catch (Exception e2) {
                    await LogOutput.LogWriteAsync(Event.None, $"In FolderWriteAbility with AccessControl {e2.Message}", objects: new object[] { folderpath, e2 }).ConfigureAwait(false);
                    return false;
                }

                // return false
                await LogOutput.LogWriteAsync(Event.None, "Output Directory is NOT writable by Access Rule").ConfigureAwait(false);
                // Reached when no matching Allow rule exists, or a matching Deny rule does.
                return false;
            }
        }

        /// <summary>
        /// Returns the file's MD5 digest as lowercase hex; it has no catch, so a missing or locked
        /// file throws the FileStream exception unchanged.
        /// </summary>
        public string CalucHash(string filePath) {
            // FileShare.Read lets other readers keep the file open while it is hashed.
            var file =new FileStream(filePath, System.IO.FileMode.Open, SystemFileAccess.Read, System.IO.FileShare.Read);
            var provider = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // The whole stream is read to compute the digest, which is always 16 bytes long.
            var hashBytes = provider.ComputeHash(file);
            provider.Clear();
            file.Close();

            var builder = new StringBuilder();
            // Each byte becomes two lowercase hex digits, so the result is 32 characters; for
            // example, a byte of 10 becomes "0a".
            foreach (var hashByte in hashBytes) {
                builder.Append(hashByte.ToString("x2"));
            }
            return builder.ToString();
        }
    }
}
