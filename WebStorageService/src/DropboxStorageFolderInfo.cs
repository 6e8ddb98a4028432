/*
 * Response shapes read back from the API: DropboxItemsList for a folder listing, and DropboxItem
 * for one file or folder from metadata, upload and create-folder calls. Property names match the
 * JSON keys.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WebStorageService
{
    class DropboxItemsList
    {
        public List<DropboxItem> entries { get; set; }
        public string cursor { get; set; }
        public bool has_more { get; set; }
    }

    class DropboxSharingInfo
    {
        public bool read_only { get; set; }
        public string parent_shared_folder_id { get; set; }
        public string modified_by { get; set; }
        public bool traverse_only { get; set; }
        public bool no_access { get; set; }
    }

    class DropboxItem
    {
        /// <summary>
        /// Maps the JSON key .tag, which is not a valid C# name. The value folder, or any other
        /// value, decides folder versus file in the listing code.
        /// </summary>
        [JsonProperty(".tag")]
        public string tag { set; get; }
        public string name { get; set; }
        public string id { get; set; }
        public DateTime client_modified { get; set; }
        public DateTime server_modified { get; set; }

        public string rev { get; set; }
        public long size { get; set; }
        public string path_lower { get; set; }
        public string path_display { get; set; }

        public DropboxSharingInfo sharing_info { get; set; }
        public List<PropertyGroup> property_groups { get; set; }

    }
}
