namespace CYROVIA {
    using System;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.Reflection;
    using System.Text;
    using System.Threading.Tasks;
    using PCLStorage;
    /// <summary>
    /// FileIO operations such as reading, writing, copying, moving, etc, on specified file.
    /// </summary>
    public class FileIO {
        #region Nested Types

        /// <summary>
        /// Specifies how to open or create a file
        /// </summary>
        public enum FileMode {
            /// <summary>
            /// Opens an existing file.
            /// </summary>
            Open = 0,
            /// <summary>
            /// Creates a new file.
            /// </summary>
            Create,
            /// <summary>
            /// Opens an existing file or creates a new file.
            /// </summary>
            OpenOrCreate,
            /// <summary>
            /// Opens an existing file or creates a new file; writes go to its end.
            /// </summary>
            OpenOrCreateForAppending,
            /// <summary>
            /// Creates a new file, or opens an existing one; writes go to its end.
            /// </summary>
            CreateOrAppend
        }
        #endregion

        #region Fields
        private static readonly char replaceCharacter = '_';
        internal static readonly string DefaultFolderName = "CYROVIA";
        #endregion

        #region Methods
        /// <summary>
        /// Open specified file.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <param name="mode">The behavior of opening the specified file.</param>
        /// <param name="fileAccess">An enumeration value that sets the read/write access mode for the file</param>
        /// <returns>Stream of the opened file.</returns>
        public static async Task<Stream> OpenAsync(string path, FileMode mode,
                            PCLStorage.FileAccess fileAccess) {
            IFile file;
            switch (mode) {
                case FileMode.Open:
                    try {
                        // Any exception from the lookup, and a null result as well, both come out
                        // as FileNotFoundException with no message and no inner exception.
                        file = await FileSystem.Current.GetFileFromPathAsync(path).ConfigureAwait(false);
                    }
                    catch {
                        throw new FileNotFoundException();
                    }

                    if (file == null) {
                        throw new FileNotFoundException();
                    }

                    break;
                case FileMode.OpenOrCreate:
                case FileMode.OpenOrCreateForAppending:
                case FileMode.CreateOrAppend:
                    // A lookup that throws is reported as FileNotFoundException, even in
                    // OpenOrCreate mode. Only a null result falls through to creating the file.
                    try {
                        file = await FileSystem.Current.GetFileFromPathAsync(path).ConfigureAwait(false);
                    }
                    catch {
                        throw new FileNotFoundException();
                    }

                    if (file == null) {
                        file = await CreateNewFile(path).ConfigureAwait(false);
                    }

                    break;
                case FileMode.Create:
                    // Create always replaces an existing file, because CreateNewFile uses
                    // ReplaceExisting.
                    file = await CreateNewFile(path).ConfigureAwait(false);
                    break;
                default:
                    throw new NotSupportedException();
            }

            // open file and return the Stream
            var stream = await file.OpenAsync(fileAccess).ConfigureAwait(false);
            if (mode == FileMode.OpenOrCreateForAppending || mode == FileMode.CreateOrAppend) {
                stream.Seek(0, SeekOrigin.End);
            }
            return stream;
        }

        /// <summary>
        /// Create a file on the specified path, overwrite if the file already exists.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <returns>Stream of the opened file.</returns>
        public static async Task<Stream> CreateAsync(string path) {
            return await OpenAsync(path, FileIO.FileMode.Create, PCLStorage.FileAccess.ReadAndWrite).ConfigureAwait(false);
        }

        /// <summary>
        /// Get the IFile instance
        /// </summary>
        /// <param name="path">The path of file.</param>
        /// <returns>Instance of PCLStorage.IFile</returns>
        public static async Task<IFile> GetFileAsync(string path) {
            return await FileSystem.Current.GetFileFromPathAsync(path).ConfigureAwait(false);
        }

        /// <summary>
        /// Get the IFolder instance
        /// </summary>
        /// <param name="path">The path of folder.</param>
        /// <returns>Instance of PCLStorage.IFolder</returns>
        public static async Task<IFolder> GetFolderAsync(string path) {
            // Any failure in the lookup gives null instead of an exception. FolderExistsAsync and
            // CreateAssemblyNameSubFolder rely on that null.
            IFolder folder = null;
            try {
                folder = await FileSystem.Current.GetFolderFromPathAsync(path).ConfigureAwait(false);
            }
            catch (Exception) {
            }

            return folder;
        }

