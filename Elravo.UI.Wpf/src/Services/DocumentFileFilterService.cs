/*
 * Limits file handling to Word, PDF, PowerPoint and Excel documents. Every directory is accepted.
 * A file is accepted only when the type that FileTypeManager derives from its path is one of the
 * four in a fixed static set, and GetShouldHandleFiles returns that same set.
 */
using System.Collections.Generic;

namespace Elravo.UI.Wpf.Services
{
	public class DocumentFileFilterService : Elravo.UI.Core.Services.IDocumentFileFilterService
    {
        #region Private member
        private static readonly HashSet<Elravo.UI.Core.ValueObjects.FileType> fileTypeSet = new HashSet<Elravo.UI.Core.ValueObjects.FileType>
        {
            Elravo.UI.Core.ValueObjects.FileType.Msword,
            Elravo.UI.Core.ValueObjects.FileType.Pdf,
            Elravo.UI.Core.ValueObjects.FileType.Powerpoint,
            Elravo.UI.Core.ValueObjects.FileType.Excel,
        };
        #endregion

        #region IDocumentFileFilterService Members

        /// <summary>
        /// Directories are never filtered out, so a walk can reach every subfolder; only files are
        /// tested.
        /// </summary>
        public bool ShouldHandleDirectory(Elravo.UI.Core.Services.IDirectory directory)
        {
            return true;
        }

        public bool ShouldHandleFile(Elravo.UI.Core.Services.IFile file)
        {
            Elravo.UI.Core.ValueObjects.FileType fileType = Elravo.UI.Core.ValueObjects.FileTypeManager.GetFileTypeByFilePath(file.Path);
            // Any type outside the set, including whatever FileTypeManager yields for unknown
            // extensions, gives false.
            return fileTypeSet.Contains(fileType);
        }

        public IEnumerable<Elravo.UI.Core.ValueObjects.FileType> GetShouldHandleFiles()
        {
            return fileTypeSet;
        }
        #endregion
    }
}
