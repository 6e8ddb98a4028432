/*
 * Request body serialized to JSON both for creating a folder and as the metadata part of a
 * multipart upload; parents names the containing folder.
 */
using System.Collections.Generic;

namespace WebStorageService
{
    class GoogleDriveCreateFolderRequest
    {
        public string id { get; set; }
        public string title { get; set; }
        public string mimeType { get; set; }
        public string description { get; set; }
        public List<Parents> parents { get; set; }
    }
}
