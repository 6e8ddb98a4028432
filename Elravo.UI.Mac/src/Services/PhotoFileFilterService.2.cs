/*
 * Selects photo files. Every folder is accepted, and a file is accepted when FileTypeManager
 * classifies its path as BMP, JPEG or TIFF.
 */
using System.Collections.Generic;
using Elravo.UI.Core.ValueObjects;
using System.IO;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services
{
	public class PhotoFileFilterService : IPhotoFileFilterService
	{
		static readonly HashSet<FileType> fileTypeSet = new HashSet<FileType> {
			FileType.BMP,
			FileType.JPEG,
			FileType.TIFF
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
		/// Hands out the shared static set, not a copy.
		/// </summary>
		public IEnumerable<FileType> GetShouldHandleFiles()
		{
			return fileTypeSet;
		}
	}
}
