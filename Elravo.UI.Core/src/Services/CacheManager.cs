/*
 * Keeps a single, lazily created, process-wide cache of document previews, keyed by the document
 * file's Path string.
 */
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
    public class CacheManager
    {
        private static CacheManager instance = null;
        public static CacheManager Instance
        {
            get
            {
                instance = instance ?? new CacheManager();
                return instance;
            }
        }

        private Dictionary<string, DocumentPreviewCache> documentPreviewCacheDictionary;

        private CacheManager()
        {
            this.documentPreviewCacheDictionary = new Dictionary<string, DocumentPreviewCache>();
        }

        /// <summary>
        /// Storing a preview for a path that is already present replaces the earlier entry.
        /// </summary>
        public void SetDocumentPreviewCache(DocumentPreviewCache documentPreviewCache)
        {
            var path = documentPreviewCache.DocumentFile.Path;
            this.documentPreviewCacheDictionary[path] = documentPreviewCache;
        }

        /// <summary>
        /// Returns null when no preview is stored for the file's path. The lookup uses only the
        /// path, so a different IFile object with the same path finds the same entry.
        /// </summary>
        public DocumentPreviewCache GetDocumentPreviewCache(IFile documentFile)
        {
            var path = documentFile.Path;

            if (!this.documentPreviewCacheDictionary.ContainsKey(path))
            {
                return null;
            }

            return this.documentPreviewCacheDictionary[path];
        }

        public void ClearAll()
        {
            this.documentPreviewCacheDictionary.Clear();
        }
    }
}
