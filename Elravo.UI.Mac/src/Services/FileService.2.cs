/*
 * Puts System.IO and Foundation calls behind IFileService. Copy, Move and Delete run the operation
 * inside a SecurityScopedBookmarkService scope opened for each path involved. They then turn
 * exceptions into a boolean or a FileSystemResult carrying a FileSystemError, so the exceptions
 * they catch do not reach the caller. The remaining methods are thin checks and lookups: whether
 * files, directories and .app bundles exist, drive readiness, bundle display names, and streams
 * opened through a FileOpenMode to FileMode table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Foundation;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services
{
    /// <summary>File service.</summary>
    public class FileService : IFileService
    {
        /// <summary>
        /// Copy compares this with the low 16 bits of an IOException's HResult to tell a full disk
        /// apart from other I/O failures.
        /// </summary>
        private const int ERROR_DISK_FULL = unchecked((int)0x70);

        // Data Member //
        /// <summary>The file open mode dictionary.</summary>
        private Dictionary<FileOpenMode, System.IO.FileMode> fileOpenModeDictionary = new Dictionary<FileOpenMode, System.IO.FileMode>() {
            {FileOpenMode.OpenAlways, System.IO.FileMode.OpenOrCreate},
            {FileOpenMode.OpenExisting, System.IO.FileMode.Open},
            {FileOpenMode.CreateAlways, System.IO.FileMode.Create},
            {FileOpenMode.CreateNew, System.IO.FileMode.CreateNew},
            {FileOpenMode.TruncateExisting, System.IO.FileMode.Truncate},
            {FileOpenMode.Append, System.IO.FileMode.Append},};

        // Member //
        /// <summary>Delete the specified filePath.</summary>
        public bool Delete(string filePath)
        {
            // An exception of any type from the delete is reported as false and its cause is not
            // kept; Copy and Move return a FileSystemResult that names the error instead.
            try
            {
                this.DeleteFile(filePath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Copy the specified sourceFileName, destFileName and overwrite.</summary>
        public FileSystemResult<bool> Copy(string sourceFileName, string destFileName, bool overwrite)
        {
            FileSystemError error;
            bool result;
            // The catch clauses run from most to least specific. PathTooLongException,
            // DirectoryNotFoundException and FileNotFoundException derive from IOException, so
            // they must come before the IOException clause, or they would be reported as IO.
            try
            {
                this.CopyFile(sourceFileName, destFileName, overwrite);
                result = true;
                error = FileSystemError.NONE;
            }
            catch (PathTooLongException)
            {
                result = false;
                error = FileSystemError.PATH_LENGTH;
            }
            catch (DirectoryNotFoundException)
            {
                result = false;
                error = FileSystemError.DIRECTORY_NOT_FOUND;
            }
            catch (FileNotFoundException)
            {
                result = false;
                error = FileSystemError.FILE_NOT_FOUND;
            }
            catch (IOException e)
            {
                result = false;
                // Only the low 16 bits of the HResult are compared. For example, an HResult of
                // 0x80070070 masks to 0x70, which equals ERROR_DISK_FULL and gives DISK_FULL; any
                // other code gives IO.
                var ec = GetErrorCode(e.HResult);
                if (ec == ERROR_DISK_FULL)
                {
                    error = FileSystemError.DISK_FULL;
                }
                else
                {
                    error = FileSystemError.IO;
                }
            }
            catch (UnauthorizedAccessException)
            {
                result = false;
                error = FileSystemError.PERMISSION;
            }
            catch (ArgumentNullException)
            {
                // ArgumentNullException derives from ArgumentException, so this clause has to come
                // before the ArgumentException clause for ARGUMENT_NULL to be reported.
                result = false;
                error = FileSystemError.ARGUMENT_NULL;
            }
            catch (ArgumentException)
            {
                result = false;
                error = FileSystemError.ARGUMENT;
            }
            catch (NotSupportedException)
            {
                result = false;
                error = FileSystemError.NOT_SUPPORTED;
            }
            // Success gives true with NONE, and each caught failure gives false with exactly one
            // error code; exceptions of any other type propagate to the caller.
            return new FileSystemResult<bool>(result, error);
        }

        /// <summary> Get Error Code</summary>
        private int GetErrorCode(int hResult)
        {
            // Keeps bits 0 to 15 and drops the severity and facility bits above them.
            return hResult & 0xFFFF;
        }

        /// <summary>Move the specified sourceFileName and destFileName.</summary>
        public FileSystemResult<bool> Move(string sourceFileName, string destFileName)
        {
            FileSystemError error;
            bool result;

            // Uses the same mapping as Copy, except that every IOException, including a full disk,
            // is reported as IO, because the HResult is not inspected here.
            try
            {
                this.MoveFile(sourceFileName, destFileName);
                result = true;
                error = FileSystemError.NONE;
            }
            catch (PathTooLongException)
            {
                result = false;
                error = FileSystemError.PATH_LENGTH;
            }
            catch (DirectoryNotFoundException)
            {
                result = false;
                error = FileSystemError.DIRECTORY_NOT_FOUND;
            }
            catch (FileNotFoundException)
            {
                result = false;
                error = FileSystemError.FILE_NOT_FOUND;
            }
            catch (IOException)
            {
                result = false;
                error = FileSystemError.IO;
            }
            catch (UnauthorizedAccessException)
            {
                result = false;
                error = FileSystemError.PERMISSION;
            }
            catch (ArgumentNullException)
            {
                result = false;
                error = FileSystemError.ARGUMENT_NULL;
            }
            catch (ArgumentException)
            {
                result = false;
                error = FileSystemError.ARGUMENT;
            }
            catch (NotSupportedException)
            {
                result = false;
                error = FileSystemError.NOT_SUPPORTED;
            }
            return new FileSystemResult<bool>(result, error);
        }

        /// <summary>Files the exists.</summary>
        public bool FileExists(string filePath)
        {
            return File.Exists(filePath);
        }

        /// <summary>Directorys the exists.</summary>
        public bool DirectoryExists(string DirectoryPath)
        {
            return Directory.Exists(DirectoryPath);
        }

        /// <summary>Applications the exists.</summary>
        public bool ApplicationExists(string applicationPath)
        {
            var acceptExtension = ".app";
            // The extension test is an exact, case-sensitive string comparison, and the path must
            // also be an existing directory, because a bundle is a folder. "/Apps/Tool.app" can
            // pass, while "Tool.APP" fails, and so does "Tool.app/", whose extension is empty.
            if (Path.GetExtension(applicationPath) == acceptExtension
                && this.DirectoryExists(applicationPath))
            { 
                return true;       
            }
            return false;
        }

        /// <summary>Gets the directory.</summary>
        public IDirectory GetDirectory(string DirectoryPath)
        {
            // A null or empty path gives a DirectoryImpl built from a null NSUrl, instead of
            // passing the path to the DirectoryInfo constructor, which rejects null and empty
            // paths.
            if (DirectoryPath == null || DirectoryPath.Length == 0)
            {
                return new DirectoryImpl((NSUrl)null);
            }
            return new DirectoryImpl(new DirectoryInfo(DirectoryPath));            
        }
 
        /// <summary>Determines whether drive is ready the specified directory.</summary>
        public bool IsReadyDrive(IDirectory directory)
        {         
            // Exceptions from the DriveInfo constructor are not caught here, unlike in IsDrive.
            return new DriveInfo(directory.Path).IsReady;
        }

        /// <summary>Determines whether the specified directory is a drive.</summary>
        public bool IsDrive(IDirectory directory)
        {
            // The directory counts as a drive whenever DriveInfo accepts its path; an exception of
            // any type from the constructor gives false.
            try
            {
                var drive = new DriveInfo(directory.Path);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>Gets the file stream.</summary>
        public System.IO.Stream GetFileStream(string filePath, FileOpenMode fileOpenMode)
        {
            // The two-argument FileStream constructor opens with read/write access, or write-only
            // for FileMode.Append; the caller owns the returned stream and must dispose it.
            return new FileStream(filePath, fileOpenModeDictionary[fileOpenMode]);
        }

        /// <summary>Gets the file description.</summary>
        public string GetFileDescription(string filePath)
        {
            // Only existing directories, such as application bundles, get a description; regular
            // files and missing paths return null.
            if (!Directory.Exists(filePath))
            {
                return null;
            }

            var description = NSFileManager.DefaultManager.DisplayName(filePath);
            if (description != null)
            {
                var remove = new string[] { ".app" };
                foreach (var i in remove)
                {
                    // The last ".app" is cut off only when it does not start the name. A display
                    // name "Viewer.app" (index 6) becomes "Viewer", while a name that is just
                    // ".app" (index 0), or one with no ".app", stays as it is.
                    var index = description.LastIndexOf(i);
                    if (index > 0)
                    {
                        description = description.Substring(0, index);
                    }
                }
            }
            else
            {
                return null;
            }
            return description;
        }

        /// <summary>Gets the description of an external app.</summary>
        public string GetExternalAppDescription(string filePath, string commandLine)
        {
            // The command line is not used; the result is the same as GetFileDescription for the
            // path.
            return this.GetFileDescription(filePath);
        }

        /// <summary>Copy file.</summary>
        private void CopyFile(string sourceFileName, string destFileName, bool overwrite)
        {
            // Each path gets its own scope, held open for the whole copy and disposed in reverse
            // order once the copy finishes or throws.
            using (new SecurityScopedBookmarkService(sourceFileName, false))
            using (new SecurityScopedBookmarkService(destFileName, false))
            {
                System.IO.File.Copy(sourceFileName, destFileName, overwrite);
            }
        }

        /// <summary>Move file.</summary>
        private void MoveFile(string sourceFileName, string destFileName)
        {
            using (new SecurityScopedBookmarkService(sourceFileName, false))
            using (new SecurityScopedBookmarkService(destFileName, false))
            {
                System.IO.File.Move(sourceFileName, destFileName);
            }
        }

        /// <summary>Detele file.</summary>
        private void DeleteFile(string filePath)
        {
            using (new SecurityScopedBookmarkService(filePath, false))
            {
                System.IO.File.Delete(filePath);
            }
        }
    }
}
