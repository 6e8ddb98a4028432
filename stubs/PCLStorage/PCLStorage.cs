// Stand-in for PCLStorage (portable file system abstraction): the members CYROVIA calls, over System.IO.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace PCLStorage
{
    public enum FileAccess
    {
        Read,
        ReadAndWrite
    }

    public enum CreationCollisionOption
    {
        ReplaceExisting,
        OpenIfExists
    }

    public interface IFile
    {
        string Path { get; }

        Task<Stream> OpenAsync(FileAccess fileAccess);

        Task DeleteAsync();
    }

    public interface IFolder
    {
        string Path { get; }

        Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option);

        Task<IList<IFile>> GetFilesAsync();

        Task<IList<IFolder>> GetFoldersAsync();

        Task DeleteAsync();
    }

    public interface IFileSystem
    {
        /// <summary>Null when no file is at the path.</summary>
        Task<IFile> GetFileFromPathAsync(string path);

        /// <summary>Null when no folder is at the path.</summary>
        Task<IFolder> GetFolderFromPathAsync(string path);
    }

    public static class FileSystem
    {
        public static IFileSystem Current { get; } = new DesktopFileSystem();
    }

    /// <summary>
    /// Each method here does its work at once on the caller's thread and returns a task that is
    /// already finished. An error, such as FileNotFoundException from OpenAsync or DeleteAsync on a
    /// missing file, is thrown by the call itself. PCLStorage's async methods carry such errors on
    /// the returned task instead.
    /// </summary>
    internal sealed class DesktopFileSystem : IFileSystem
    {
        public Task<IFile> GetFileFromPathAsync(string path)
        {
            return Task.FromResult<IFile>(File.Exists(path) ? new FileSystemFile(System.IO.Path.GetFullPath(path)) : null);
        }

        public Task<IFolder> GetFolderFromPathAsync(string path)
        {
            return Task.FromResult<IFolder>(Directory.Exists(path) ? new FileSystemFolder(System.IO.Path.GetFullPath(path)) : null);
        }
    }

    internal sealed class FileSystemFile : IFile
    {
        public FileSystemFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Task<Stream> OpenAsync(FileAccess fileAccess)
        {
            Stream stream = fileAccess == FileAccess.Read
                ? new FileStream(Path, FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite)
                : new FileStream(Path, FileMode.Open, System.IO.FileAccess.ReadWrite, FileShare.Read);
            return Task.FromResult(stream);
        }

        public Task DeleteAsync()
        {
            if (!File.Exists(Path))
            {
                throw new FileNotFoundException(Path);
            }
            File.Delete(Path);
            return Task.CompletedTask;
        }
    }

    internal sealed class FileSystemFolder : IFolder
    {
        public FileSystemFolder(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option)
        {
            var path = System.IO.Path.Combine(Path, desiredName);
            if (option == CreationCollisionOption.ReplaceExisting || !File.Exists(path))
            {
                new FileStream(path, FileMode.Create, System.IO.FileAccess.Write).Dispose();
            }
            return Task.FromResult<IFile>(new FileSystemFile(path));
        }

        public Task<IList<IFile>> GetFilesAsync()
        {
            return Task.FromResult<IList<IFile>>(Directory.GetFiles(Path).Select(f => (IFile)new FileSystemFile(f)).ToList());
        }

        public Task<IList<IFolder>> GetFoldersAsync()
        {
            return Task.FromResult<IList<IFolder>>(Directory.GetDirectories(Path).Select(d => (IFolder)new FileSystemFolder(d)).ToList());
        }

        public Task DeleteAsync()
        {
            Directory.Delete(Path, true);
            return Task.CompletedTask;
        }
    }
}
