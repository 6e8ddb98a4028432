/*
 * Shows macOS open panels for picking files, an application or a directory, and returns the chosen
 * paths or wrappers to the core. Requested FileTypes become extension filters through a fixed
 * table. Each panel method configures OpenPanel, runs it modally and treats a response of 1 as
 * confirmation. Each then calls ElravoModalDialogDelegate.OrderWindws(null) once the panel has
 * closed, whether or not anything was chosen.
 */
using System.Collections.Generic;
using System.Linq;
using AppKit;
using Foundation;
using Elravo.UI.Core;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services {
  public class ExternalFileOpenService : IExternalFileOpenService {
    /// <summary>
    /// Maps each FileType to the extensions the panel may show; a type with no entry contributes no
    /// extensions.
    /// </summary>
    private Dictionary<FileType, List<string>> fileExtentionFilterDictionary;

    public ExternalFileOpenService() {
      this.fileExtentionFilterDictionary = new Dictionary<FileType, List<string>> {
        {FileType.Bmp, new List<string>{"bmp"} },
        {FileType.Jpeg, new List<string>{"jpg", "jpeg" } },
        {FileType.Tiff, new List<string>{"tif","tiff" } },
        {FileType.Png, new List<string>{"png" } },
        {FileType.Gif, new List<string>{"gif" } },
        {FileType.Xps, new List<string>{"xps" } },
        {FileType.Pdf, new List<string>{"pdf" } },
        {FileType.Msword, new List<string>{"doc","docx" } },
        {FileType.Excel, new List<string>{"xls","xlsx" } },
        {FileType.Powerpoint, new List<string>{"ppt","pptx" } },
        {FileType.Text, new List<string>{"txt","text" } },
      };
    }

    /// <summary>
    /// Concatenates extensions in list order, e.g. [Jpeg, Xdw, Pdf] gives ["jpg", "jpeg", "pdf"]
    /// because Xdw has no table entry; a repeated type repeats its extensions.
    /// </summary>
    private string[] GetFilterStringArray(List<FileType> fileTypeList) {
      var filterList = new List<string>();
      foreach (var fileType in fileTypeList) {
        if (this.fileExtentionFilterDictionary.ContainsKey(fileType)) {
          var exChar = this.fileExtentionFilterDictionary[fileType];
          filterList.AddRange(this.fileExtentionFilterDictionary[fileType]);
        }
      }
      return filterList.ToArray();
    }

    public List<string> GetSelectFileList(List<FileType> fileTypeList,
        bool allowMultiSelection, PrintMode printMode) {
      List<string> listPath = new List<string>();
      var dialog = ExternalFileOpenPanel.OpenPanel;

      dialog.CanChooseFiles = true;
      dialog.AllowsMultipleSelection = allowMultiSelection;
      dialog.CanChooseDirectories = false;
      dialog.AllowedFileTypes = this.GetFilterStringArray(fileTypeList);

      // A response of 1 is the OK button; any other response returns the empty list.
      if (dialog.RunModal() == 1) {
        foreach (var urls in dialog.Urls) {
          listPath.Add(urls.Path);
        }
      }
      ElravoModalDialogDelegate.OrderWindws(null);
      return listPath;
    }

    public string GetSelectedApplication() {
      string selectedApplicationPath = null;
      var dialog = ExternalFileOpenPanel.OpenPanel;

      dialog.CanChooseFiles = true;
      dialog.AllowsMultipleSelection = false;
      dialog.CanChooseDirectories = false;
      dialog.CanCreateDirectories = false;

      // Starts browsing in the first system-domain Applications folder, with any tilde expanded.
      var commonAppDirectories = NSSearchPath.GetDirectories(NSSearchPathDirectory.ApplicationDirectory, NSSearchPathDomain.System, true);
      if (commonAppDirectories != null) {
        dialog.DirectoryUrl = new NSUrl(commonAppDirectories[0]);
      }
      if (dialog.RunModal() == 1) {
        selectedApplicationPath = dialog.Url.Path;
      }
      ElravoModalDialogDelegate.OrderWindws(null);
      return selectedApplicationPath;
    }

    public List<IFile> GetSelectFiles(List<FileType> fileTypeList, bool allowMultiSelection, PrintMode printMode) {
      // Each selected path becomes a FileImpl over a new FileInfo, in the order the panel returned
      // them.
      return this.GetSelectFileList(fileTypeList, allowMultiSelection, printMode).Select(path => (IFile)new FileImpl(new System.IO.FileInfo(path))).ToList();
    }

    public FileSystemResult<IDirectory> GetSelectDirectory(string defaultDirectoryPath) {
      var dialog = ExternalFileOpenPanel.OpenPanel;

      dialog.CanChooseFiles = false;
      dialog.AllowsMultipleSelection = false;
      dialog.CanChooseDirectories = true;
      dialog.CanCreateDirectories = true;
      // The default path is percent-escaped before NSUrl parses it as a URL string, so characters
      // such as spaces still give a usable URL.
      var path = new NSString(defaultDirectoryPath);
      path = NSUrlUtilities_NSString.CreateStringByAddingPercentEscapes(path, NSStringEncoding.UTF8);
      dialog.DirectoryUrl = new NSUrl(path);

      // The response is stored so that OrderWindws runs before the result is inspected, on both
      // confirm and cancel.
      var openResult = dialog.RunModal();
      ElravoModalDialogDelegate.OrderWindws(null);
      // Confirm returns the first chosen URL as a DirectoryImpl, and a failure while building it
      // yields OtherError; cancel returns a null Value with FileSystemError.None.
      if (openResult == 1) {
        try {
          return new FileSystemResult<IDirectory>(new DirectoryImpl(new System.IO.DirectoryInfo(dialog.Urls[0].Path)), FileSystemError.None);
        } catch {
          return new FileSystemResult<IDirectory>(null, FileSystemError.OtherError);
        }
      } else {
        return new FileSystemResult<IDirectory>(null, FileSystemError.None);
      }
    }

    /// <summary>
    /// Returns the containing directory of path rather than path itself, e.g. /Docs/a.pdf gives
    /// /Docs; the IFile overload below relies on this to find a file's folder.
    /// </summary>
    public IDirectory GetDirectory(string path) {
      return new DirectoryImpl(System.IO.Directory.GetParent(path));
    }

    public IDirectory GetDirectory(IFile file) {
      return this.GetDirectory(file.Path);
    }
  }
}
