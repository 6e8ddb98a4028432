/*
 * Decides, one directory or file at a time, whether the application handles it, so callers can
 * filter listings with these predicates.
 */
using System.Collections.Generic;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
	public interface IFileFilterService
	{
		bool ShouldHandleDirectory(IDirectory directory);
		bool ShouldHandleFile(IFile file);

		/// <summary>
		/// アプリケーション上で取り扱う対象となるファイル形式を列挙する
		/// </summary>
		/// <returns>列挙された対象ファイル形式</returns>
		IEnumerable<FileType> GetShouldHandleFiles();
	}
}
