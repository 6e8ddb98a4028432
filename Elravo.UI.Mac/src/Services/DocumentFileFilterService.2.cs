/*
 * Selects document files for browsing. Every folder is accepted, and a file is accepted when
 * FileTypeManager classifies its path as DOC, DOCX, PDF or XLS.
 */
using System.Collections.Generic;
using Elravo.UI.Core.ValueObjects;
using System.IO;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services
{
	public class DocumentFileFilterService : IDocumentFileFilterService
	{
		static readonly HashSet<FileType> fileTypeSet = new HashSet<FileType> {
			FileType.DOC,
			FileType.PDF,
			FileType.XLS,
			FileType.DOCX
		};

		public bool ShouldHandleDirectory(IDirectory directory)
		{
			return true;
		}

		public bool ShouldHandleFile(IFile file)
		{
			var fileType = FileTypeManager.GetFileTypeByFilePath(file.Path);

			return fileTypeSet.Contains(fileType);
		}

		/// <summary>
		/// Returns the shared static set itself, not a copy.
		/// </summary>
		public IEnumerable<FileType> GetShouldHandleFiles()
		{
			return fileTypeSet;
		}
	}
}
