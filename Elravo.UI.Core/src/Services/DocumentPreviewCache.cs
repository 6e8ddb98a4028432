/*
 * Holds one document's preview result: the file, its preview directory and any error, all set once
 * by the constructor.
 */
using Elravo.UI.Core.ValueObjects;
using System;

namespace Elravo.UI.Core.Services
{
    public class DocumentPreviewCache
    {
        public IFile DocumentFile { get; private set; }
        public IDirectory PreviewDirectory { get; private set; }
        public DocumentError Error { get; private set; }
        public DateTime UpdatedTime { get; private set; }

        public DocumentPreviewCache(
            IFile documentFile,
            IDirectory previewDirectory,
            DocumentError error)
        {
            this.DocumentFile = documentFile;
            // UpdatedTime is copied from the file at construction, giving a snapshot of the file's
            // time when the preview was recorded.
            this.UpdatedTime = documentFile.UpdatedTime;
            this.PreviewDirectory = previewDirectory;
            this.Error = error;
        }
    }
}
