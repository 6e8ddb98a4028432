/*
 * Wraps a FileInfo as the core's IFile, reading path, name, size and times through it and
 * comparing files by full path string. Because FileInfo caches attributes, Refresh swaps in a
 * fresh FileInfo for the same path, and if that fails the old one stays.
 */
using System;
using System.IO;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services {
  public class FileImpl : IFile {
    private FileInfo fileInfo;

    public FileImpl(FileInfo fileInfo) {
      this.fileInfo = fileInfo;
    }

    public bool Equals(IFile obj) {
      if (obj is null) {
        return false;
      }
      return this.Path == obj.Path;
    }

    public string Path => this.fileInfo.FullName;

    public string Name => this.fileInfo.Name;

    public bool IsShortcut => false;

    /// <summary>
    /// The parent is the FileInfo's containing directory; a null one yields a null Value with no
    /// error, and exceptions map to AccessUnauthorized or OtherError.
    /// </summary>
    public FileSystemResult<IDirectory> GetParent() {
      FileSystemError error;
      IDirectory parent;
      try {
        var parentDirectoryInfo = this.fileInfo.Directory;
        if (parentDirectoryInfo is null) {
          parent = null;
        } else {
          parent = new DirectoryImpl(parentDirectoryInfo);
        }

        error = FileSystemError.None;
      } catch (UnauthorizedAccessException) {
        error = FileSystemError.AccessUnauthorized;
        parent = null;
      } catch (Exception) {
        error = FileSystemError.OtherError;
        parent = null;
      }
      return new FileSystemResult<IDirectory>(parent, error);
    }

    public DateTime CreationTime => this.fileInfo.CreationTime;

    public DateTime UpdatedTime => this.fileInfo.LastWriteTime;

    public long Length => this.fileInfo.Length;

    public void Refresh() {
      try {
        var info = new FileInfo(this.Path);
        this.fileInfo = info;
      } catch {
      }
    }
  }
}
