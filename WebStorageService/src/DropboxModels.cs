/*
 * Plain data shapes that Newtonsoft.Json fills from Dropbox account and search responses. Property
 * names are written in snake_case so they match the JSON keys directly. The two ".tag" wrappers
 * carry an account or match kind as a string. A search response holds a list of matches, and each
 * match pairs its kind with the item's metadata.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WebStorageService
{
    class DropboxAccountType
    {
        /// <summary>
        /// The JSON key ".tag" is not a legal C# identifier, so the attribute maps it onto this
        /// property.
        /// </summary>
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
        /// <summary>
        /// Same ".tag" mapping as the account type, here naming how a search hit matched.
        /// </summary>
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
        /// <summary>
        /// Each entry wraps one hit; more and start describe where this batch sits in a longer
        /// result set.
        /// </summary>
        public List<DropboxMatchItem> matches { get; set; }
        public bool more { get; set; }
        public int start { get; set; }
    }
}
