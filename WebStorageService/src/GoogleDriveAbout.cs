/*
 * Plain data classes that Json.NET fills from Drive about-resource JSON, with lowercase property
 * names matching the JSON fields; nested classes describe the user, per-service quota, formats,
 * roles, features, upload limits and themes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebStorageService
{
  /// <summary>
  /// Drive v2 about resource; only the signed-in user is read.
  /// </summary>
  class GoogleDriveAbout
  {
    /// <summary>
    /// Holds the signed-in account's name, email and permission id; stays null when the JSON has no
    /// user field.
    /// </summary>
    public GoogleDriveUserInfo user { get; set; }
  }

  class GoogleDriveUserInfo
  {
    public string displayName { get; set; }
    public string emailAddress { get; set; }
    public string permissionId { get; set; }
  }

  class GoogleDriveQuotaBytesByService
  {
    public string serviceName { get; set; }
    /// <summary>
    /// Held as long because byte counts can exceed the int range.
    /// </summary>
    public long bytesUsed { get; set;}
  }

  class GoogleDriveFormat
  {
    public string source { get; set;}
    public List<string> targets { get; set; }
  }

  class GoogleDriveRoleSet
  {
    public string primaryRolde { get; set;}
    public List<string> additionalRoles { get; set;}
  }

  class GoogleDriveAdditionalRoldeInfo
  {
    public string type { get; set;}
    public List<GoogleDriveRoleSet> roleSets { get; set;}
  }

  class GoogleDriveFeature
  {
    public string featureName { get; set;}
    /// <summary>
    /// A double, so fractional rates deserialize without loss.
    /// </summary>
    public double featureRate { get; set;}
  }

  class GoogleDriveMaxUploadSize
  {
    public string type { get; set;}
    /// <summary>
    /// Upload size in bytes, kept as long for large limits.
    /// </summary>
    public long size { get; set;}
  }

  class GoogleDriveTeamDriveTheme
  {
    public string id { get; set;}
    public string backgroundImageLink { get; set;}
    public string colorRgb { get; set;}
  }
}
