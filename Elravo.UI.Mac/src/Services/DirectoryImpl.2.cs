/*
 * Wraps a folder, given either as a DirectoryInfo or an NSUrl, behind IDirectory. The full path is
 * fixed at construction, so Path and Equals work on a stable string. Name, times and parent are
 * read from the wrapped DirectoryInfo, and Url is set only by the NSUrl constructor.
 */
using System;
using System.IO;
using Elravo.UI.Core.Services;

using Foundation;
using AppKit;

namespace Elravo.UI.Mac.Services
{
    public class DirectoryImpl : IDirectory
    {
        readonly string path;
        readonly DirectoryInfo directoryInfo;

        public NSUrl Url { get; private set; }

        public DirectoryImpl(DirectoryInfo directoryInfo)
        {
            this.directoryInfo = directoryInfo;
            this.path = this.directoryInfo.FullName;
        }

        /// <summary>
        /// A null url yields an instance with an empty Path, no Url and no DirectoryInfo; Name then
        /// returns an empty string.
        /// </summary>
        public DirectoryImpl(NSUrl url)
        {
            if (url != null)
            {
                Url = url;
                path = Url.Path;
                directoryInfo = new DirectoryInfo(path);
            }
            else
            {
                path = string.Empty;
            }
        }

        /// <summary>
        /// Two directories are equal when their path strings match exactly, case included; a null
        /// argument is never equal.
        /// </summary>
        public bool Equals(IDirectory obj)
        {
            if (obj == null)
            {
                return false;
            }

            return Path == obj.Path;
        }

        public string Path
        {
            get
            {
                return path;
            }
        }

        public string Name
        {
            get
            {
                if (this.directoryInfo != null)
                    return this.directoryInfo.Name;
                return String.Empty;
            }
        }

        public bool IsShortcut
        {
            get
            {
                return false;
            }
        }

        public bool HasParent
        {
            get
            {
                return (this.directoryInfo.Parent != null);
            }
        }

        /// <summary>
        /// At a filesystem root Parent is null, so the result carries a null directory with
        /// FileSystemError.None rather than an error. Exceptions become NoPermission or
        /// UnknownError with a null value.
        /// </summary>
        public FileSystemResult<IDirectory> GetParent()
        {
            FileSystemError errorType;
            IDirectory parent;
            try
            {
                var directory = this.directoryInfo.Parent;
                parent = (directory == null) ? null : new DirectoryImpl(directory);
                errorType = FileSystemError.None;
            }
            catch (UnauthorizedAccessException)
            {
                errorType = FileSystemError.NoPermission;
                parent = null;
            }
            catch (Exception)
            {
                errorType = FileSystemError.UnknownError;
                parent = null;
            }
            return new FileSystemResult<IDirectory>(parent, errorType);
        }

        public DateTime CreationTime
        {
            get
            {
                return this.directoryInfo.CreationTime;
            }
        }

        public DateTime UpdatedTime
        {
            get
            {
                return this.directoryInfo.LastWriteTime;
            }
        }
    }
}
