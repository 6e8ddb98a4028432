/*
 * A file-system entry that is also a directory, comparable with other directories, with a
 * HasParent flag.
 */
using System;

namespace Elravo.UI.Core.Services
{
    public interface IDirectory : IEntry, IEquatable<IDirectory>
    {
        bool HasParent { get; }
    }
}
