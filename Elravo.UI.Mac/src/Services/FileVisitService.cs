/*
 * Lists the files directly inside a directory for the core, skipping hidden ones. EnumerateFiles
 * gets a lazy FileInfo sequence from EnumerateFileInfo, which turns exceptions into a
 * FileSystemError with an empty sequence. It then wraps each visible entry in a FileImpl, and this
 * filtering happens only as the caller iterates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services {
  public class FileVisitService : IFileVisitService {


    public FileSystemResult<IEnumerable<IDirectory>> EnumerateDirectories(IDirectory targetDirectory) {
      throw new NotImplementedException();
    }

    public FileSystemResult<IEnumerable<IFile>> EnumerateFiles(IDirectory targetDirectory) {
      var path = new DirectoryInfo(targetDirectory.Path);
      var result = this.EnumerateFileInfo(path);
      if (result.Error == FileSystemError.None) {
        return new FileSystemResult<IEnumerable<IFile>>(this.GetIFileEnumerable(result.Value), FileSystemError.None);
      } else {
        return new FileSystemResult<IEnumerable<IFile>>(Enumerable.Empty<IFile>(), result.Error);
      }
    }

    /// <summary>
    /// An IOException from the first EnumerateFiles call triggers one retry; a second failure, or
    /// any other exception, reaches the outer handlers and becomes AccessUnauthorized or
    /// OtherError.
    /// </summary>
    private FileSystemResult<IEnumerable<FileInfo>> EnumerateFileInfo(DirectoryInfo info) {
      try {
        IEnumerable<FileInfo> content;
        try {
          content = info.EnumerateFiles();
        } catch (IOException) {
          content = info.EnumerateFiles();
        } catch (Exception) {
          throw;
        }

        return new FileSystemResult<IEnumerable<FileInfo>>(content, FileSystemError.None);
      } catch (UnauthorizedAccessException) {
        return new FileSystemResult<IEnumerable<FileInfo>>(Enumerable.Empty<FileInfo>(), FileSystemError.AccessUnauthorized);
      } catch (Exception) {
        return new FileSystemResult<IEnumerable<FileInfo>>(Enumerable.Empty<FileInfo>(), FileSystemError.OtherError);
      }
    }

    /// <summary>
    /// A file whose attributes cannot be read is skipped rather than ending the iteration.
    /// </summary>
    private IEnumerable<IFile> GetIFileEnumerable(IEnumerable<FileInfo> files) {
      foreach (var entry in files) {
        bool isHidden;
        try {
          isHidden = this.IsHidden(entry);
        } catch {
          continue;
        }
        if (!isHidden) {
          yield return new FileImpl(entry);
        }
      }
    }

    /// <summary>
    /// Reads the attributes from disk by full path instead of using the FileInfo's cached value.
    /// </summary>
    private bool IsHidden(FileSystemInfo fileInfo) {
      return (File.GetAttributes(fileInfo.FullName) & FileAttributes.Hidden) == FileAttributes.Hidden;
    }

    public IDirectory GetAnyAvailableRootDirectory() {
      throw new NotImplementedException();
    }

    public FileSystemResult<IEnumerable<IDirectory>> GetDirectories(IDirectory targetDirectory) {
      throw new NotImplementedException();
    }

    public FileSystemResult<IEnumerable<IFile>> GetFiles(IDirectory targetDirectory) {
      throw new NotImplementedException();
    }

    public void ReleaseDirectoryHandleIfNeeded() {
      throw new NotImplementedException();
    }
  }
}
