/*
 * Names cloud service kinds with explicit integer values. Values 0, 7 to 9 and 16 to 18 have no
 * name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {

  #region Enums
  /// <summary>
  /// The default value 0 is not a named member, so Enum.IsDefined returns false for an unset field.
  /// </summary>
  public enum CloudServiceType {
    DROPBOX = 1,
    ONE_DRIVE = 2,
    GOOGLE_DRIVE = 3,
    EVERNOTE = 4,
    OUTLOOK = 5,
    SHAREPOINT_ONLINE = 6,
    /// <summary>
    /// The numbering jumps from 6 to 10 here. The names after it take new values, and none of them
    /// alias earlier ones.
    /// </summary>
    UNDEFINED_CLOUD_SERVICE = 10,
    Box = 11,
    SharePoint = 12,
    AdobeCm = 13,
    CloudServiceSharePoint2016OnPremise = 14,
    EmailMyself = 15,
    Unavailable = 19,
    Google = 20,
    Microsoft = 21,
  }
  
  #endregion
  
}

#endregion Designer generated code
