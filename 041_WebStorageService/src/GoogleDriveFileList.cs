/*
 * Data classes for deserializing a Drive list response: FileList carries its kind, etag and self
 * link plus a list of Item entries, each with an id and links.
 */
using System.Collections.Generic;

namespace WebStorageService
{
    class FileList
    {
        public string kind { get; set; }
        public string etag { get; set; }
        public string selfLink { get; set; }
        public List<Item> items { get; set; }
    }

    class Item
    {
        public string kind { get; set; }
        public string id { get; set; }
        public string selfLink { get; set; }
        public string childLink { get; set; }
    }
}
