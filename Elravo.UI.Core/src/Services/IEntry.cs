/*
 * Common members of a file-system entry: path, name, shortcut flag, timestamps, and its parent.
 */
using System;

namespace Elravo.UI.Core.Services
{
    public interface IEntry
    {
        string Path { get; }
        string Name { get; }
        bool IsShortcut { get; }
        /// <summary>
        /// The parent comes wrapped in a FileSystemResult, so callers should check that result
        /// before using the directory.
        /// </summary>
        FileSystemResult<IDirectory> GetParent();
        DateTime CreationTime { get; }
        DateTime UpdatedTime { get; }
    }
}
