/*
 * Disposable holder of an NSUrl for security-scoped access. DirectoryUrl exposes the held URL, a
 * pair of private helpers start and stop access on it, and Dispose releases it. The static
 * GetDirectoryForBookmark turns a path into the folder to bookmark.
 */
using Foundation;
using Elravo.Common.Base;
using System.IO;

namespace Elravo.UI.Mac.Services
{
    public class SecurityScopedBookmarkService : DisposableBase
    {
        #region Constuctors

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Elravo.UI.Mac.Services.SecurityScopedBookmarkService"/> class.
        /// </summary>
        /// <param name="str">String.</param>
        /// <param name="isKey">If set to <c>true</c> is key.</param>
        public SecurityScopedBookmarkService(string str, bool isKey = false)
        {
        }

        #endregion Constuctors

        #region Properties
        public NSUrl DirectoryUrl
        {
            get
            {
                return this.url;
            }
        }
        #endregion Properties

        #region Methods

        #region Statics
        /// <summary>
        /// Gets the directory for bookmark.
        /// </summary>
        /// <returns>The directory for bookmark.</returns>
        /// <param name="path">Path.</param>
        public static string GetDirectoryForBookmark(string path)
        {
            // Returns an existing directory unchanged and otherwise its parent, whether the path
            // is an existing file or does not exist at all. For example, /Users/u/Scans/a.pdf
            // gives /Users/u/Scans, and a missing /Users/u/New gives /Users/u.
            if (File.Exists(path) || ((File.Exists(path) == false) && !Directory.Exists(path)))
            {
                path = Path.GetDirectoryName(path);
            }

            return path;
        }
        #endregion Statics

        #region Privates

        private void StartAccessingSecurityScopedResource()
        {
            if (this.url != null)
            {
                this.startResult = this.url.StartAccessingSecurityScopedResource();
            }
        }

        private void StopAccessingSecurityScopedResource()
        {
            // Stop is called only when the matching start returned true, so the access calls stay
            // balanced.
            if ((this.url != null) && this.startResult)
            {
                this.url.StopAccessingSecurityScopedResource();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeated Dispose calls do nothing.
            if (this.disposed)
            {
                return;
            }

            // The URL is disposed only on explicit disposal, not on the finalizer path where
            // disposing is false.
            if (disposing && (this.url != null))
            {
                this.url.Dispose();
            }

            this.disposed = true;
        }

        #endregion Privates

        #endregion Methods

        #region Fields
        private NSUrl url;
        private bool startResult;
        private bool disposed;
        #endregion Fields
    }
}