        /// <summary>
        /// Whether the specified file exists.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <returns>True if the file exists.</returns>
        public static async Task<bool> FileExistsAsync(string path) {
            // Unlike GetFolderAsync, GetFileAsync does not catch exceptions, so an exception from
            // the lookup reaches the caller here instead of giving false.
            return await GetFileAsync(path).ConfigureAwait(false) != null;
        }

        /// <summary>
        /// Whether the specified folder exists.
        /// </summary>
        /// <param name="path">The path of the folder.</param>
        /// <returns>True if the folder exists.</returns>
        public static async Task<bool> FolderExistsAsync(string path) {
            return await GetFolderAsync(path).ConfigureAwait(false) != null;
        }

        /// <summary>
        /// Whether the specified exe exists
        /// </summary>
        /// <param name="path">The path of the exe.</param>
        /// <returns>True if the exe exists.</returns>
        public static async Task<bool> ApplicationExistsAsync(string path) {
            return await FileExistsAsync(path).ConfigureAwait(false);
        }


        /// <summary>
        /// Helper to retrieve the system's temporary folder.
        /// </summary>
        /// <returns>An IFolder representing the system's temp directory</returns>
        private static async Task<IFolder> GetTempFolderAsync() {
            return await GetFolderAsync(GetTempPath()).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets, and creates if necessary, an application specific folder in the system's temporary folder.
        /// </summary>
        /// <remarks>
        /// This method also adds the company and application name to the returned folder
        /// so that it is specific to this particular application.
        /// </remarks>
        /// <returns>IFolder representing an application specific temporary folder</returns>
        public static async Task<IFolder> GetApplicationSpecificTempFolderAsync() {
            // If the temp folder cannot be resolved, this is null. CreateAssemblyNameSubFolder
            // then passes null back, so the caller receives null.
            IFolder tmpFolder = await GetTempFolderAsync().ConfigureAwait(false);
            tmpFolder = await CreateAssemblyNameSubFolder(tmpFolder).ConfigureAwait(false);
            return tmpFolder;
        }


        /// <summary>
        /// Get the path of ApplicationSpecificTempFolder
        /// </summary>
        /// <returns>path of the ApplicationSpecificTempFolder.</returns>
        public static async Task<string> GetApplicationSpecificTempFolderPathAsync() {
            IFolder tmpFolder = await GetTempFolderAsync().ConfigureAwait(false);
            tmpFolder = await CreateAssemblyNameSubFolder(tmpFolder).ConfigureAwait(false);
            // This dereferences the folder without a null check, so it throws when the temp folder
            // or the created subfolder could not be resolved.
            return tmpFolder.Path;
        }


        /// <summary>
        /// Helper to fetch the folder where applications and their settings are stored
        /// </summary>
        /// <returns>An IFolder representing the system's ApplicationData directory.</returns>
        private static async Task<IFolder> GetApplicationDataFolderAsync() {
            // get the folder where all applications write their settings
            return await GetFolderAsync(GetApplicationDataFolderPath()).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets, and creates if necessary, application specific folder for local data storage on the system
        /// </summary>
        /// <remarks>
        /// This method creates a folder keyed to the company and application name to 
        /// prevent different programs from overwriting the contents of another.
        /// </remarks>
        /// <returns>IFolder representing an application specific ApplicationData folder</returns>
        public static async Task<IFolder> GetApplicationSpecificDataFolderAsync() {
            // get the folder where all applications write their settings
            IFolder folder = await GetApplicationDataFolderAsync().ConfigureAwait(false);
            folder = await CreateAssemblyNameSubFolder(folder).ConfigureAwait(false);
            return folder;
        }

        /// <summary>
        /// Gets the path of the ApplicationSpecificDataFolder
        /// </summary>
        /// <remarks>
        /// This method retrieves the folder that the application's data files, incuding temporary files
        /// should be stored in or under.
        /// </remarks>
        /// <returns>Path of the application specific ApplicationData folder</returns>
        public static async Task<string> GetApplicationSpecificDataFolderPathAsync() {
            // get the folder where all applications write their settings
            IFolder folder = await GetApplicationDataFolderAsync().ConfigureAwait(false);
            folder = await CreateAssemblyNameSubFolder(folder).ConfigureAwait(false);
            // Like the temp variant, this throws when any folder in the chain resolved to null.
            return folder.Path;
        }

        /// <summary>
        /// Helper to retrieve a folder with a shortened name from a path.
        /// </summary>
        /// <param name="path">The path to shorten.</param>
        /// <returns>The first 7 characters of the specified path followed by an underscore, if it is longer than 8 characters; otherwise the path itself.</returns>
        private static string GetShortFolderName(string path) {
            int MAX_LENGTH = 8;

            // Example: with "Calculator", which has 10 characters, this gives "Calcula_", which
            // has 8. A name of 8 or fewer characters comes back unchanged, so the result never has
            // more than 8 characters.
            path = (path.Length > MAX_LENGTH) ? path.Substring(0, MAX_LENGTH - 1) + "_" : path;
            return path;
        }

        /// <summary>
        /// Create a folder with specified path
        /// </summary>
        /// <param name="path">The path of the folder.</param>
        /// <returns>IFolder object of the folder.</returns>
        public static async Task<IFolder> CreateFolderAsync(string path) {
            // Directory.CreateDirectory succeeds when the folder already exists, so calling this
            // again for the same path is harmless. The folder is then looked up again through
            // PCLStorage.
            await Task.Run(() => Directory.CreateDirectory(path)).ConfigureAwait(false);
            return await GetFolderAsync(path);
        }

        /// <summary>
        /// Delete the specified file.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        public static async Task Delete(string path) {
            // The existence check and the delete are separate lookups. A file removed between them
            // makes the second lookup or the delete fail.
            if (!await FileExistsAsync(path).ConfigureAwait(false)) {
                throw new ArgumentException("Specified path is not a file.");
            }

            var file = await GetFileAsync(path).ConfigureAwait(false);
            await file.DeleteAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Delete the specified folder
        /// </summary>
        /// <param name="path">The path of the folder.</param>
        public static async Task DeleteFolder(string path) {
            // A missing folder is reported as ArgumentException, not DirectoryNotFoundException.
            if (!await FolderExistsAsync(path).ConfigureAwait(false)) {
                throw new ArgumentException("Specified path is not a folder.");
            }

            var folder = await GetFolderAsync(path).ConfigureAwait(false);
            await folder.DeleteAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Gets a folder representing the system's temporary files directory in a platform specific manner
        /// </summary>
        /// <returns>The path to the system's temporary file directory</returns>
        private static string GetTempPath() {
            return Path.GetTempPath();
        }

        /// <summary>
        /// Gets a folder representing where applications would like to store  data in a platform specific
        /// manner
        /// </summary>
        /// <returns>The path to the systems' ApplicationData directory.</returns>
        private static string GetApplicationDataFolderPath() {
            // get the folder where all applications write their settings
            string applicationDataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // make sure the folder exists first
            if (!FolderExistsAsync(applicationDataFolderPath).Result) {
                // This blocks on async calls with .Result and .Wait() because the method is
                // synchronous. The awaited calls use ConfigureAwait(false) internally.
                CreateNewFolderAsync(applicationDataFolderPath).Wait();
            }

            return applicationDataFolderPath;
        }

        /// <summary>
        /// Creates a folder with a sub-folder structure representing the program's 
        /// "company/executable" within this folder.
        /// </summary>
        /// <remarks>
        /// This method is used when storing data for an application, so that the program's contents
        /// won't conflict with another.
        /// </remarks>
        /// <param name="baseFolder">The IFolder to be the parent of the .\CompanyName\ApplicationName\ structure</param>
        /// <returns>If the folders were created, the ApplicationName folder; otherwise the parent folder.</returns>
        private static async Task<IFolder> CreateAssemblyNameSubFolder(IFolder baseFolder) {
            IFolder resultFolder = baseFolder; // Returns the base folder traversed iff it fails to find the entry name.
            if (resultFolder == null) {
                return resultFolder;
            }

            // The entry assembly can be null, for example when the program is hosted from
            // unmanaged code. In that case a fixed default folder name is used instead of company
            // and assembly names.
            Assembly assembly = Assembly.GetEntryAssembly();
            if (assembly == null) {
                return await CreateFolderAsync(Path.Combine(baseFolder.Path, FileIO.DefaultFolderName)).ConfigureAwait(false);
            }

            var versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
            // CompanyName may be null or empty. ReplaceInvalidChars returns it unchanged, and
            // Path.Combine then throws on null.
            var valildCharsCompanyName = ReplaceInvalidChars(versionInfo.CompanyName);
            var validCharsAssemblyName = ReplaceInvalidChars(assembly.GetName().Name);

            // The 200-character limit is tried three ways, each shorter than the last. First it
            // tries the full company and assembly names, then the assembly name shortened, then
            // both names shortened. If even the last form is too long, the base folder itself is
            // returned and no subfolder is created.
            if (200 > Path.Combine(baseFolder.Path, valildCharsCompanyName, validCharsAssemblyName).Length) {
                return await CreateFolderAsync(Path.Combine(baseFolder.Path, valildCharsCompanyName, validCharsAssemblyName));
            }

            if (200 > Path.Combine(baseFolder.Path, valildCharsCompanyName, GetShortFolderName(validCharsAssemblyName)).Length) {
                return await CreateFolderAsync(Path.Combine(baseFolder.Path, valildCharsCompanyName, GetShortFolderName(validCharsAssemblyName)));
            }

            if (200 > Path.Combine(baseFolder.Path, GetShortFolderName(valildCharsCompanyName), GetShortFolderName(validCharsAssemblyName)).Length) {
                return await CreateFolderAsync(Path.Combine(baseFolder.Path, GetShortFolderName(valildCharsCompanyName), GetShortFolderName(validCharsAssemblyName)));
            }
            return resultFolder;
        }

        /// <summary>
        /// Creates a new file with the specified path. If the file already exists, it will delete it
        /// and create it new.
        /// </summary>
        /// <param name="path">Path of the new file.</param>
        /// <returns>IFile instance of new file created.</returns>
        private static async Task<IFile> CreateNewFile(string path) {
            // if the folder exists, simply overwrite (which is to delete and create new)
            string fileName = Path.GetFileName(path);
            // For a bare file name, GetDirectoryName returns an empty string, so the folder lookup
            // below fails and this throws ArgumentException.
            string folderPath = Path.GetDirectoryName(path);
            IFolder folder;
            try {
                folder = await FileSystem.Current.GetFolderFromPathAsync(folderPath).ConfigureAwait(false);
            }
            catch {
                throw new ArgumentException("path");
            }

            if (folder == null) {
                throw new ArgumentException("path");
            }

            // ReplaceExisting means an existing file's contents are lost, even when the caller
            // asked for OpenOrCreate.
            return await folder.CreateFileAsync(fileName, CreationCollisionOption.ReplaceExisting).ConfigureAwait(false);
        }

        /// <summary>
        /// Creates a new folder at the given path
        /// </summary>
        /// <param name="path">The path to create the new folder at</param>
        /// <returns>IFolder instance of new folder created.</returns>
        private static async Task<IFolder> CreateNewFolderAsync(string path) {
            // This is synchronous despite the async signature. A lookup failure after creation is
            // reported as null, not as an exception.
            Directory.CreateDirectory(path);

            IFolder folder;
            try {
                folder = await FileSystem.Current.GetFolderFromPathAsync(path).ConfigureAwait(false);
            }
            catch {
                return null;
            }

            return folder;
        }

        /// <summary>
        /// Replaces invalid file system characters with underscores (_)
        /// </summary>
        /// <param name="name">The name to be checked</param>
        /// <returns>The name with all invalid chars replaced with underscores</returns>
        public static string ReplaceInvalidChars(string name) {
            // Null and empty input pass straight through, so callers must handle null themselves.
            if (string.IsNullOrEmpty(name)) {
                // could just return this, since arg == result, but this is probably more clear
                // and doesn't rely on low-level behavior.
                return name;
            }

            var builder = new StringBuilder(name);
            // Only file-name characters are replaced, and this includes the path separators. The
            // result is one path segment, not a path.
            foreach (char invalidChar in GetInvalidChars()) {
                builder.Replace(invalidChar, FileIO.replaceCharacter);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Gets a list of invalid characters for file/folder paths on the system
        /// </summary>
        /// <returns>An array of characters that aren't allowed in file names on the current platform</returns>
        private static char[] GetInvalidChars() {
            return Path.GetInvalidFileNameChars();
        }
        #endregion
    }
}
