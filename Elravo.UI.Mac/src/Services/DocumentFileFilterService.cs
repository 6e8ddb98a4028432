/*
 * Filters what document browsing handles: every directory passes, and a file passes only when its
 * path resolves to FileType.Pdf, the single member of the static set that GetShouldHandleFiles
 * also returns.
 */
using System.Collections.Generic;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services {
  public class DocumentFileFilterService : IDocumentFileFilterService {
    private static readonly HashSet<FileType> fileTypeSet = new HashSet<FileType> {
      FileType.Pdf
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
