/*
 * JSON shapes for extra Dropbox metadata: media details for photos and videos, sharing state for
 * files and folders, and custom property groups. Property names match the JSON keys so Newtonsoft
 * maps them by name.
 */
using System.Collections.Generic;

namespace WebStorageService
{
    class MediaInfo
    {
        public MediaMetadata metadata { get; set; }
    }

    class MediaMetadata
    {
        public PhotoMetadata photo { get; set; }
        public VideoMetadata video { get; set; }
    }

    class PhotoMetadata
    {
        public Dimensions dimensions { get; set; }
        public GpsCoordinates location { get; set; }
        public string time_token { get; set; }
    }

    /// <summary>
    /// Inherits dimensions, location and time_token from PhotoMetadata and adds duration, so a
    /// video object reads the same fields as a photo plus its length.
    /// </summary>
    class VideoMetadata : PhotoMetadata
    {
        public long duration { get; set; }
    }

    class Dimensions
    {
        public long height { get; set; }
        public long width { get; set; }
    }

    class GpsCoordinates
    {
        public double latitude { get; set; }
        public double longitude { get; set; }
    }

    class SharingInfo
    {
        public bool read_only { get; set; }
        public string parent_shared_folder_id { get; set; }
        public string modified_by { get; set; }
    }

    class PropertyGroup
    {
        public string template_id { get; set; }
        /// <summary>
        /// Each field is a plain name/value string pair, and DropboxItem.property_groups holds
        /// lists of these groups.
        /// </summary>
        public List<PropertyField> fields { get; set; }
    }

    class PropertyField
    {
        public string name{ get; set; }
        public string value { get; set; }
    }

    class FolderSharingInfo
    {
        public bool read_only { get; set; }
        public string parent_shared_folder_id{ get; set; }
        public string shared_folder_id { get; set; }
        public bool traverse_only { get; set; }
        public bool no_access { get; set; }
    }
}
