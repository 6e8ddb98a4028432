/*
 * Filters what photo browsing handles: every directory passes, and a file passes when its path
 * resolves to Bmp, Jpeg or Png. GetShouldHandleFiles returns the shared static set itself, not a
 * copy.
 */
using System.Collections.Generic;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services {
  public class PhotoFileFilterService : IPhotoFileFilterService {
    private static readonly HashSet<FileType> fileTypeSet = new HashSet<FileType> {
      FileType.Bmp,
      FileType.Jpeg,
      FileType.Png
    };

    public bool ShouldHandleDirectory(IDirectory directory) {
      return true;
    }

    public bool ShouldHandleFile(IFile file) {
      var fileType = FileTypeManager.GetFileTypeByFilePath(file.Path);
      return fileTypeSet.Contains(fileType);
    }
    public IEnumerable<FileType> GetShouldHandleFiles() {
      return fileTypeSet;
    }
  }
}
