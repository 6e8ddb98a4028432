/*
 * Data shapes for Drive file listings: ChildInfo carries one child item's id, title, MIME type,
 * parent list and icon and thumbnail links, while ExportLink maps export MIME-type keys to their
 * link strings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebStorageService
{
  class ExportLink
  {
    /// <summary>
    /// JsonProperty binds each property to a MIME-type key, since names like "application/pdf"
    /// cannot be C# identifiers.
    /// </summary>
    [JsonProperty(PropertyName = "application/pdf")]
    public string Pdf { get; set; }
    [JsonProperty(PropertyName = "application/vnd.openxmlformats-officedocument.wordprocessingml.document")]
    public string Document { get; set; }
    [JsonProperty(PropertyName = "application/vnd.oasis.opendocument.text")]
    public string OpenDocument { get; set; }
    [JsonProperty(PropertyName = "application/vnd.openxmlformats-officedocument.presentationml.presentation")]
    public string Presentation { get; set; }
    [JsonProperty(PropertyName = "application/vnd.oasis.opendocument.presentation")]
    public string OpenPresentation { get; set; }
    [JsonProperty(PropertyName = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet")]
    public string Sheet { get; set; }
    /// <summary>
    /// This key carries an "x-" prefix, so the JSON must use that exact form to fill OpenSheet.
    /// </summary>
    [JsonProperty(PropertyName = "application/x-vnd.oasis.opendocument.spreadsheet")]
    public string OpenSheet { get; set; }
  }

  class Indexabletext
  {
    string text { get; set; }
  }

  class Picture
  {
    string url { get; set; }
  }

  class OpenWithLinks
  {
    string key { get; set;}
  }

  class Thumbnail
  {
    /// <summary>
    /// Json.NET reads a base64 string in the JSON into this byte array.
    /// </summary>
    public byte[] image { get; set;}
    public string mimeType { get; set;}
  }

  class ChildInfo
  {
    public string name { get; set;}
    public string kind { get; set;}
    public string id { get; set;}
    public string title { get; set;}
    public string mimeType { get; set;}
    public string description { get; set;}
    /// <summary>
    /// Parent references; null when the JSON omits the field, so check before iterating.
    /// </summary>
    public List<Parents> parents { get; set;}
    public string iconLink { get; set;}
    public string thumbnailLink { get; set;}
  }
}
