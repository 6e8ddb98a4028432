/*
 * Plain data shapes for a thumbnail listing: a list of entries, each holding an id and one size
 * with height, width and url.
 */
using System.Collections.Generic;

namespace WebStorageService
{
    class CustomThumbnaliResponse
    {
        public List<ThumbnailInfo> value { get; set; }
    }

    class ThumbnailInfo
    {
        public long id { get; set; }
        public ThumbnailSize c300x400 { get; set; }
    }

    class ThumbnailSize
    {
        public long height { get; set; }
        public long width { get; set; }
        public string url { get; set; }
    }
}
