#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {

  #region Enums
  /// <summary>
  /// These numbers are written to the wire, so existing values must keep their numbers. New types
  /// take unused numbers.
  /// </summary>
  public enum ConnectionType {
    IPV4_NETWORK = 0,
    USB = 1,
    BLUETOOTH = 2,
    NFC = 3,
    REMOTE_GCP = 4,
    Ews = 7,
    USB_DIRECT = 9,
    none = 10,
  }
  
  #endregion
  
}

#endregion Designer generated code
