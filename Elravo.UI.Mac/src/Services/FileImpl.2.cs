/*
 * Wraps a FileInfo behind IFile, exposing its path, name, times and length, and resolves the
 * containing folder as a DirectoryImpl. Equality is by full path string. Refresh swaps in a fresh
 * FileInfo for the same path; callers need it after the file changes on disk, because FileInfo
 * keeps the size and times it first read.
 */
using System;
using System.IO;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services
{
    public class FileImpl : IFile
    {
        private System.IO.FileInfo fileInfo;

        public FileImpl(System.IO.FileInfo fileInfo)
        {
            this.fileInfo = fileInfo;
        }

        /// <summary>
        /// Compares full paths exactly; null is never equal.
        /// </summary>
        public bool Equals(IFile obj)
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
                return this.fileInfo.FullName;
            }
        }

        public string Name
        {
            get
            {
                return this.fileInfo.Name;
            }
        }

        public bool IsShortcut
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// A null Directory gives a null parent with no error. Permission failures map to
        /// NoPermission, and anything else to UnknownError.
        /// </summary>
        public FileSystemResult<IDirectory> GetParent()
        {
            FileSystemError errorType;
            IDirectory parent;
            try
            {
                var directory = this.fileInfo.Directory;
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
                return this.fileInfo.CreationTime;
            }
        }

        public DateTime UpdatedTime
        {
            get
            {
                return this.fileInfo.LastWriteTime;
            }
        }

        public long Length
        {
            get
            {
                return this.fileInfo.Length;
            }
        }

        /// <summary>
        /// If building the new FileInfo fails, the previous one and its cached values stay in
        /// place.
        /// </summary>
        public void Refresh()
        {
            try
            {
                var f = new System.IO.FileInfo(this.Path);
                this.fileInfo = f;
            }
            catch
            {
                return;
            }
        }
    }
}
