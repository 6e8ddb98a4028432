using System;
using System.Collections.Generic;

namespace WebStorageService
{
    /// <summary>
    /// Drive v2 file resource (files and folders alike); property names follow the v2 JSON field names.
    /// </summary>
    class FileInfoItem
    {
        public string id { get; set; }
        public string title { get; set; }
        public string mimeType { get; set; }
        public string originalFilename { get; set; }
        public DateTime createdDate { get; set; }
        public DateTime modifiedDate { get; set; }
        /// <summary>
        /// The v2 reply sends the size as a string; it reads into a long.
        /// </summary>
        public long fileSize { get; set; }
        public string downloadUrl { get; set; }
        public ExportLink exportLinks { get; set; }
        public string iconLink { get; set; }
        public string thumbnailLink { get; set; }
        public bool hasThumbnail { get; set; }
        public Thumbnail thumbnail { get; set; }
        public Labels labels { get; set; }
        public List<Parents> parents { get; set; }
    }

    class Labels
    {
        public bool hidden { get; set; }
        public bool trashed { get; set; }
    }

    /// <summary>
    /// Parent reference of a file; only the id is sent and read.
    /// </summary>
    class Parents
    {
        public string id { get; set; }
    }

    /// <summary>
    /// One page of a files list; nextLink repeats the request for the page named by nextPageToken.
    /// </summary>
    class GoogleFilesList
    {
        public List<FileInfoItem> items { get; set; }
        public string nextPageToken { get; set; }
        public string nextLink { get; set; }
    }
}
