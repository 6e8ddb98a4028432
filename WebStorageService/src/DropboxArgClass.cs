/*
 * Request argument shapes for the Dropbox calls in DropboxService, serialized with Newtonsoft
 * JSON. Property names use the API's lowercase, underscore form because they become the JSON keys.
 * Folder listing, metadata, folder creation and search objects travel as the JSON body, while
 * thumbnail, download and upload objects go in the Dropbox-API-Arg header.
 */
namespace WebStorageService
{
    class FolderInfoRequest
    {
        public string path { get; set; }
        public bool include_media_info { get; set; }
        public bool include_deleted { get; set; }
        public bool include_has_explicit_shared_members { get; set; }
        public bool recursive{ get; set; }
    }

    class MetadataRequest
    {
        public string path { get; set; }
        public bool include_media_info { get; set; }
        public bool include_deleted { get; set; }
        public bool include_has_explicit_shared_members { get; set; }
    }

    class ThumbnailRequest
    {
        public string path { get; set; }
        public string format { get; set; }
        /// <summary>
        /// Built as "w" + width + "h" + height, e.g. w64h64 for the 64 by 64 thumbnails that files
        /// request.
        /// </summary>
        public string size { get; set; }
    }

    class DownloadReauest
    {
        public string path { get; set; }
    }

    class UploadRequest
    {
        public string path { get; set; }
        public string mode { get; set; }
        public bool autorename { get; set; }
        public bool mute { get; set; }

    }

    class CreateFolderRequest
    {
        public string path { get; set; }
        public bool autorename { get; set; }
    }

    class DropboxSearchRequest
    {
        public string path { get; set; }
        public string query { get; set; }
        public int start { get; set; }
        public int max_results { get; set; }
        public string mode { get; set; }
    }
}
