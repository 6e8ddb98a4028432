/*
 * Puts file system operations behind paths and IDirectory objects: existence checks, delete, copy,
 * move, streams, raw reads and descriptions. Copy and Move return FileSystemResult<bool>, while
 * Delete returns only a plain bool.
 */
using System.IO;

namespace Elravo.UI.Core.Services
{
	public interface IFileService
	{
		bool Delete(string filePath);
		FileSystemResult<bool> Copy(string sourceFileName, string destFileName, bool overwrite);
		FileSystemResult<bool> Move(string sourceFileName, string destFileName);
		bool FileExists(string filePath);
		bool DirectoryExists(string DirectoryPath);
		bool ApplicationExists(string applicationPath);
		IDirectory GetDirectory(string DirectoryPath);
		bool IsReadyDrive(IDirectory directory);
		bool IsDrive(IDirectory directory);
		Stream GetFileStream(string filePath, FileOpenMode fileOpenMode);
		string GetFileDescription(string filePath);
		byte[] ReadAllBytesInFile(string filePath);
		string GetExternalAppDescription(string filePath, string commandLine);
	}
}
