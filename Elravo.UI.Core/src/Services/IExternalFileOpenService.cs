/*
 * Asks the user to pick files, a directory or an application. It returns the picks as paths or as
 * IFile wrappers, and it wraps the directory pick in a FileSystemResult.
 */
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
	public interface IExternalFileOpenService
	{
		List<string> GetSelectFileList(List<FileType> fileTypeList, bool allowMultiSelection, PrintMode printMode);
		IDirectory GetDirectory(string path);
		List<IFile> GetSelectFiles(List<FileType> fileTypeList, bool allowMultiSelection, PrintMode printMode);
		string GetSelectedApplication();
		IDirectory GetDirectory(IFile file);
		FileSystemResult<IDirectory> GetSelectDirectory(string defaultDirectoryPath);
	}
}
