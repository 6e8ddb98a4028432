/*
 * Limits file handling to image files: BMP, JPEG, ORG, PNG and TIFF. Every directory is accepted.
 * A file is accepted only when the type that FileTypeManager derives from its path is in the fixed
 * static set, and GetShouldHandleFiles returns that same set instance.
 */
using System.Collections.Generic;

namespace Elravo.UI.Wpf.Services
{
	public class PhotoFileFilterService : Elravo.UI.Core.Services.IPhotoFileFilterService
    {
        #region Private member
        private static readonly HashSet<Elravo.UI.Core.ValueObjects.FileType> fileTypeSet = new HashSet<Elravo.UI.Core.ValueObjects.FileType>
        {
            Elravo.UI.Core.ValueObjects.FileType.Bmp,
            Elravo.UI.Core.ValueObjects.FileType.Jpeg,
            Elravo.UI.Core.ValueObjects.FileType.ORG,
            Elravo.UI.Core.ValueObjects.FileType.Png,
            Elravo.UI.Core.ValueObjects.FileType.Tiff,
        };
        #endregion

        #region IPhotoFileFilterService Members
        /// <summary>
        /// Directories are never filtered out, so a walk reaches every subfolder and filtering is
        /// applied per file.
        /// </summary>
        public bool ShouldHandleDirectory(Elravo.UI.Core.Services.IDirectory directory)
        {
            return true;
        }

        public bool ShouldHandleFile(Elravo.UI.Core.Services.IFile file)
        {
            Elravo.UI.Core.ValueObjects.FileType fileType = Elravo.UI.Core.ValueObjects.FileTypeManager.GetFileTypeByFilePath(file.Path);
            // Any type not in the set, including one that FileTypeManager cannot recognise, gives
            // false.
            return fileTypeSet.Contains(fileType);
        }

        public IEnumerable<Elravo.UI.Core.ValueObjects.FileType> GetShouldHandleFiles()
        {
            return fileTypeSet;
        }
        #endregion
    }
}
