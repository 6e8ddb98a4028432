/*
 * Provides file operations for the core on macOS. Copy, Move and Delete run inside a
 * SecurityScopedBookmarkService scope for every path involved and translate exceptions: Copy and
 * Move into a FileSystemResult carrying a FileSystemError, Delete into a bool. The remaining
 * methods check existence, build IDirectory wrappers, open streams, read files and derive
 * application names from .app bundles.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AppKit;
using Foundation;
using Elravo.UI.Core;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services {
  public class FileService : IFileService {
    /// <summary>
    /// Compared against the low 16 bits of an IOException's HResult in Copy.
    /// </summary>
    private const int ERROR_DISK_FULL = 112;

    /// <summary>
    /// CreateNew maps to FileMode.CreateNew, which fails if the file already exists. A mode missing from
    /// this map makes GetFileStream throw KeyNotFoundException.
    /// </summary>
    private Dictionary<FileOpenMode, FileMode> fileOpenModeDictionary = new Dictionary<FileOpenMode, FileMode> {
      {FileOpenMode.Append, FileMode.Append },
      {FileOpenMode.Create, FileMode.Create },
      {FileOpenMode.CreateNew, FileMode.CreateNew },
      {FileOpenMode.Open, FileMode.Open },
      {FileOpenMode.OpenOrCreate, FileMode.OpenOrCreate },
      {FileOpenMode.Truncate, FileMode.Truncate },
    };

    /// <summary>
    /// Any exception becomes false, and no error detail is kept.
    /// </summary>
    public bool Delete(string filePath) {
      try {
        this.DeleteFile(filePath);
        return true;
      } catch {
        return false;
      }
    }

    public FileSystemResult<bool> Copy(string sourceFileName, string destFileName, bool overwrite) {
      FileSystemError error;
      bool result;
      try {
        this.CopyFile(sourceFileName, destFileName, overwrite);
        result = true;
        error = FileSystemError.None;
      } catch (PathTooLongException) {
        result = false;
        error = FileSystemError.PathTooLongException;
      } catch (DirectoryNotFoundException) {
        result = false;
        error = FileSystemError.DirectoryNotFoundException;
      } catch (FileNotFoundException) {
        result = false;
        error = FileSystemError.FileNotFoundException;
      } catch (IOException exception) {
        result = false;
        // For example, an HResult of 0x80070070 masks to 0x70, which is 112, and is reported as
        // DiskFull.
        if (GetErrorCode(exception.HResult) == ERROR_DISK_FULL) {
          error = FileSystemError.DiskFull;
        } else {
          error = FileSystemError.IOException;
        }
      } catch (System.UnauthorizedAccessException) {
        result = false;
        error = FileSystemError.AccessUnauthorized;
      } catch (ArgumentNullException) {
        result = false;
        error = FileSystemError.ArgumentNullException;
      } catch (ArgumentException) {
        result = false;
        error = FileSystemError.ArgumentException;
      } catch (NotSupportedException) {
        result = false;
        error = FileSystemError.NotSupportedException;
      }

      return new FileSystemResult<bool>(result, error);
    }

    private int GetErrorCode(int hResult) {
      return hResult & 0xFFFF;
    }

    /// <summary>
    /// Uses the same mapping as Copy, except that every IOException becomes IOException with no
    /// disk-full check.
    /// </summary>
    public FileSystemResult<bool> Move(string sourceFileName, string destFileName) {
      FileSystemError error;
      bool result;
      try {
        this.MoveFile(sourceFileName, destFileName);
        result = true;
        error = FileSystemError.None;
      } catch (PathTooLongException) {
        result = false;
        error = FileSystemError.PathTooLongException;
      } catch (DirectoryNotFoundException) {
        result = false;
        error = FileSystemError.DirectoryNotFoundException;
      } catch (FileNotFoundException) {
        result = false;
        error = FileSystemError.FileNotFoundException;
      } catch (IOException) {
        result = false;
        error = FileSystemError.IOException;
      } catch (UnauthorizedAccessException) {
        result = false;
        error = FileSystemError.AccessUnauthorized;
      } catch (ArgumentNullException) {
        result = false;
        error = FileSystemError.ArgumentNullException;
      } catch (ArgumentException) {
        result = false;
        error = FileSystemError.ArgumentException;
      } catch (NotSupportedException) {
        result = false;
        error = FileSystemError.NotSupportedException;
      }

      return new FileSystemResult<bool>(result, error);
    }


    public bool FileExists(string filePath) {
      return File.Exists(filePath);
    }

    public bool DirectoryExists(string DirectoryPath) {
      return Directory.Exists(DirectoryPath);
    }

    public bool ApplicationExists(string applicationPath) {
      string extension = ".app";
      // The extension test is exact and case-sensitive, so /Applications/Safari.app passes when
      // that directory exists, but Safari.APP does not.
      return (System.IO.Path.GetExtension(applicationPath) == extension) && this.DirectoryExists(applicationPath);
    }

    public IDirectory GetDirectory(string DirectoryPath) {
      // A null or empty path yields a DirectoryImpl with an empty Path and no DirectoryInfo rather
      // than an exception.
      if (DirectoryPath == null || DirectoryPath.Length == 0) {
        return new DirectoryImpl((NSUrl)null);
      }
      return new DirectoryImpl(new DirectoryInfo(DirectoryPath));
    }

    public bool IsReadyDrive(IDirectory directory) {
      DriveInfo driveInfo = new DriveInfo(directory.Path);
      return driveInfo.IsReady;
    }

    /// <summary>
    /// Reports true whenever the DriveInfo constructor accepts the path, and false if it throws.
    /// </summary>
    public bool IsDrive(IDirectory directory) {
      try {
        DriveInfo driveInfo = new DriveInfo(directory.Path);
      } catch {
        return false;
      }
      return true;
    }

    public Stream GetFileStream(string filePath, FileOpenMode fileOpenMode) {
      // The two-argument FileStream opens with read/write access, or write-only for Append; the
      // caller owns the stream and must dispose it.
      return new FileStream(filePath, this.fileOpenModeDictionary[fileOpenMode]);
    }

    public string GetFileDescription(string filePath) {
      // Application bundles are directories, so any non-directory path yields null.
      if (!System.IO.Directory.Exists(filePath)) {
        return null;
      }

      string appName = NSFileManager.DefaultManager.DisplayName(filePath);
      if (appName != null) {
        string removeWord = ".app";
        // Cuts from the last ".app" onward, e.g. "Preview.app" gives "Preview"; a display name
        // without ".app", or whose only ".app" is at the start, is returned unchanged.
        int index = appName.LastIndexOf(removeWord);
        if (index > 0) {
          appName = appName.Substring(0, index);
        }
      } else {
        return null;
      }
      return appName;
    }

    public string GetExternalAppDescription(string filePath, string commandLine) {
      return GetFileDescription(filePath);
    }

    private void CopyFile(string sourceFileName, string destFileName, bool overwrite) {
      // The source scope opens first and the destination scope is nested inside it, so both are
      // active during File.Copy and are disposed in reverse order; MoveFile follows the same
      // pattern.
      using (new SecurityScopedBookmarkService(sourceFileName)) {
        using (new SecurityScopedBookmarkService(destFileName)) {
          System.IO.File.Copy(sourceFileName, destFileName, overwrite);
        }
      }
    }

    private void MoveFile(string sourceFileName, string destFileName) {
      using (new SecurityScopedBookmarkService(sourceFileName)) {
        using (new SecurityScopedBookmarkService(destFileName)) {
          System.IO.File.Move(sourceFileName, destFileName);
        }
      }
    }

    private void DeleteFile(string filePath) {
      using (new SecurityScopedBookmarkService(filePath)) {
        System.IO.File.Delete(filePath);
      }
    }


    /// <summary>
    /// The whole file's bytes (the core reads attachment sizes through it).
    /// </summary>
    public byte[] ReadAllBytesInFile(string filePath) {
      return File.ReadAllBytes(filePath);
    }
  }
}
