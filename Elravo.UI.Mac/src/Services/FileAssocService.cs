/*
 * Finds applications that can open a given extension by asking Launch Services which apps handle a
 * dummy file of that type kept in the app's bundle resources. GetDummyFileUrl picks the dummy by
 * FileType. GetAssociatedFiles queries all roles for it and keeps apps whose volume passes a
 * locality and path check, each paired with the fixed string "{0}".
 */
using CoreServices;
using Foundation;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Mac.Utils;
using System.Collections.Generic;
using System.IO;

namespace Elravo.UI.Mac.Services {
  public class FileAssocService : IFileAssocService {
    private static readonly string dummyDirectoryName = "DummyFile";
    private static readonly string dummyFileName = "dummy";

    public IEnumerable<AssociatedFileInfo> GetAssociatedFiles(string extName) {
      List<AssociatedFileInfo> entries = new List<AssociatedFileInfo>();
      NSUrl[] applicationUrls = LaunchServices.GetApplicationUrlsForUrl(this.GetDummyFileUrl(extName), LSRoles.All);

      foreach (NSUrl url in applicationUrls) {
        var resourceKeys = new NSString[] { NSUrl.VolumeNameKey, NSUrl.VolumeIsLocalKey };
        NSError error = null;
        var items = url.GetResourceValues(resourceKeys, out error);
        var islocal = items[NSUrl.VolumeIsLocalKey] as NSNumber;
        var volumeName = items[NSUrl.VolumeNameKey] as NSString;

        // PathComponents start with "/", so for /Applications/Preview.app index 1 is Applications
        // and index 2 is Preview.app. An app is kept only if its volume is local, its path has at
        // least three components, index 1 is not "Volume" and index 2 differs from the volume
        // name.
        if (islocal.BoolValue && url.PathComponents.Length > 2 && url.PathComponents[1] != "Volume" && url.PathComponents[2] != volumeName) {
          entries.Add(new AssociatedFileInfo(url.Path, "{0}"));
        }
      }
      return entries;
    }

    public NSUrl GetDummyFileUrl(string extention) {
      var fileType = FileTypeManager.GetFileTypeByExtension(extention);

      var dummyDirectoryPath = Path.Combine(BundleResourceUtils.ResourcePath(), dummyDirectoryName);
      string dummyFilePath = string.Empty;
      string dummyFileNameWxtention = string.Empty;

      switch (fileType) {
        case FileType.Jpeg:
          dummyFileNameWxtention = dummyFileName + ".jpg";
          break;

        case FileType.Pdf:
          dummyFileNameWxtention = dummyFileName + ".pdf";
          break;

        case FileType.Png:
          dummyFileNameWxtention = dummyFileName + ".png";
          break;

        case FileType.Text:
          dummyFileNameWxtention = dummyFileName + ".txt";
          break;

        case FileType.Tiff:
          dummyFileNameWxtention = dummyFileName + ".tif";
          break;

        case FileType.Xdw:
          dummyFileNameWxtention = dummyFileName + ".rtf";
          break;

        // Only the six types above have a dummy file; any other extension throws
        // NotImplementedException, which propagates out of GetAssociatedFiles.
        default:
          throw new System.NotImplementedException();
      }
      dummyFilePath = Path.Combine(dummyDirectoryPath, dummyFileNameWxtention);
      return NSUrl.CreateFileUrl(new[] { dummyFilePath });
    }
  }
}
