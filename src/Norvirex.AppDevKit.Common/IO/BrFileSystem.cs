// Device kit lower layer (written from the kit's calls): IBrFileSystem over System.IO.
using System.IO;

namespace Norvirex.IO
{
    /// <summary>
    /// Adapts IBrFileSystem to System.IO. Each factory wraps a FileInfo or DirectoryInfo, and the
    /// wrappers forward to it without keeping state of their own.
    /// </summary>
    public class BrFileSystem : IBrFileSystem
    {
        public IBrFileInfo CreateBrFileInfo(string path) => new BrFileInfo(new FileInfo(path));

        public IBrFileInfo CreateBrFileInfo(FileInfo file) => new BrFileInfo(file);

        public IBrDirectoryInfo CreateBrDirectoryInfo(string path) => new BrDirectoryInfo(new DirectoryInfo(path));

        public IBrDirectoryInfo CreateBrDirectoryInfo(DirectoryInfo directory) => new BrDirectoryInfo(directory);

        private class BrFileInfo : IBrFileInfo
        {
            private readonly FileInfo _file;

            public BrFileInfo(FileInfo file)
            {
                _file = file;
            }

            public string GetAbsolutePath() => _file.FullName;

            public string GetFileName() => _file.Name;

            /// <summary>
            /// Checks the path anew on every call through the static File.Exists, rather than
            /// asking the FileInfo, whose answer may be stale.
            /// </summary>
            public bool Exists() => File.Exists(_file.FullName);

            public void Delete() => _file.Delete();

            /// <summary>
            /// BrFileMode is cast straight to FileMode, so its numbers must match FileMode's.
            /// </summary>
            public Stream Open(BrFileMode mode) => _file.Open((FileMode)mode);
        }

        private class BrDirectoryInfo : IBrDirectoryInfo
        {
            private readonly DirectoryInfo _directory;

            public BrDirectoryInfo(DirectoryInfo directory)
            {
                _directory = directory;
            }

            public string GetAbsolutePath() => _directory.FullName;

            public bool Exists() => Directory.Exists(_directory.FullName);

            /// <summary>
            /// Creates the directory chain first. Then it creates or truncates the file to zero
            /// length and closes it at once, so the returned wrapper points to an existing empty
            /// file.
            /// </summary>
            public IBrFileInfo CreateNewFile(string name)
            {
                Directory.CreateDirectory(_directory.FullName);
                var file = new FileInfo(Path.Combine(_directory.FullName, name));
                using (file.Open(FileMode.Create)) { }
                return new BrFileInfo(file);
            }

            /// <summary>
            /// Only builds the path; the file need not exist.
            /// </summary>
            public IBrFileInfo GetFile(string name) => new BrFileInfo(new FileInfo(Path.Combine(_directory.FullName, name)));
        }
    }
}
