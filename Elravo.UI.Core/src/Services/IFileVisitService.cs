/*
 * Lists the subdirectories and files of an IDirectory, each list wrapped in a FileSystemResult. It
 * can also supply any available root directory and release a directory handle on request.
 */
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
	public interface IFileVisitService
	{
		/// <summary>
		/// Marked obsolete ("planned for removal"), so callers get a compiler warning. The
		/// Enumerate methods below have the same signatures.
		/// </summary>
		[System.Obsolete("廃止予定")]
        FileSystemResult<IEnumerable<IDirectory>> GetDirectories(IDirectory targetDirectory);
		[System.Obsolete("廃止予定")]
        FileSystemResult<IEnumerable<IFile>> GetFiles(IDirectory targetDirectory);

        FileSystemResult<IEnumerable<IDirectory>> EnumerateDirectories(IDirectory targetDirectory);
        FileSystemResult<IEnumerable<IFile>> EnumerateFiles(IDirectory targetDirectory);

        IDirectory GetAnyAvailableRootDirectory();
        
        void ReleaseDirectoryHandleIfNeeded();
	}
}
