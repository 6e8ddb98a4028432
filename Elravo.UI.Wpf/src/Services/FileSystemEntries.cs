// Written from their callers (Setup registers FileService and FileVisitService; DataStoreService, ShortcutListService,
// ExternalFileOpenService and InformationDialogService create DirectoryImpl/FileImpl; ShortcutListService tells a
// ShortcutImpl apart): the app's file-system entries and services over System.IO.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>A folder, by its DirectoryInfo.</summary>
    public class DirectoryImpl : IDirectory
    {
        /// <summary>
        /// Every property reads this DirectoryInfo. DirectoryInfo caches its attributes after the
        /// first read, and this class never calls Refresh, so the times can be stale.
        /// </summary>
        private readonly DirectoryInfo directoryInfo;

        public DirectoryImpl(DirectoryInfo directoryInfo)
        {
            this.directoryInfo = directoryInfo;
        }

        public string Path => this.directoryInfo.FullName;
        public string Name => this.directoryInfo.Name;
        public virtual bool IsShortcut => false;
        /// <summary>
        /// False for a drive root such as C:\, whose DirectoryInfo has no parent; GetParent then
        /// reports DirectoryNotFoundException.
        /// </summary>
        public bool HasParent => this.directoryInfo.Parent != null;
        public DateTime CreationTime => this.directoryInfo.CreationTime;
        public DateTime UpdatedTime => this.directoryInfo.LastWriteTime;

        public FileSystemResult<IDirectory> GetParent()
        {
            var parent = this.directoryInfo.Parent;
            return parent == null
                ? new FileSystemResult<IDirectory>(null, FileSystemError.DirectoryNotFoundException)
                : new FileSystemResult<IDirectory>(new DirectoryImpl(parent), FileSystemError.None);
        }

        public bool Equals(IDirectory other)
        {
            // Both paths lose one trailing separator and are compared ignoring case, so "C:\Data\"
            // equals "c:\data". A null other is simply unequal.
            return other != null && string.Equals(
                System.IO.Path.TrimEndingDirectorySeparator(this.Path), System.IO.Path.TrimEndingDirectorySeparator(other.Path), StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj) => this.Equals(obj as IDirectory);

        /// <summary>
        /// Hashes the same trimmed path, ignoring case, that Equals compares, so equal directories
        /// hash alike in a HashSet or Dictionary. Change both together.
        /// </summary>
        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(System.IO.Path.TrimEndingDirectorySeparator(this.Path));
    }

    /// <summary>A folder reached through a shortcut of the shortcut list.</summary>
    public class ShortcutImpl : DirectoryImpl
    {
        /// <summary>
        /// Stores the folder the shortcut points at as a plain DirectoryImpl, so Path, Name and
        /// equality are those of the target.
        /// </summary>
        public ShortcutImpl(DirectoryInfo target) : base(target)
        {
        }

        public override bool IsShortcut => true;
    }

    /// <summary>A file, by its FileInfo.</summary>
    public class FileImpl : IFile
    {
        private readonly FileInfo fileInfo;

        public FileImpl(FileInfo fileInfo)
        {
            this.fileInfo = fileInfo;
        }

        public string Path => this.fileInfo.FullName;
        public string Name => this.fileInfo.Name;
        /// <summary>
        /// Judged only by the .lnk extension, in any case; the file's content is never read.
        /// </summary>
        public bool IsShortcut => string.Equals(this.fileInfo.Extension, ".lnk", StringComparison.OrdinalIgnoreCase);
        public DateTime CreationTime => this.fileInfo.CreationTime;
        public DateTime UpdatedTime => this.fileInfo.LastWriteTime;
        public long Length => this.fileInfo.Length;

        /// <summary>
        /// FileInfo caches Length and the times from its first read, so call Refresh after the file
        /// changes to see new values. Length throws FileNotFoundException if the file is gone.
        /// </summary>
        public void Refresh() => this.fileInfo.Refresh();

        public FileSystemResult<IDirectory> GetParent()
        {
            var parent = this.fileInfo.Directory;
            return parent == null
                ? new FileSystemResult<IDirectory>(null, FileSystemError.DirectoryNotFoundException)
                : new FileSystemResult<IDirectory>(new DirectoryImpl(parent), FileSystemError.None);
        }

        /// <summary>
        /// Unlike DirectoryImpl, the paths are compared without trimming separators and only ignore
        /// case. GetHashCode below uses the same untrimmed path.
        /// </summary>
        public bool Equals(IFile other) => other != null && string.Equals(this.Path, other.Path, StringComparison.OrdinalIgnoreCase);

        public override bool Equals(object obj) => this.Equals(obj as IFile);

        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(this.Path);
    }

    /// <summary>Lists a folder's visible subfolders and files; failures come back as the FileSystemError of the exception.</summary>
    public class FileVisitService : IFileVisitService
    {
        public FileSystemResult<IEnumerable<IDirectory>> GetDirectories(IDirectory targetDirectory)
        {
            var result = this.EnumerateDirectories(targetDirectory);
            // Value from Visit is never null, so ToList always has a sequence to copy. On failure
            // the list is empty and Error carries the cause.
            return new FileSystemResult<IEnumerable<IDirectory>>(result.Value.ToList(), result.Error);
        }

        public FileSystemResult<IEnumerable<IFile>> GetFiles(IDirectory targetDirectory)
        {
            var result = this.EnumerateFiles(targetDirectory);
            return new FileSystemResult<IEnumerable<IFile>>(result.Value.ToList(), result.Error);
        }

        public FileSystemResult<IEnumerable<IDirectory>> EnumerateDirectories(IDirectory targetDirectory)
        {
            // Hidden subfolders are skipped; a folder marked System but not Hidden is kept.
            return Visit(targetDirectory, info => info.EnumerateDirectories().Where(IsVisible).Select(d => (IDirectory)new DirectoryImpl(d)));
        }

        public FileSystemResult<IEnumerable<IFile>> EnumerateFiles(IDirectory targetDirectory)
        {
            return Visit(targetDirectory, info => info.EnumerateFiles().Where(IsVisible).Select(f => (IFile)new FileImpl(f)));
        }

        /// <summary>The first ready drive (the system drive first).</summary>
        public IDirectory GetAnyAvailableRootDirectory()
        {
            string systemRoot = System.IO.Path.GetPathRoot(Environment.SystemDirectory);
            // Drives that are not ready, such as an empty card reader, are dropped. OrderBy is
            // stable, so the system drive comes first and the others keep GetDrives order. If no
            // drive is ready, the method returns null.
            var drive = DriveInfo.GetDrives().Where(d => d.IsReady)
                .OrderBy(d => string.Equals(d.Name, systemRoot, StringComparison.OrdinalIgnoreCase) ? 0 : 1).FirstOrDefault();
            return drive == null ? null : new DirectoryImpl(drive.RootDirectory);
        }

        /// <summary>Enumerations hold no folder handle once they are read, so there is nothing to release.</summary>
        public void ReleaseDirectoryHandleIfNeeded()
        {
        }

        private static bool IsVisible(FileSystemInfo info) => (info.Attributes & FileAttributes.Hidden) == 0;

        private static FileSystemResult<IEnumerable<T>> Visit<T>(IDirectory directory, Func<DirectoryInfo, IEnumerable<T>> read)
        {
            try
            {
                // ToList runs the lazy enumeration inside the try, so errors raised while reading
                // entries, and not only when opening the folder, become an error result. On any
                // failure the caller gets an empty list, never null, with the mapped error.
                return new FileSystemResult<IEnumerable<T>>(read(new DirectoryInfo(directory.Path)).ToList(), FileSystemError.None);
            }
            catch (Exception ex)
            {
                return new FileSystemResult<IEnumerable<T>>(Enumerable.Empty<T>(), FileService.ToError(ex));
            }
        }
    }

    /// <summary>File operations over System.IO.</summary>
    public class FileService : IFileService
    {
        /// <summary>
        /// Order matters because subclasses must come before their base types.
        /// ArgumentNullException precedes ArgumentException, and PathTooLongException,
        /// DirectoryNotFoundException and FileNotFoundException, all IOException subclasses,
        /// precede the IOException cases.
        /// </summary>
        internal static FileSystemError ToError(Exception ex)
        {
            switch (ex)
            {
                case UnauthorizedAccessException _: return FileSystemError.AccessUnauthorized;
                case PathTooLongException _: return FileSystemError.PathTooLongException;
                case DirectoryNotFoundException _: return FileSystemError.DirectoryNotFoundException;
                case FileNotFoundException _: return FileSystemError.FileNotFoundException;
                case ArgumentNullException _: return FileSystemError.ArgumentNullException;
                case ArgumentException _: return FileSystemError.ArgumentException;
                case NotSupportedException _: return FileSystemError.NotSupportedException;
                case OutOfMemoryException _: return FileSystemError.LowMemory;
                // An IOException whose HResult has 112 in its low 16 bits maps to DiskFull; every
                // other IOException falls to the general case below.
                case IOException io when (io.HResult & 0xFFFF) == 112: return FileSystemError.DiskFull;
                case IOException _: return FileSystemError.IOException;
                default: return FileSystemError.OtherError;
            }
        }

        public bool Delete(string filePath)
        {
            try
            {
                // File.Delete does not throw when the file is absent, so a missing file still
                // returns true. Any exception, such as from a missing folder or a locked file,
                // gives false without its cause.
                File.Delete(filePath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public FileSystemResult<bool> Copy(string sourceFileName, string destFileName, bool overwrite)
        {
            try
            {
                File.Copy(sourceFileName, destFileName, overwrite);
                return new FileSystemResult<bool>(true, FileSystemError.None);
            }
            catch (Exception ex)
            {
                return new FileSystemResult<bool>(false, ToError(ex));
            }
        }

        public FileSystemResult<bool> Move(string sourceFileName, string destFileName)
        {
            try
            {
                // File.Move throws IOException when the destination exists, so a move here never
                // replaces a file.
                File.Move(sourceFileName, destFileName);
                return new FileSystemResult<bool>(true, FileSystemError.None);
            }
            catch (Exception ex)
            {
                return new FileSystemResult<bool>(false, ToError(ex));
            }
        }

        public bool FileExists(string filePath) => File.Exists(filePath);

        public bool DirectoryExists(string DirectoryPath) => Directory.Exists(DirectoryPath);

        public bool ApplicationExists(string applicationPath) => File.Exists(applicationPath);

        /// <summary>
        /// Null or empty gives null. Any other string becomes a directory object without a check
        /// that it exists.
        /// </summary>
        public IDirectory GetDirectory(string DirectoryPath) => string.IsNullOrEmpty(DirectoryPath) ? null : new DirectoryImpl(new DirectoryInfo(DirectoryPath));

        public bool IsReadyDrive(IDirectory directory)
        {
            try
            {
                // A relative path has an empty root, and DriveInfo rejects a UNC root; both throw
                // and so read as not ready.
                return new DriveInfo(System.IO.Path.GetPathRoot(directory.Path)).IsReady;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool IsDrive(IDirectory directory)
        {
            var root = System.IO.Path.GetPathRoot(directory.Path);
            // True only when the path is its own root: "C:\" has root "C:\" and matches, while
            // "C:\Windows" does not. An empty root, as for a relative path, is never a drive.
            return !string.IsNullOrEmpty(root) && string.Equals(System.IO.Path.TrimEndingDirectorySeparator(root), System.IO.Path.TrimEndingDirectorySeparator(directory.Path), StringComparison.OrdinalIgnoreCase);
        }

        public Stream GetFileStream(string filePath, FileOpenMode fileOpenMode)
        {
            // READ opens an existing file read-only. Every other FileOpenMode name is parsed as
            // the FileMode of the same name and opened for read and write; a name with no FileMode
            // match makes Enum.Parse throw ArgumentException. The caller owns and must dispose the
            // stream.
            FileMode mode = (FileMode)Enum.Parse(typeof(FileMode), fileOpenMode == FileOpenMode.READ ? "Open" : fileOpenMode.ToString());
            return new FileStream(filePath, mode, mode == FileMode.Open ? FileAccess.Read : FileAccess.ReadWrite);
        }

        /// <summary>The file's description from its version information, else its name.</summary>
        public string GetFileDescription(string filePath)
        {
            try
            {
                var description = FileVersionInfo.GetVersionInfo(filePath).FileDescription;
                // Falls back to the bare name, so "C:\Tools\app.exe" with no description gives
                // "app". A missing file throws and takes the same fallback below.
                return string.IsNullOrEmpty(description) ? System.IO.Path.GetFileNameWithoutExtension(filePath) : description;
            }
            catch (Exception)
            {
                return System.IO.Path.GetFileNameWithoutExtension(filePath);
            }
        }

        /// <summary>The file's bytes; null when there is no such file (a device with no downloaded icon).</summary>
        public byte[] ReadAllBytesInFile(string filePath) => File.Exists(filePath) ? File.ReadAllBytes(filePath) : null;

        /// <summary>The description of the application a command line starts (the path if given, else the command's program).</summary>
        public string GetExternalAppDescription(string filePath, string commandLine)
        {
            // A non-empty filePath wins; the command line is read only when filePath is null or
            // empty.
            string program = filePath;
            if (string.IsNullOrEmpty(program) && !string.IsNullOrEmpty(commandLine))
            {
                var trimmed = commandLine.Trim();
                // A quoted command takes the text between the quotes, so "\"C:\Program
                // Files\x.exe\" /a" gives C:\Program Files\x.exe. Without a closing quote, IndexOf
                // returns -1, the length clamps to 0 and the result is empty. Unquoted,
                // "notepad.exe a.txt" gives notepad.exe.
                program = trimmed.StartsWith("\"") ? trimmed.Substring(1, Math.Max(0, trimmed.IndexOf('"', 1) - 1)) : trimmed.Split(' ')[0];
            }
            return string.IsNullOrEmpty(program) ? string.Empty : this.GetFileDescription(program);
        }
    }
}
