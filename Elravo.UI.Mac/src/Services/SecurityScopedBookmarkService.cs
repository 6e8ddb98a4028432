/*
 * Holds an NSUrl for security-scoped access and finds the folder to bookmark for a given path.
 * GetDirectoryForBookmark maps an existing file to its parent folder, keeps an existing directory
 * as it is, and maps a path that does not exist to its parent. Access is stopped only when the
 * start call reported success, which startResult records. Dispose releases the NSUrl once, and the
 * disposed flag makes later calls do nothing.
 */
using Foundation;
using Elravo.Common.Base;
using System.IO;

namespace Elravo.UI.Mac.Services
{
    public class SecurityScopedBookmarkService : DisposableBase
    {
        private NSUrl url;
        private bool startResult = false;
        private bool disposed = false;

        public NSUrl DirectoryUrl
        {
            get
            {
                return url;
            }
        }

        public SecurityScopedBookmarkService(string str, bool isKey = false)
        {
        }

        /// <summary>
        /// 指定したファイル・ディレクトリの存在するディレクトリのパスを取得する
        /// </summary>
        /// <param name="path">指定したファイル・ディレクトリのパス</param>
        /// <returns>パスが空の場合は空文字列</returns>
        public static string GetDirectoryForBookmark(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }

            // Examples: "/Docs/a.pdf" as an existing file gives "/Docs"; "/Docs" as an existing
            // directory stays "/Docs"; "/Docs/new.pdf", which does not exist, gives "/Docs".
            if (File.Exists(path))
            {
                path = Path.GetDirectoryName(path);
            }
            else
            {
                if (!File.Exists(path) && !Directory.Exists(path))
                {
                    path = Path.GetDirectoryName(path);
                }
            }

            return path;
        }

        private void StartAccessingSecurityScopedResource()
        {
            if (url != null)
            {
                // startResult records whether access was granted, so the stop call is made only
                // after a successful start.
                startResult = url.StartAccessingSecurityScopedResource();
            }
        }

        private void StopAccessingSecurityScopedResource()
        {
            if (url != null && startResult)
            {
                url.StopAccessingSecurityScopedResource();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposed) { return; }
            // When disposing is false, the NSUrl is left alone and only the flag is set.
            if (disposing)
            {
                url?.Dispose();
            }

            disposed = true;
        }
    }
}
