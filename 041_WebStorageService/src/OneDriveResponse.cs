/*
 * Plain data shapes for OneDrive calls: a create-folder request holding a name and an empty folder
 * marker, and a thumbnail list in which each entry holds one size with height, width and url.
 */
using System;
using System.Collections.Generic;

namespace WebStorageService
{
    class OneDriveCreateFolderRequest
    {
        public String name { get; set; }
        public FolderFacet folder { get; set; }
    }

    class FolderFacet
    {
    }

    class CustomThumbnaliResponse
    {
        public List<ThumbnailInfo> value { get; set; }
    }

    class ThumbnailInfo
    {
        public Int64 id { get; set; }
        public ThumbnailSize c300x400 { get; set; }
    }

    class ThumbnailSize
    {
        public Int64 height { get; set; }
        public Int64 width { get; set; }
        public String url { get; set; }
    }

}
