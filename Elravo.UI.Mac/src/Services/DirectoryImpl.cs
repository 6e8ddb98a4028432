/*
 * Wraps a directory path for the core's IDirectory, built either from a DirectoryInfo or from a
 * Cocoa NSUrl. Path is fixed at construction, and Equals compares it as a plain case-sensitive
 * string. A null NSUrl gives an instance with an empty Path, no DirectoryInfo and an empty Name,
 * so two such instances compare equal.
 */
using System;
using System.IO;
using Foundation;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services {
  public class DirectoryImpl : IDirectory {
    private readonly string path;
    private readonly DirectoryInfo directoryInfo;


    public DirectoryImpl(DirectoryInfo directoryInfo) {
      this.directoryInfo = directoryInfo;
      this.path = this.directoryInfo.FullName;
    }

    public DirectoryImpl(NSUrl url) {
      if (url != null) {
        this.Url = url;
        this.path = this.Url.Path;
        this.directoryInfo = new DirectoryInfo(this.path);
      } else {
        path = string.Empty;
      }
    }

    public NSUrl Url { get; private set; }
    public bool Equals(IDirectory obj) {
      if (obj is null) {
        return false;
      }
      return this.Path == obj.Path;
    }

    public string Path => path;

    public string Name {
      get {
        if (this.directoryInfo != null) {
          return this.directoryInfo.Name;
        }
        return string.Empty;
      }
    }

    public bool IsShortcut => false;

    public bool HasParent => this.directoryInfo.Parent != null;

    /// <summary>
    /// A root directory has no parent, so it yields a null Value with FileSystemError.None; only
    /// thrown exceptions set an error.
    /// </summary>
    public FileSystemResult<IDirectory> GetParent() {
      FileSystemError error;
      IDirectory parent;
      try {
        var parentDirectoryInfo = this.directoryInfo.Parent;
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

    public DateTime CreationTime => this.directoryInfo.CreationTime;

    public DateTime UpdatedTime => this.directoryInfo.LastWriteTime;
  }
}
