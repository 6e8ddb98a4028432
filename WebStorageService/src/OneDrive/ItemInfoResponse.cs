using System;
using Newtonsoft.Json;

namespace WebStorageService.OneDrive
{
    /// <summary>
    /// Reference to a drive item, as a reply's parentReference gives it.
    /// </summary>
    public class ItemInfo
    {
        public enum FileFolderKind
        {
            File,
            Folder,
        }

        public string Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Drive item reply. An item is a folder when the reply holds the folder facet, else a file.
    /// </summary>
    public class ItemInfoResponse : ItemInfo
    {
        public DateTime CreatedDateTime { get; set; }
        public DateTime LastModifiedDateTime { get; set; }
        [JsonProperty("size")]
        public long SizeInBytes { get; set; }
        [JsonProperty("@microsoft.graph.downloadUrl")]
        public string DownloadUrl { get; set; }
        public string WebUrl { get; set; }
        public ItemInfo ParentReference { get; set; }
        public FolderResponseInfo Folder { get; set; }

        public FileFolderKind Kind => Folder != null ? FileFolderKind.Folder : FileFolderKind.File;

        /// <summary>
        /// Null for the drive's root, whose parentReference has no id.
        /// </summary>
        public string ParentId => ParentReference?.Id;
    }
}
