/*
 * Lists the applications that can open a given file extension. The extension is mapped to a file
 * type, Launch Services is asked about a sample file of that type kept in the DummyFile resource
 * folder, and only applications on local volumes that pass a path-component check are kept. Each
 * match becomes an AssociatedFileInfo holding the application path and the string "{0}".
 */
using System;
using global::System.Linq;
using Foundation;
using CoreServices;
using global::System.Collections.Generic;
using global::System.IO;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Services
{
    public class FileAssocService : IFileAssocService
    {
        #region Members
        static readonly string dummyDirectoryName = "DummyFile";
        static readonly string dummyFileName = "dummy";
        #endregion

        #region Constructor
        public FileAssocService()
        {
        }
        #endregion

        #region Methods
        #region IFileAssocService implementation
        public IEnumerable<AssociatedFileInfo> GetAssociatedFiles(string extName)
        {
            var results = new List<AssociatedFileInfo>();
            // All roles are requested, so viewers and editors alike are listed for the sample
            // file.
            var urls = LaunchServices.GetApplicationUrlsForUrl (GetDummyFileUrl (extName), LSRoles.All);
            foreach(var url in urls)
            {
                // The volume name and the local flag are read separately for each application URL.
                NSString[] keys = new NSString[]{NSUrl.VolumeNameKey, NSUrl.VolumeIsLocalKey};
                NSError error = null;
                NSDictionary resourceValues = url.GetResourceValues(keys, out error);
                var isLocal = resourceValues [NSUrl.VolumeIsLocalKey] as NSNumber;
                var volumeName = resourceValues [NSUrl.VolumeNameKey] as NSString;
                if (isLocal.BoolValue) {
                    // Paths with fewer than three components, such as the root, are dropped.
                    if (url.PathComponents.Length > 2) {
                        // For /Applications/Viewer.app the components are "/", "Applications" and
                        // "Viewer.app". Component 1 is compared with the literal "Volume" and
                        // component 2 with the volume name, and the entry is kept only when both
                        // differ.
                        if (url.PathComponents [1] != "Volume" && url.PathComponents [2] != volumeName) {
                            results.Add(new AssociatedFileInfo (url.Path, "{0}"));
                        }
                    }
                }
            }
            return results;
        }

        #endregion
        /// <summary>
        /// Only the JPEG, PDF, PNG, Text, TIFF and RTF types have a sample file. Any other type
        /// throws NotImplementedException, which propagates out of GetAssociatedFiles.
        /// </summary>
        public NSUrl GetDummyFileUrl(string extention)
        {
            var fileType = FileTypeManager.GetFileTypeByExtension(extention);

            var dummyDirectoryPath = Path.Combine(BundleResourceUtils.ResourcePath(), dummyDirectoryName);
            var filePath = string.Empty;
            var fileName = string.Empty;
            switch (fileType)
            {
                case FileType.JPEG:
                    fileName = dummyFileName + ".jpg";
                    break;
                case FileType.PDF:
                    fileName = dummyFileName + ".pdf";
                    break;
                case FileType.PNG:
                    fileName = dummyFileName + ".png";
                    break;
                case FileType.Text:
                    fileName = dummyFileName + ".txt";
                    break;
                case FileType.TIFF:
                    fileName = dummyFileName + ".tif";
                    break;
                case FileType.RTF:
                    fileName = dummyFileName + ".rtf";
                    break;
                default:
                    throw new NotImplementedException();
            }
            filePath = Path.Combine(dummyDirectoryPath, fileName);
            // The array overload of CreateFileUrl joins path components into a file URL; here the
            // array holds the single full path.
            return NSUrl.CreateFileUrl(new string[] { filePath });
        }
        #endregion
    }
}
