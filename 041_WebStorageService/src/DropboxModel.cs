/*
 * Plain data classes that Newtonsoft.Json fills from Dropbox API JSON, with no logic of their own.
 * An item carries its names, paths, revision, size, timestamps, sharing information and property
 * groups. An account nests its name parts and account type. A search response lists matches, each
 * pairing a match type with item metadata, together with paging fields.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WebStorageService
{
    class DropboxItem
    {
        /// <summary>
        /// The JSON key ".tag" is not a valid C# identifier, so JsonProperty maps it onto this
        /// property; the same mapping recurs in the account-type and match-type classes.
        /// </summary>
        [JsonProperty(".tag")]
        public string tag { get; set; }
        public string name { get; set; }
        public string id { get; set; }
        /// <summary>
        /// Newtonsoft parses the timestamp strings into DateTime during deserialization.
        /// </summary>
        public DateTime client_modified { get; set; }
        public DateTime server_modified { get; set; }
        public string rev { get; set; }
        public long size { get; set; }
        public string path_lower { get; set; }
        public string path_display { get; set; }
        public DropboxSharingInfo sharing_info { get; set; }
        public List<PropertyGroup> property_groups { get; set; }
    }
  
    class DropboxAccountType
    {
        [JsonProperty(".tag")]
        public string tag { get; set; }
    }

    class DropboxAccountName
    {
        public string given_name { get; set; }
        public string surname { get; set; }
        public string familiar_name { get; set; }
        public string display_name { get; set; }
        public string abbreviated_name { get; set; }
    }

    class DropboxAccount
    {
        public string account_id { get; set; }
        public DropboxAccountName name { get; set; }
        public string email { get; set; }
        public bool email_verified { get; set; }
        public bool disabled { get; set; }
        public string locale { get; set; }
        public string referral_link { get; set; }
        public bool is_paired { get; set; }
        public DropboxAccountType account_type { get; set; }
        public string profile_photo_url { get; set; }
        public string country { get; set; }
    }

    class DropboxMatchType
    {
        [JsonProperty(".tag")]
        public string tag { get; set; }
    }

    class DropboxMatchItem
    {
        public DropboxMatchType match_type { get; set; }
        public DropboxItem metadata { get; set; }
    }

    class DropboxSearchResponse
    {
        public List<DropboxMatchItem> matches { get; set; }
        /// <summary>
        /// more and start are copied from the search response as they are; nothing in this class
        /// acts on them.
        /// </summary>
        public bool more { get; set; }
        public int start { get; set; }
    }

}
