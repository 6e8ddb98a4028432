/*
 * Builds the preview image list and error state for a document from its preview cache. Images come
 * from the cache's preview directory only when the cache exists, its updated time equals the
 * document file's, and it records no error; in every other case the list is empty. The preview
 * files are listed through the file visit service, resolved from the MvvmCross container.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// プレビュー画像群とエラー情報を保持するクラス
    /// </summary>
    public class CachedData
    {
        /// <summary>
        /// プレビュー画像群
        /// </summary>
        public IEnumerable<IFile> Images { get; set; }

        /// <summary>
        /// 発生したエラー情報
        /// </summary>
        public DocumentError Error { get; set; }

        /// <summary>
        /// インスタンスを生成します
        /// </summary>
        /// <param name="images">プレビュー画像群</param>
        /// <param name="error">発生したエラー情報</param>
        public CachedData(IEnumerable<IFile> images, DocumentError error)
        {
            this.Images = images;
            this.Error = error;
        }

        /// <summary>
        /// インスタンスを生成します
        /// </summary>
        /// <param name="cache">プレビューキャッシュ</param>
        /// <param name="documentFile">表示対象文書ファイル</param>
        public CachedData(DocumentPreviewCache cache, IFile documentFile)
        {
            // A missing cache counts as no error rather than a failure.
            if (cache != null)
            {
                this.Error = cache.Error;
            }
            else
            {
                this.Error = DocumentError.None;
            }

            // Three cases give an empty list: no cache, a cache whose updated time differs from
            // the document's, or a cache that recorded an error.
            if (cache == null)
            {
                this.Images = new List<IFile>();
            }
            else if (cache.UpdatedTime.Equals(documentFile.UpdatedTime) == false)
            {
                this.Images = new List<IFile>();
            }
            else if (cache.Error != DocumentError.None)
            {
                this.Images = new List<IFile>();
            }
            else
            {
                // GetFiles sorts newest first, and OrderBy on Path then replaces that order.
                // Because OrderBy is stable, files with equal paths keep the newest-first order.
                // The sort is deferred until Images is enumerated.
                var temp = GetFiles(cache.PreviewDirectory);
                this.Images = temp.OrderBy(f => f.Path);
            }
        }

        private IEnumerable<IFile> GetFiles(IDirectory dir)
        {
            var files = MvvmCross.Platform.Mvx.Resolve<IFileVisitService>().EnumerateFiles(dir);

            // A listing failure yields an empty list, and that error is not copied into Error.
            if (files.Error != FileSystemError.None)
            {
                return new List<IFile>();
            }

            return files.Value.OrderByDescending(e => e.UpdatedTime);
        }
    }
}
